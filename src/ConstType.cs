/*
 * Holds shared constant values: sprite names for star ratings, win and lose results and VIP reward
 * states, plus stamina exchange prices. Every field is static and not readonly, so code can
 * reassign it at runtime.
 */
using System;

/*常量集合*/
public class ConstType
{  
    public static String LIANG_STAR = "gq_liangxingxing";
    public static String AN_STAR = "gq_anxingxing";
    public static String HEI_STAR = "gq_heixingxing";

    public static string PERMANENT_PHYSICAL = "无限";                   //无限体力
    public static string WIN_SPRTENAME = "guanqiajiesuan_18";           //胜利的图片
    public static string LOSE_SPRITENAME = "guanqiajiesuan_1";          //失败图片
    public static string VIP_LINGQU_NAME = "gq_viplingqutext";          //领取奖励图标
    public static string VIP_YILINGQU_NAME = "gq_vipyilingqutext";      //已领取奖励图标
    public static string c_lose_spriteName = "allstar_end_";

    public static int physical_coin_price = 2500;                       //兑换体力的价格（金币）
    /// <summary>
    /// Pairs with physical_coin_price: 2500 coins buy 10 stamina, which is 250 coins per point.
    /// </summary>
    public static int  physical_coin_number= 10;                        //兑换体力的量（金币）

    public static int physical_diamond_price = 70;                      //兑换体力的价格（钻石）
}
