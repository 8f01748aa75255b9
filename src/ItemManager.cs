/*
 * Holds the player's item counts by id; any id first looked up gets a zero-count entry, and every
 * AddItem raises ItemCountChangeEvent after changing the count.
 */
using System.Collections.Generic;

/// <summary>
/// 玩家的道具
/// </summary>
public class ItemManager
{
    //启动时创建（本模块没有存档，即新玩家）
    public static ItemManager instance;

    private Dictionary<int, Item> items = new Dictionary<int, Item>();

    /// <summary>
    /// 玩家自己的道具，没有过的数量为0
    /// </summary>
    public Item GetItem(int id)
    {
        if (!items.ContainsKey(id))
        {
            items.Add(id, new Item(id, 0));
        }
        return items[id];
    }

    public void AddItem(int id, int count)
    {
        // The count changes before dispatch, so listeners read the new value.
        GetItem(id).Count += count;
        GameEventDispatcher.dispatchEvent("ItemCountChangeEvent", this, new ItemCountChangeEvent(id));
    }

    /// <summary>
    /// 新的道具，不属于玩家
    /// </summary>
    public Item CloneItem(int id, int count)
    {
        return new Item(id, count);
    }
}
