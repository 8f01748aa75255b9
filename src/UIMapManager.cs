/*
 * Holds the MapInfo list and shows one map at a time through LevelMapUI, remembering curMapIndex.
 * ShowPre and ShowNext step with wraparound. The parameterless ShowMap picks the map whose
 * fromLevel range contains the unlocked level count. The object survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 地图总管理单例类，管理加载不同的地图
/// </summary>
public class UIMapManager : MonoBehaviour {
	public static UIMapManager instance;
	public List<MapInfo> maps;
	public bool isMaxLevel( MapInfo mi ){
		return mi.getIndex() >= maps.Count-1;
	}
	void Awake(){
		DontDestroyOnLoad(this.gameObject);
		instance = this;
	}
	private int curMapIndex = 0;
	public void ShowPre()
	{
		// Stepping back from the first map wraps to the last.
		if (curMapIndex == 0) {
			curMapIndex = 0;
			ShowMap(maps.Count - 1);	
		} else {
			ShowMap (curMapIndex - 1);
		}
	}
	public void ShowNext(){
		if (curMapIndex >= maps.Count - 1) {
			curMapIndex = maps.Count - 1;
			ShowMap(0);
		} else {
			ShowMap (curMapIndex + 1);
		}
	}
	
	public void ShowMap(int mapIndex)
	{
		// Hide runs only when switching maps, so re-showing the current map calls Show alone.
		if (mapIndex != curMapIndex) {
			LevelMapUI.Hide();
		} 
		maps[mapIndex].setIndex(mapIndex);
		LevelMapUI.Show(maps[mapIndex]);
		curMapIndex = mapIndex;
	}
	public void ShowMap() {
		int curLevel = ItemManager.instance.GetItem(ModelLevelManager.MAP_LEVEL).Count;
		int mapCount = maps.Count;
		int defaultIndex = 0;
		for (int i = 0; i < mapCount; i++) {
			if (i == mapCount - 1) {
				defaultIndex = i;
			} else {
				// Example: with fromLevel 1, 21, 41 and a count of 25 this picks index 1. A count
				// of 41 or above, or one below maps[0].fromLevel, ends on the last map.
				if (curLevel >= maps [i].fromLevel && curLevel < maps [i + 1].fromLevel) {
					defaultIndex = i;
					break;
				}
			}
		}
		ShowMap (defaultIndex);
	}
}
