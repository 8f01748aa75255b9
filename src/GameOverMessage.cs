/*
 * Holds one level's end-of-game results. The constructor copies the star count, VIP level and best
 * star count. It then pulls target descriptions and the completion, per-star and VIP rewards from
 * the given ModelLevelMessage, which it also keeps.
 */
using System;
using System.Collections.Generic;
using STGameData;

public class GameOverMessage
{
    public int starNumber                           = 0;                               
    public int vipLevel                             = 0;                               
    public int bestStarNum;
    public string[] starTarget;
    public List<Item> rewardItems;
    public List<Item>[] Star_Reward;
    public List<Item> VIP_Reward;
    public String showLevelName;
    public ModelLevelMessage Full_Message;

    public GameOverMessage(ModelLevelMessage message, int starNum, int vipLevel, int bestStarNum)
    {
       
        // Here vipLevel is the parameter, which hides the field. A value of 0 becomes 1 before it
        // is stored or used for the reward lookup, so levels 0 and 1 give the same rewards.
        if (vipLevel == 0)
            vipLevel++;
        starNumber = starNum;
        this.vipLevel = vipLevel;
        this.bestStarNum = bestStarNum;
        this.starTarget = message.getTargetsDescription();
        this.rewardItems            = message.getLevelCompleteReward();
        this.Star_Reward            = message.getStarReward();
        
        // With zero stars no VIP reward is fetched, and an empty list is stored instead of null.
        this.VIP_Reward             = starNum > 0 ? message.getVIPRewardByVIPLevel(vipLevel) : new List<Item>();

        Full_Message = message;
        showLevelName = VIPManager.getMessage(-1).vipName;
    }


}
