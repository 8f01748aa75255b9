/*
 * Keeps a static list of card entries loaded from the "cardCfg" config and draws cards from it,
 * either one card by cumulative rate or several distinct cards at random. Each entry's item is
 * resolved from its itemId and count as the entry is loaded. Initilize loads only while the list
 * is empty, and the config-update callback reloads it whenever that same config name is reported.
 */
using System.Collections.Generic;

public class CardManager
{
    private const string CFG_NAME = "cardCfg";

    private static List<CardItem> items = new List<CardItem>();


    public static void Initilize()
    {
        if (items == null || items.Count == 0)
        {
            LoadCfg();
        }
    }

    private static void LoadCfg()
    {
        var loadedItems = new List<CardItem>();
        FileUtil.loadConfig<List<CardItem>>(CFG_NAME, ref loadedItems, OnCfgUpgradeResult, false);

        // An empty load leaves the current list as it was instead of clearing it.
        if (loadedItems.Count > 0)
        {
            var length = loadedItems.Count;
            items.Clear();
            for (var i = 0; i < length; i++)
            {
                var newItem = loadedItems[i];
                newItem.Parse();
                items.Add(newItem);
            }
        }
    }

    public static CardItem GetRandomCard()
    {
        var length = items.Count;
        CardItem temp;

        // Rates act as percentage slices. With rates 30, 50 and 20 and a roll of 65, the running
        // totals are 30 and then 80, so the second card is returned. If the rates add up to less
        // than the roll, the method returns null.
        var targetRate = UnityEngine.Random.Range(0f, 100f);
        var total = 0f;
        for (var i = 0; i < length; i++)
        {
            temp = items[i];
            total += temp.rate;
            if (total >= targetRate)
            {
                return temp;
            }
        }

        return null;
    }

    public static List<CardItem> GetRandomCard(int nums, List<int> exceptIds)
    {
        var result = new List<CardItem>();
        var temp = new List<CardItem>();

        temp.AddRange(items);

        while (result.Count < nums)
        {
            if (temp.Count == 0)
            {
                break;
            }

            // The integer Range excludes its upper bound, so the index always falls inside temp.
            var item = temp[UnityEngine.Random.Range(0, temp.Count)];
            //如果 抽出来的这个道具不能被奖励 或者已经有这个道具了 那么就再随机抽一个
            if (exceptIds.Contains(item.id) || result.Contains(item))
            {
                // Dropping each rejected entry from the pool makes sure the loop ends. If the pool
                // runs out, the method returns fewer than nums cards.
                temp.Remove(item);
                continue;
            }

            result.Add(item);
        }


        return result;
    }

    #region 回调相关

    /// <summary>
    /// 配置更新
    /// </summary>
    private static void OnCfgUpgradeResult(string cfgName)
    {
        if (cfgName == CFG_NAME)
        {
            LoadCfg();
        }
    }

    #endregion

    /// <summary>
    /// 创建默认配置文件（方便测试用 主要测试那边的一般格式问题）
    /// </summary>
    public static void CreateDefaultCfg()
    {
        var items = new List<CardItem>();

        items.Add(new CardItem());
        items.Add(new CardItem());
        items.Add(new CardItem());

        FileUtil.writeConfigToFile(CFG_NAME, items, false);
    }
}

public class CardItem
{
    public int id = 0;
    public int itemId = 0;
    public int count = 0;
    public Item item = null;
    public float rate = 0f;


    public void Parse()
    {
        item = ItemManager.instance.CloneItem(itemId, count);
    }
}
