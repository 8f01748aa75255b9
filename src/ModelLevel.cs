/*
 * Declares the shared enums and one serializable struct used around level play: difficulty, the
 * outcome of trying to enter a level, UI page, button and sound identifiers, level completion and
 * status, reward and drop kinds, UI modes, level goal types, and per-privilege item counts.
 * Several enums pin explicit numbers, which act as the identifiers themselves.
 */
using UnityEngine;
using Game.Event;
using UnityEngine.SceneManagement;

[System.Serializable]
public enum ModeDegree
{
    Easy,
    Normal,
    Hard
}

[System.Serializable]
public enum EnterGameResult
{
    Success,//可以进入
    Last_Level_Not_Complete,//关卡没开启
    Lock_Physical,//体力不足
    Lock_Star,//星星数不足
}
#region 一些类型的enum
public enum PlayMusicID
{
    获得奖励 = 0,
    切换界面 = 1,
    按钮点击 = 2,
    返回按钮 = 3
}

/// <summary>
/// Values skip numbers, so each member is identified by its explicit number; renumbering a member
/// changes which identifier it matches.
/// </summary>
public enum ModelLevelButtonID
{
    选关界面无尽按钮 = 13,//点击了选关界面无尽模式的按钮
    星级奖励按钮 = 14,//点击了星级奖励按钮
    选关界面十连抽按钮 = 15,//点击了选关界面十连抽按钮
    关卡描述领取VIP按钮 = 17,//点击了关卡描述界面领取VIP按钮
    关卡描述我要变强按钮 = 18,//点击了关卡描述界面我要变强按钮
    关卡结算领取VIP按钮 = 28,//点击了关卡结算界面领取VIP按钮
    关卡结算升级按钮 = 29,//点击了关卡结算界面升级按钮
    关卡按钮 = 38,//点击了关卡按钮
    VIP卡牌 = 40,
    领取全部按钮 = 41,
}

public enum ModelLevelPageID
{
    大地图 = 7,//ui界面id
    关卡描述界面 = 20,//ui界面id为20的关卡描述界面
    关卡结算界面 = 21,//ui界面id为21的关卡结算界面
    翻牌界面 = 22,//ui界面id为22的翻牌界面
}

#endregion

public enum LevelCompleteType //关卡完成类型
{
    Distance,
    Time
}

/// <summary>
/// Close is 0, so an unset LevelStatue field reads as Close.
/// </summary>
public enum LevelStatue //关卡状态
{
    Close = 0,
    Open = 1,
    Lock = 2
}

/// <summary>
/// Internal, so visible only inside this assembly; None is 0 and is therefore the default value.
/// </summary>
internal enum RewardType //每日奖励类型
{
    None = 0,//可领取
    Weapon = 1,
    Normal = 2,
}

[System.Serializable]
public struct Privilege
{
    public int coinNumber;
    public int diamondNumber;
    public int collectNumber;
    public int magnetNum;
    public int shildNum;
    public int doubleCoinNum;
}

public enum DropType
{
    Coin,
    Prop,
    Diamond_Pay,
    PetGift,
}

[System.Serializable]
public enum UIModeType
{
    NormalShow = 1,
    TimeAdd = 2,
    TimeLimit = 3,
    PropRace = 4,
}

public enum levelTypeInUI
{
    GetPickup = 1,
    GetProp = 2,
    GetObstacle = 3,
    RunDistance = 4,
    RunTime = 5,
    KillBoss = 6,
    CatchNPC= 7,
    CatchRide =8,
    BuffPropMatch = 9,
    BossWar = 10,
    GetCoin = 11
}
