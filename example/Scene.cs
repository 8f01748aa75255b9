/*
 * Builds the demo scene with each component wired by hand. The game manager comes first, its Awake
 * filling items and level data at once. Then come the map manager and its two maps, eight level
 * symbols, the scroller, the stamina counter and the closed buy panel. The map is shown only on
 * the first frame, when the game manager's Start calls ShowMap.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene Unity would load: the start, two maps, the level map with its symbols, the scroller,
/// the stamina counter and the buy-stamina panel (closed).
/// </summary>
class Scene
{
    //heights of the map's places: the first map's 8 levels span 1600, the second map's 4 span 450
    static readonly float[] heights = { 0, 150, 300, 450, 700, 1000, 1300, 1600 };

    /// <summary>
    /// One symbol per height, so a map shows at most eight levels; LevelMapUI binds symbol i to
    /// level fromLevel + i.
    /// </summary>
    public LevelSymbolItem[] symbols = new LevelSymbolItem[heights.Length];
    public MapScroller scroller;
    public UI_Physical physical;
    public GameObject buyPanel;

    public static Scene Build()
    {
        Scene scene = new Scene();
        new GameObject("AldeniaManager").AddComponent<AldeniaManager>();

        UIMapManager mapManager = new GameObject("UIMapManager").AddComponent<UIMapManager>();
        mapManager.maps = new List<MapInfo> { new MapInfo { Name = "Forest", fromLevel = 1 }, new MapInfo { Name = "Snowfield", fromLevel = 9 } };

        for (int i = 0; i < heights.Length; i++)
        {
            LevelSymbolItem symbol = new GameObject("Level" + i).AddComponent<LevelSymbolItem>();
            symbol.transform.localPosition = new Vector3(0, heights[i], 0);
            symbol.stars = new SpriteRenderer[3];
            for (int s = 0; s < 3; s++)
                symbol.stars[s] = new GameObject("Star").AddComponent<SpriteRenderer>();
            symbol.lightSprite = Resources.Load<Sprite>(ConstType.LIANG_STAR);
            symbol.darkSprite = Resources.Load<Sprite>(ConstType.AN_STAR);
            symbol.num = new GameObject("Num").AddComponent<TextMesh>();
            symbol.body = new GameObject("Body").AddComponent<SkinnedMeshRenderer>();
            // Print reports a level as open when its body's material is this lightBody instance.
            symbol.lightBody = new Material { name = "light" };
            symbol.darkBody = new Material { name = "dark" };
            symbol.guidParticle = new GameObject("GuideParticle");
            scene.symbols[i] = symbol;
        }
        // LevelMapUI's Awake has already run here; the symbols are assigned afterwards and first
        // used when a map is shown.
        new GameObject("LevelMapUI").AddComponent<LevelMapUI>().symbols = scene.symbols;
        scene.scroller = new GameObject("Map").AddComponent<MapScroller>();

        //serialized fields are set before OnEnable, as Unity does
        GameObject physicalObject = new GameObject("UI_Physical");
        physicalObject.SetActive(false);
        scene.physical = physicalObject.AddComponent<UI_Physical>();
        scene.physical.physicalPoint = new GameObject("PhysicalPoint").AddComponent<Text>();
        scene.physical.remainTime = new GameObject("RemainTime").AddComponent<Text>();
        scene.physical.button = new GameObject("BuyButton").transform;
        physicalObject.SetActive(true);

        scene.buyPanel = new GameObject("BuyPhysicalPanel");
        // Added while active so its Awake records the panel instance, then closed;
        // UI_ModelLeveBuyPhysicalPanel.Show reopens it.
        scene.buyPanel.AddComponent<UI_ModelLeveBuyPhysicalPanel>();
        scene.buyPanel.SetActive(false);
        return scene;
    }
}
