/*
 * Shows one map by binding its levels to the scene's symbols in order, hiding symbols past the
 * map's last level. The y range of the shown symbols goes to MapScroller.generalCollider as a
 * coroutine. Show and Hide work through the instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 地图界面：把一张地图的关卡绑定到场景里的关卡图标上
/// </summary>
class LevelMapUI : MonoBehaviour
{
    private static LevelMapUI instance;

    //地图上每个位置一个关卡图标
    public LevelSymbolItem[] symbols;

    void Awake()
    {
        instance = this;
    }

    public static void Show(MapInfo mi)
    {
        instance.gameObject.SetActive(true);
        // With the scene's maps, Forest ends at level 8, one before Snowfield's fromLevel 9; a map
        // for which isMaxLevel holds ends at the level count.
        int lastLevel = UIMapManager.instance.isMaxLevel(mi) ? ModelLevelManager.instance.getLevelCount() : UIMapManager.instance.maps[mi.getIndex() + 1].fromLevel - 1;
        float minY = float.MaxValue;
        float maxY = float.MinValue;
        for (int i = 0; i < instance.symbols.Length; i++)
        {
            LevelSymbolItem symbol = instance.symbols[i];
            int level = mi.fromLevel + i;
            symbol.gameObject.SetActive(level <= lastLevel);
            if (level <= lastLevel)
            {
                symbol.bindMessage(new ModelLevelSimpleMessage(ModelLevelManager.instance.getModelLevelMessage(level), ModelLevelCompleteManager.instance.GetStarNum(level)));
                minY = Mathf.Min(minY, symbol.transform.localPosition.y);
                maxY = Mathf.Max(maxY, symbol.transform.localPosition.y);
            }
        }
        MapScroller.instance.StartCoroutine(MapScroller.instance.generalCollider(minY, maxY));
        ModelLeveLDebugLog.SendPageLog(ModelLevelPageID.大地图);
    }

    public static void Hide()
    {
        instance.gameObject.SetActive(false);
    }
}
