/*
 * Turns a full level message into a summary record and parses separator-based config strings into
 * item lists and integer lists. Each summary's open flag is decided by comparing its ID with the
 * next challenge level. Helpers also give a percent chance roll, the current time cut to whole
 * seconds, and a weighted string width estimate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/*原始数据*/
public class ModelLevelSimpleMessage {

    /// <summary>
    /// 关卡的ID
    /// </summary>
    public int id;

    /// <summary>
    /// 关卡的标题（关卡图标spriteName
    /// </summary>
    public String iconSpriteName;

    /// <summary>
    /// 获得的五角星的数量
    /// </summary>
    public int starNumber;

    /// <summary>
    /// 目标描述 
    /// </summary>
    public String target;

    /// <summary>
    /// 体力消耗
    /// </summary>
    public int physicalConsumption;

    /// <summary>
    /// 礼包奖励
    /// </summary>
    public List<Item> Gift_Package_Reward;

    /// <summary>
    /// 是否开启
    /// </summary>
    public bool isOpen;
  
    public ModelLevelMessage Full_Message;

    public ModelLevelSimpleMessage(ModelLevelMessage message,int starNum) {

        id = message.levelID;
        iconSpriteName = message.iconSpriteName;
        starNumber = starNum;
        target = message.getTargetDescription(starNum);
        physicalConsumption = message.physicalConsumption;
        Gift_Package_Reward = message.getGiftPackageReward();
        Full_Message = message;
        // The comparison is greater-or-equal, so the next challenge level itself counts as open,
        // as do all lower IDs.
        isOpen = ModelLevelCompleteManager.instance.NextChallengeLevel() >= id;

    }

}

public class ModelLevelUtil {

    public static List<Item> ChangeStringToItems(String str) { 
  
        List<Item> GiftList = new List<Item>();
        //101_60,102_60,103_60
        String[] items = str.Split(',');

        foreach (var item in items)
        {
            String[] temp = item.Split('_');
            // Each comma-separated entry is "id_count": "101_60,102_60" gives two items. The first
            // part is the item ID and the second is passed as the second argument.
            GiftList.Add(ItemManager.instance.CloneItem(int.Parse(temp[0]), int.Parse(temp[1])));    //创建道具集
        }
        return GiftList;
    }

    public static List<Item>[] ChangeStringToItemListArray(String str) { 
        
        // '#' separates groups, so "101_60#102_5" gives an array of two lists with one item each.
        String[] strArray = str.Split('#');
        List<Item>[] returnValue = new List<Item>[strArray.Length];    
        for(int i=0;i<strArray.Length;i++) {
            returnValue[i] = ModelLevelUtil.ChangeStringToItems(strArray[i]);        
        }
        return returnValue;
    }

    public static List<int> ChangeStringToIntList(String str) {
       
        String[] items = str.Split(',');
        List<int> returnList = new List<int>();
        foreach (var intStr in items)
        {
            returnList.Add(int.Parse(intStr)); 
        }
        return returnList;
    }

    /// <summary>
    /// 随机函数
    /// 返回为真的概率为i%     返回方式：  if(Probability?){}
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    public static bool Probability(int i) {

        // Next(0, 100) returns 0 to 99, so i = 30 is true for 30 of 100 values; i <= 0 never
        // passes and i >= 100 always does.
        return i > new System.Random().Next(0, 100);
    }

    public static System.DateTime GetNowTime()
    {
        DateTime now = DateTime.Now;
        // Rebuilding from the parts drops fractions of a second; the result's Kind is Unspecified.
        return new DateTime(now.Year, now.Month, now.Day, now.Hour,now.Minute,now.Second);

    }
    public static int countStringLength(string s, int size)
    {
        // ASCII letters weigh 0.7, digits 0.5 and every other char 1: "12?" with size 10 gives 2.0
        // * 10 = 20.
        float length = 0f;
        foreach (char c in s)
            if (isLetter(c))
                length += 0.7f;
            else if (Char.IsDigit(c))
                length += 0.5f;
            else
                length += 1;
        // The int cast truncates any fraction.
        return (int)(length*size);
    }

    private static bool isLetter(char c)
    {
        // Only ASCII letters match; accented or CJK letters fall through to weight 1.
        if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
            return true;
        else
            return false;
    }
}
