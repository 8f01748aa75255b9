/*
 * Starts the game: Awake gives a new player level 1 and full stamina, then loads level and related
 * data; Start shows the map on the first frame.
 */
using UnityEngine;

/// <summary>
/// 游戏启动：带起关卡地图模块，显示玩家所在关卡的地图
/// </summary>
public class AldeniaManager : MonoBehaviour
{
    public static AldeniaManager instance;
    public LogSender logSender;

    void Awake()
    {
        instance = this;
        logSender = new LogSender();

        //玩家的道具：本模块没有存档，即新玩家，第一关开放，体力满
        ItemManager.instance = new ItemManager();
        ItemManager.instance.AddItem(ModelLevelManager.MAP_LEVEL, 1);
        ItemManager.instance.AddItem(ModelLevelManager.PHYSICAL, ModelLevelManager.MAX_PHYSICAL);

        // Its item listener is added only here, so it misses the two AddItem events above.
        ModelLevelManager.instance.Load();
        CardManager.Initilize();
        LevelGiftManager.Initialize();
        ModelLevelCompleteManager.instance.Init();
    }

    void Start()
    {
        UIMapManager.instance.ShowMap();
    }
}
