/*
 * Holds one levelCfg entry, filled by JSON from the fields of the same names, plus runtime star
 * and status; the reward and target strings are parsed on each call.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 一个关卡的数据（关卡配置levelCfg的一项）和它的运行状态
/// </summary>
public class ModelLevelMessage
{
    public int levelID;
    public string iconSpriteName;
    public string mapIconSprite;
    public string Unit;
    public int levelType;
    public int physicalConsumption;
    public int limitTime;

    public string giftPackageReward;        //礼包奖励 101_60,102_5
    public string levelCompleteReward;      //过关奖励 101_60,102_5
    public string starReward;               //每颗星的奖励 …#…#…
    public string vipReward;                //每个VIP等级的奖励，从VIP1起 …#…
    public string targets;                  //每颗星的目标 …#…#…

    //运行状态
    public int star;
    public LevelStatue mStatue;

    public int getLimitTime()
    {
        return limitTime;
    }

    public List<Item> getGiftPackageReward()
    {
        return ModelLevelUtil.ChangeStringToItems(giftPackageReward);
    }

    public List<Item> getLevelCompleteReward()
    {
        return ModelLevelUtil.ChangeStringToItems(levelCompleteReward);
    }

    public List<Item>[] getStarReward()
    {
        return ModelLevelUtil.ChangeStringToItemListArray(starReward);
    }

    public List<Item> getVIPRewardByVIPLevel(int vipLevel)
    {
        // The list starts at VIP1, so vipLevel must be 1 or more: VIP 2 reads entry 1.
        return ModelLevelUtil.ChangeStringToItemListArray(vipReward)[vipLevel - 1];
    }

    public string[] getTargetsDescription()
    {
        // targets must be set; each '#' separates one star's target.
        return targets.Split('#');
    }

    /// <summary>
    /// 已有starNum颗星时下一颗星的目标，星都拿到了就是最后一颗的
    /// </summary>
    public string getTargetDescription(int starNum)
    {
        string[] all = getTargetsDescription();
        // Clamped to the last target: with three targets, 0 stars gives the first and 3 stars the
        // third.
        return all[Math.Min(starNum, all.Length - 1)];
    }
}
