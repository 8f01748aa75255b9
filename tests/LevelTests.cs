/*
 * Exercises level progress: the stars kept for each level, the unlocking of the next level, the
 * text form of a level record, result and summary messages, and stamina. Play sets the current
 * level and then reports a result, so the order of Play calls is the order in which levels are
 * cleared. Tests that need the module call TestScene.Start first.
 */
using System;
using System.Linq;
using Xunit;
using STGameData;

public class LevelTests
{
    static ModelLevelMessage Level(int id) { return ModelLevelManager.instance.getModelLevelMessage(id); }

    /// <summary>
    /// UpdateMessage is given no level id, so CurLevelID has to be set first to choose which level
    /// the result of score 100 and the given stars applies to.
    /// </summary>
    static void Play(int level, int stars, bool isOpenNext)
    {
        ModelLevelManager.instance.CurLevelID = level;
        ModelLevelCompleteManager.instance.UpdateMessage(100, stars, false, isOpenNext);
    }

    [Fact]
    public void PassingLevelsKeepsBestStarsAndOpensTheNext()
    {
        TestScene.Start();
        ModelLevelCompleteManager progress = ModelLevelCompleteManager.instance;
        Assert.Equal(1, progress.NextChallengeLevel());

        Play(1, 2, true);
        Assert.Equal(2, progress.GetStarNum(1));
        Assert.Equal(LevelStatue.Open, Level(2).mStatue);
        Assert.Equal(2, progress.NextChallengeLevel());

        // Replaying level 1 with fewer stars keeps its best of 2. Clearing level 2 with 0 stars
        // does not move the next challenge past level 2.
        Play(1, 1, true);
        Play(2, 0, true);
        Assert.Equal(2, progress.GetStarNum(1));
        Assert.Equal(2, progress.NextChallengeLevel());

        // Stars now total 2 + 3 + 1 = 6, and the next challenge is level 4.
        Play(2, 3, true);
        Play(3, 1, true);
        Assert.Equal(4, progress.NextChallengeLevel());
        Assert.Equal(6, progress.GetAllStarNumber());
        Assert.Equal("map_icon_3", progress.getMapIcon(3));
        // Level 4 counts as open in its summary, but level 5 does not.
        Assert.True(new ModelLevelSimpleMessage(Level(4), 0).isOpen);
        Assert.False(new ModelLevelSimpleMessage(Level(5), 0).isOpen);

        // With isOpenNext false, passing level 4 leaves the next challenge at 4, while the
        // MAP_LEVEL item reads 4.
        Play(4, 2, false);
        Assert.Equal(4, progress.NextChallengeLevel());
        Assert.Equal(4, ItemManager.instance.GetItem(ModelLevelManager.MAP_LEVEL).Count);
    }

    [Fact]
    public void LevelRecordReadsBackItsText()
    {
        // A record parses from comma-separated text and writes the same text back. From "7,0,0,0"
        // it reads level 7 with CanChallenge false.
        Assert.Equal("7,1,2,300", new ModelLevelCompleteMessage("7,1,2,300").ToString());
        ModelLevelCompleteMessage closed = new ModelLevelCompleteMessage("7,0,0,0");
        Assert.False(closed.CanChallenge);
        Assert.Equal(7, closed.LevelID);
    }

    [Fact]
    public void ResultsCarryTargetsRewardsAndVip()
    {
        TestScene.Start();
        // Built for level 1 with the arguments 2, 0, 3, the result is expected to carry VIP level
        // 1, three star targets, one reward of 100, star rewards of 10, 20 and 1, and a single VIP
        // reward of 10.
        GameOverMessage result = new GameOverMessage(Level(1), 2, 0, 3);
        Assert.Equal(1, result.vipLevel);
        Assert.Equal(new[] { "跑300米", "跑400米", "跑500米" }, result.starTarget);
        Assert.Equal(100, result.rewardItems.Single().Count);
        Assert.Equal(new[] { 10, 20, 1 }, result.Star_Reward.Select(l => l[0].Count));
        Assert.Equal(10, result.VIP_Reward.Single().Count);
        Assert.Equal("普通玩家", result.showLevelName);

        // Adding 2 of the VIP item changes the shown name to VIP2. With a first argument of 0
        // there is no VIP reward; with 1 the VIP reward is 20.
        ItemManager.instance.AddItem(VIPManager.VIP_ITEM, 2);
        GameOverMessage failed = new GameOverMessage(Level(1), 0, 2, 3);
        Assert.Empty(failed.VIP_Reward);
        Assert.Equal("VIP2", failed.showLevelName);
        Assert.Equal(20, new GameOverMessage(Level(1), 1, 2, 3).VIP_Reward.Single().Count);

        // A failed challenge on level 2 keeps the 45 it was given as its target point. The icon,
        // the unit, game type 5 and time 60 come from the level.
        ChallengeFailedResultMessage challenge = new ChallengeFailedResultMessage(Level(2), 45);
        Assert.Equal(45, challenge.targetPoint);
        Assert.Equal("gq_icon_2", challenge.spriteName);
        Assert.Equal("秒", challenge.Unit);
        Assert.Equal(5, challenge.gameType);
        Assert.Equal(60, challenge.time);
    }

    [Fact]
    public void SummaryTargetsTheNextStar()
    {
        TestScene.Start();
        // A summary for level 1 with star number 1 targets the next star, the second of the three
        // targets. With 3 stars the target stays at the last one.
        ModelLevelSimpleMessage summary = new ModelLevelSimpleMessage(Level(1), 1);
        Assert.Equal(1, summary.id);
        Assert.Equal("gq_icon_1", summary.iconSpriteName);
        Assert.Equal(1, summary.starNumber);
        Assert.Equal("跑400米", summary.target);
        Assert.Equal(5, summary.physicalConsumption);
        Assert.Equal(new[] { 101, 102 }, summary.Gift_Package_Reward.Select(i => i.id));
        Assert.True(summary.isOpen);
        Assert.Equal("跑500米", new ModelLevelSimpleMessage(Level(1), 3).target);
    }

    [Fact]
    public void StaminaCountsDownAfterSpending()
    {
        TestScene.Start();
        ModelLevelManager levels = ModelLevelManager.instance;
        // At full stamina there is no countdown text.
        Assert.Equal(levels.getMaxPhysicalNumber(), levels.getPhysicalNumber());
        Assert.Equal("", levels.getRemainTimeForRecoverPhysicalString());

        // Spending 5 stamina starts a countdown in mm:ss form that lies between 1 second and
        // RECOVER_SECONDS.
        ItemManager.instance.AddItem(ModelLevelManager.PHYSICAL, -5);
        Assert.Equal(levels.getMaxPhysicalNumber() - 5, levels.getPhysicalNumber());
        string remain = levels.getRemainTimeForRecoverPhysicalString();
        Assert.Matches(@"^\d\d:\d\d$", remain);
        Assert.InRange(TimeSpan.ParseExact(remain, @"mm\:ss", null).TotalSeconds, 1, ModelLevelManager.RECOVER_SECONDS);

        // A single PERMANENT_PHYSICAL item turns isPermanent on.
        Assert.False(levels.isPermanent());
        ItemManager.instance.AddItem(ModelLevelManager.PERMANENT_PHYSICAL, 1);
        Assert.True(levels.isPermanent());
    }
}
