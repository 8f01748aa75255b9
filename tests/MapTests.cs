/*
 * Drives the map view through the test scene. It covers the level symbols with their numbers, star
 * sprites and guide particle, switching between maps, drag scrolling within bounds, the stamina
 * counter, reward items, the role's scale tween, and log output. Most tests start the scene,
 * change progress or items, and then ask UIMapManager to redraw. The assertions therefore read
 * each symbol's state after ShowMap, ShowNext or ShowPre.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Counts the stars that are both shown and using the lit sprite, which is how a level's earned
    /// stars appear on its symbol.
    /// </summary>
    static int LitStars(LevelSymbolItem symbol)
    {
        return symbol.stars.Count(s => s.gameObject.activeSelf && s.sprite == symbol.lightSprite);
    }

    [Fact]
    public void MapShowsLevelsStarsAndTheNextChallenge()
    {
        Scene scene = TestScene.Start();
        // Before any progress, level 1 is lit with its guide particle on and its stars hidden,
        // while level 2 is dark with no particle.
        LevelSymbolItem first = scene.symbols[0], second = scene.symbols[1];
        Assert.Equal("1", first.num.text);
        Assert.Same(first.lightBody, first.body.material);
        Assert.True(first.guidParticle.activeSelf);
        Assert.All(first.stars, s => Assert.False(s.gameObject.activeSelf));
        Assert.Equal("2", second.num.text);
        Assert.Same(second.darkBody, second.body.material);
        Assert.False(second.guidParticle.activeSelf);

        // After clearing level 1 with 2 stars and redrawing, every star slot is shown and two of
        // them are lit. The guide particle moves to level 2, and level 2's body is lit.
        ModelLevelManager.instance.CurLevelID = 1;
        ModelLevelCompleteManager.instance.UpdateMessage(100, 2, false, true);
        UIMapManager.instance.ShowMap();
        Assert.Equal(2, LitStars(first));
        Assert.All(first.stars, s => Assert.True(s.gameObject.activeSelf));
        Assert.False(first.guidParticle.activeSelf);
        Assert.Same(second.lightBody, second.body.material);
        Assert.True(second.guidParticle.activeSelf);
    }

    [Fact]
    public void MapsSwitchAndWrapRound()
    {
        Scene scene = TestScene.Start();
        // The second map starts at level 9 and keeps only four of its eight symbols active. Paging
        // past it wraps round to map 1, and ShowPre wraps back the same way.
        UIMapManager.instance.ShowNext();
        Assert.Equal("9", scene.symbols[0].num.text);
        Assert.Equal(new[] { true, true, true, true, false, false, false, false }, scene.symbols.Select(s => s.gameObject.activeSelf));
        UIMapManager.instance.ShowNext();
        Assert.Equal("1", scene.symbols[0].num.text);
        Assert.All(scene.symbols, s => Assert.True(s.gameObject.activeSelf));
        UIMapManager.instance.ShowPre();
        Assert.Equal("9", scene.symbols[0].num.text);
        UIMapManager.instance.ShowPre();
        Assert.Equal("1", scene.symbols[0].num.text);

        // Raising MAP_LEVEL by 8 makes ShowMap open the map that starts at level 9.
        ItemManager.instance.AddItem(ModelLevelManager.MAP_LEVEL, 8);
        UIMapManager.instance.ShowMap();
        Assert.Equal("9", scene.symbols[0].num.text);
    }

    [Fact]
    public void TallMapScrollsWithinBoundsAndShortMapStaysPut()
    {
        // The first map is tall enough to scroll down to a minY of -300. Drags past either bound
        // settle at -300 or 0 within ten frames.
        MapScroller scroller = TestScene.Start().scroller;
        Assert.Equal(-300, scroller.minY);
        scroller.OnDrag(new Vector2(0, -400));
        TestScene.RunFrames(10);
        Assert.Equal(-300, scroller.transform.localPosition.y);
        scroller.OnDrag(new Vector2(0, 1000));
        TestScene.RunFrames(10);
        Assert.Equal(0, scroller.transform.localPosition.y);

        // While dragging is locked, a drag leaves the position where it was.
        scroller.LockDrag(true);
        scroller.OnDrag(new Vector2(0, -400));
        TestScene.RunFrames(10);
        Assert.Equal(0, scroller.transform.localPosition.y);
        scroller.LockDrag(false);

        // ScrollTo moves over several frames, so 80 frames are run and the result is checked
        // within a one-unit band. Reset, by contrast, jumps at once.
        scroller.ScrollTo(new Vector3(0, -150, 0));
        TestScene.RunFrames(80);
        Assert.InRange(scroller.transform.localPosition.y, -151, -149);
        scroller.Reset(new Vector3(0, -100, 0));
        Assert.Equal(-100, scroller.transform.localPosition.y);

        // On the short second map, a drag leaves y at 0.
        UIMapManager.instance.ShowNext();
        scroller.OnDrag(new Vector2(0, -400));
        TestScene.RunFrames(10);
        Assert.Equal(0, scroller.transform.localPosition.y);
    }

    [Fact]
    public void StaminaCounterRefreshesEachSecondUntilUnlimited()
    {
        Scene scene = TestScene.Start();
        UI_Physical counter = scene.physical;
        Assert.Equal("x30", counter.physicalPoint.text);
        Assert.Equal("", counter.remainTime.text);

        // The counter refreshes once per second: after half a second it still shows 30, and after
        // a full second it shows 25 with a countdown.
        ItemManager.instance.AddItem(ModelLevelManager.PHYSICAL, -5);
        EngineLoop.RunFrame(0.5f);
        Assert.Equal("x30", counter.physicalPoint.text);
        EngineLoop.RunFrame(0.5f);
        Assert.Equal("x25", counter.physicalPoint.text);
        Assert.Matches(@"^\d\d:\d\d$", counter.remainTime.text);

        // With permanent stamina the counter shows the PERMANENT_PHYSICAL text and no countdown,
        // and spending afterwards does not change it.
        ItemManager.instance.AddItem(ModelLevelManager.PERMANENT_PHYSICAL, 1);
        EngineLoop.RunFrame(1.1f);
        Assert.Equal(ConstType.PERMANENT_PHYSICAL, counter.physicalPoint.text);
        Assert.Equal("", counter.remainTime.text);
        ItemManager.instance.AddItem(ModelLevelManager.PHYSICAL, -5);
        EngineLoop.RunFrame(1.1f);
        Assert.Equal(ConstType.PERMANENT_PHYSICAL, counter.physicalPoint.text);

        // Clicking the buy button opens the buy panel.
        Assert.False(scene.buyPanel.activeSelf);
        counter.OnClickBuyPhysicalButton();
        Assert.True(scene.buyPanel.activeSelf);
    }

    [Fact]
    public void RewardItemShowsItsSpriteAndCount()
    {
        // Built by hand, without TestScene. Show activates the object, places it, loads the sprite
        // by the given name and writes the count as "X5".
        GameObject obj = new GameObject();
        LevelRewardItemUI reward = obj.AddComponent<LevelRewardItemUI>();
        reward.spLogo = obj.AddComponent<Image>();
        reward.labNums = obj.AddComponent<Text>();
        obj.SetActive(false);
        reward.Show("coin", 5, new Vector3(10, 20, 0));
        Assert.True(obj.activeSelf);
        Assert.Equal(20, obj.transform.localPosition.y);
        Assert.Equal("coin", reward.spLogo.sprite.name);
        Assert.Equal("X5", reward.labNums.text);
    }

    [Fact]
    public void MapRoleScalesDownAndUp()
    {
        // The scale is checked right after each call with no frames run: the small tween gives 0
        // and the big one gives 25.
        MapRoleScaleController role = new GameObject().AddComponent<MapRoleScaleController>();
        role.StartScaleTweenSmall();
        Assert.Equal(0, role.transform.localScale.x);
        role.StartScaleTweenBig();
        Assert.Equal(25, role.transform.localScale.y);
    }

    [Fact]
    public void LogsReachTheLogSender()
    {
        // Output is captured by swapping Console.Out, since the Debug.Log here writes to the
        // console. The finally block puts the console back even if a call throws.
        StringWriter output = new StringWriter();
        TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            TestScene.Start();
            ModelLeveLDebugLog.SendButtonLog(ModelLevelButtonID.关卡按钮);
            ModelLeveLDebugLog.SendPageLog(ModelLevelPageID.翻牌界面);
        }
        finally
        {
            System.Console.SetOut(console);
        }
        // Starting the scene logs page 7, and the button and page calls then log 38 and 22. Empty
        // lines are dropped and '\r' is trimmed, so the line endings do not matter.
        Assert.Equal(new[] { "log: page 7 \"\"", "log: button 38 \"\"", "log: page 22 \"\"" }, output.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')));
    }
}
