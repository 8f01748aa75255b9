/*
 * Checks card drawing, level gift lookup and the parsing of level strings against config that is
 * either written by the test or already in place. Each test calls TestScene.Start first so that
 * the module is up before the static managers are queried.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class ItemsAndConfigTests
{
    [Fact]
    public void CardDrawFollowsRatesExceptionsAndConfigUpgrades()
    {
        TestScene.Start();
        // Writes a three-card config in which only card 2 has a nonzero rate, so every single draw
        // below has to pick card 2.
        FileUtil.writeConfigToFile("cardCfg", new List<CardItem>
        {
            new CardItem { id = 1, itemId = 101, count = 60, rate = 0 },
            new CardItem { id = 2, itemId = 102, count = 5, rate = 100 },
            new CardItem { id = 3, itemId = 103, count = 1, rate = 0 },
        }, false);

        for (int i = 0; i < 50; i++)
        {
            CardItem card = CardManager.GetRandomCard();
            Assert.Equal(2, card.id);
            Assert.Equal(102, card.item.id);
            Assert.Equal(5, card.item.Count);
        }
        for (int i = 0; i < 20; i++)
        {
            // An exception list removes those ids from the draw. Asking for 2 cards while
            // excluding card 2 gives exactly cards 1 and 3. Asking for 5 while excluding card 1
            // still gives only cards 2 and 3, so the result holds no more cards than remain.
            Assert.Equal(new[] { 1, 3 }, CardManager.GetRandomCard(2, new List<int> { 2 }).Select(c => c.id).OrderBy(id => id));
            Assert.Equal(new[] { 2, 3 }, CardManager.GetRandomCard(5, new List<int> { 1 }).Select(c => c.id).OrderBy(id => id));
        }

        // After the defaults are recreated, a draw of 5 is expected to return three cards, each
        // with id 0.
        CardManager.CreateDefaultCfg();
        List<CardItem> defaults = CardManager.GetRandomCard(5, new List<int>());
        Assert.Equal(3, defaults.Count);
        Assert.All(defaults, c => Assert.Equal(0, c.id));
    }

    [Fact]
    public void LevelGiftsComeByDifficultyAndStage()
    {
        TestScene.Start();
        // Difficulty 2 is expected to give gifts for items 101, 102 and 103. The unknown
        // difficulty 9 gives null, not an empty list, for both lookups.
        Assert.Equal(new[] { 101, 102, 103 }, LevelGiftManager.getRewardItems(2).Select(g => g.rewardItemId));
        Assert.Equal(10, LevelGiftManager.getRewardItem(2, 2).rewardCount);
        Assert.Equal(100, LevelGiftManager.getRewardItem(1, 1).rewardCount);
        Assert.Null(LevelGiftManager.getRewardItems(9));
        Assert.Null(LevelGiftManager.getRewardItem(9, 1));
    }

    [Fact]
    public void LevelStringsParseIntoItemsAndNumbers()
    {
        TestScene.Start();
        // Parses "id_count" pairs separated by commas. The counts go onto the returned items,
        // while item 101 as stored in ItemManager stays at 0.
        List<Item> items = ModelLevelUtil.ChangeStringToItems("101_60,102_5");
        Assert.Equal(new[] { 101, 102 }, items.Select(i => i.id));
        Assert.Equal(new[] { 60, 5 }, items.Select(i => i.Count));
        Assert.Equal(0, ItemManager.instance.GetItem(101).Count);

        // Here '#' separates the items within one list and ',' separates the lists, which gives
        // two lists of sizes 1 and 2.
        List<Item>[] lists = ModelLevelUtil.ChangeStringToItemListArray("101_1#102_2,103_3");
        Assert.Equal(new[] { 1, 2 }, lists.Select(l => l.Count));
        Assert.Equal(103, lists[1][1].id);

        Assert.Equal(new List<int> { 1, 2, 3 }, ModelLevelUtil.ChangeStringToIntList("1,2,3"));
        Assert.Equal(22, ModelLevelUtil.countStringLength("a1!", 10));
        for (int i = 0; i < 100; i++)
        {
            // A chance of 0 must never pass and a chance of 100 must always pass; this is checked
            // over 100 tries because each call is random.
            Assert.False(ModelLevelUtil.Probability(0));
            Assert.True(ModelLevelUtil.Probability(100));
        }
    }
}
