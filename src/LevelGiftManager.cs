/*
 * Loads the level gift config into a static table that groups items by their level, and answers
 * lookups from it. Initialize must run before any lookup, and the config loader can later call
 * OnCfgUpgradeResult to rebuild the table.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelGiftManager {

	private static Dictionary<int, List<LevelGiftItem>> rewardItems = new Dictionary<int, List<LevelGiftItem>>();
	private static string CfgName = "levelGiftCfg";

	public static void Initialize()
	{
		LoadCfg();
	}

	static void LoadCfg()
	{
		List<LevelGiftItem> list = new List<LevelGiftItem>();
		FileUtil.loadConfig<List<LevelGiftItem>>(CfgName, ref list, OnCfgUpgradeResult, false);
		// A null or empty load keeps the previous table.
		if (list != null && list.Count > 0)
		{
			rewardItems.Clear();

			LevelGiftItem item;
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				item = list[i];
				if (!rewardItems.ContainsKey(item.level))
				{
					rewardItems.Add(item.level, new List<LevelGiftItem>());
				}
				rewardItems[item.level].Add(item);
			}
		}
	}

	static void OnCfgUpgradeResult(string name)
	{
		if (name == CfgName)
		{
			LoadCfg();
		}
	}

	public static LevelGiftItem getRewardItem(int level, int progressLevel)
	{
		if (rewardItems.ContainsKey(level))
		{
			// progressLevel is 1-based: 1 returns the first item listed for that level, in config
			// order.
			return rewardItems[level][progressLevel - 1];
		}

		return null;
	}


	public static List<LevelGiftItem> getRewardItems(int level)
	{
		if (rewardItems.ContainsKey(level))
		{
			return rewardItems[level];
		}

		return null;
	}
}
