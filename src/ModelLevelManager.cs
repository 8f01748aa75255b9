/*
 * Holds the level list loaded from levelCfg, and stamina kept as the PHYSICAL item count. Stamina
 * recovers lazily: a change event starts the timer when the count drops below MAX_PHYSICAL and
 * clears it when full. Each read through getPhysicalNumber or the remaining-time string adds the
 * points earned since.
 */
using System;
using System.Collections.Generic;
using Game.Event;

/// <summary>
/// 关卡数据和体力
/// </summary>
public class ModelLevelManager
{
    public const int MAP_LEVEL = 1001;              //数量即已经开放的关卡数
    public const int PHYSICAL = 1002;               //体力
    public const int PERMANENT_PHYSICAL = 1003;     //无限体力（在本模块外购买）
    public const int MAX_PHYSICAL = 30;
    public const int RECOVER_SECONDS = 300;         //恢复一点体力的时间
    private const string CFG_NAME = "levelCfg";

    public static readonly ModelLevelManager instance = new ModelLevelManager();

    //正在玩的关卡（由本模块外的关卡流程设置）
    public int CurLevelID = 1;

    private List<ModelLevelMessage> levels = new List<ModelLevelMessage>();
    //体力不满时开始恢复的时间，满了为null
    private DateTime? recoverStart;

    public void Load()
    {
        // Reset first because loadConfig leaves it unchanged when levelCfg.json is missing, giving
        // an empty list.
        levels = new List<ModelLevelMessage>();
        FileUtil.loadConfig<List<ModelLevelMessage>>(CFG_NAME, ref levels, null, false);
        GameEventDispatcher.addListener("ItemCountChangeEvent", OnItemCountChangeEvent);
    }

    public ModelLevelMessage getModelLevelMessage(int levelID)
    {
        return levels[levelID - 1];
    }

    public int getLevelCount()
    {
        return levels.Count;
    }

    public bool isPermanent()
    {
        return ItemManager.instance.GetItem(PERMANENT_PHYSICAL).Count > 0;
    }

    public int getMaxPhysicalNumber()
    {
        return MAX_PHYSICAL;
    }

    public int getPhysicalNumber()
    {
        recoverPhysical();
        return ItemManager.instance.GetItem(PHYSICAL).Count;
    }

    /// <summary>
    /// 距恢复下一点体力的时间 mm:ss，体力满时为空
    /// </summary>
    public string getRemainTimeForRecoverPhysicalString()
    {
        recoverPhysical();
        if (recoverStart == null)
        {
            return "";
        }
        TimeSpan remain = recoverStart.Value.AddSeconds(RECOVER_SECONDS) - ModelLevelUtil.GetNowTime();
        // After recoverPhysical, the elapsed part of the current period is under 300 s, e.g. 100 s
        // into it gives 03:20.
        return string.Format("{0:D2}:{1:D2}", remain.Minutes, remain.Seconds);
    }

    //按时间恢复体力，最多到满
    private void recoverPhysical()
    {
        if (recoverStart == null)
        {
            return;
        }
        // Whole periods only: at 25 stamina, 1000 s gives 3 points and 28 stamina, and
        // recoverStart moves on 900 s so the spare 100 s count toward the next point; the add
        // never passes MAX_PHYSICAL.
        int points = (int)((ModelLevelUtil.GetNowTime() - recoverStart.Value).TotalSeconds / RECOVER_SECONDS);
        if (points > 0)
        {
            // Moved before AddItem, whose event clears recoverStart when stamina reaches full; in
            // the other order .Value would be read on null.
            recoverStart = recoverStart.Value.AddSeconds(points * RECOVER_SECONDS);
            ItemManager.instance.AddItem(PHYSICAL, Math.Min(points, MAX_PHYSICAL - ItemManager.instance.GetItem(PHYSICAL).Count));
        }
    }

    //体力变化：不满时开始计时，满了停止
    private void OnItemCountChangeEvent(object sender, GameEvent e)
    {
        if (((ItemCountChangeEvent)e).itemId != PHYSICAL)
        {
            return;
        }
        if (ItemManager.instance.GetItem(PHYSICAL).Count >= MAX_PHYSICAL)
        {
            recoverStart = null;
        }
        else if (recoverStart == null)
        {
            recoverStart = ModelLevelUtil.GetNowTime();
        }
    }
}
