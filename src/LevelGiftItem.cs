using UnityEngine;
using System;

/// <summary>
/// Serializable so Unity can store and edit these entries inside serialized assets and components.
/// </summary>
[Serializable]
public class LevelGiftItem {
	/// <summary>
	/// 难度
	/// </summary>
	public int level = 1;
	/// <summary>
	/// 图片名称
	/// </summary>
	public string spriteName = "";
	/// <summary>
	/// 阶段次数
	/// </summary>
	public int count = 10;
	/// <summary>
	/// 奖励物品
	/// </summary>
	public int rewardItemId = 1;
	/// <summary>
	/// 物品数量
	/// </summary>
	public int rewardCount = 1;
	public int size = 0;
	//显示名称
	public string showName;
}
