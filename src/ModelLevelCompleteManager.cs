/*
 * Tracks level progress, using the count of the MAP_LEVEL item as the number of unlocked levels.
 * Init runs Read, which opens level 1 once any level is unlocked. It then subscribes to item count
 * changes and calls openLevel. openLevel marks levels 1 to min(level count, item count) as Open
 * and rebuilds the completeMessages list. UpdateMessage records stars after a play and adds
 * MAP_LEVEL items to unlock further levels. completeMessages stays null until openLevel runs, so
 * NextChallengeLevel needs Init first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ChallengeFailedResultMessage{
	public int targetPoint;
	public string spriteName;
	public string Unit;
	public int gameType;
	
	//表示限制时间已经用掉的时间
	public int time;

	/// <summary>
	/// resultNum becomes targetPoint, and time is taken from the level's getLimitTime.
	/// </summary>
	public ChallengeFailedResultMessage(ModelLevelMessage message,int resultNum){
		targetPoint = resultNum;
		spriteName = message.iconSpriteName;
		Unit = message.Unit;
		gameType  = message.levelType;
		time = message.getLimitTime();
	}
}

//数据结构：小怪关卡ID：是否开启：获得的星星数：最好成绩
public class ModelLevelCompleteMessage : System.IComparable{
	private int _levelID;
	private bool _canChallenge;
	private int _starNum;
	private int _bestScore;
	
	public ModelLevelCompleteMessage( int id, bool canChallenge ){
		_levelID = id;
		_canChallenge = canChallenge;
	}
	
	#region IComparable implementation
	public int CompareTo (object obj)
	{
		ModelLevelCompleteMessage other = obj as ModelLevelCompleteMessage;//published methods tend to be strict about input type.
		if (other == null)
			throw new NotImplementedException();

		
		// Ordering is by level ID alone, so sorting a list of these gives ascending IDs.
		return _levelID.CompareTo(other.LevelID);
	}
	#endregion

	/// <summary>
	/// Writes "id,open,stars,best" with open as 1 or 0, e.g. level 3 open with 2 stars and best 150
	/// gives "3,1,2,150", the layout the string constructor reads back.
	/// </summary>
	public string ToString(){
		int cc = 0;
		if( _canChallenge )
			cc = 1;
		return _levelID + "," + cc + "," + _starNum + "," + _bestScore ;
	}
	
	public string showMessage(){
		return ("关卡ID："+ _levelID +"\t是否开启："+ _canChallenge + "\t已获得星星数：" + _starNum + "\t最好成绩：" +  _bestScore);
	}

	//id,开启否？,星星数量，最好成绩
	public ModelLevelCompleteMessage (string message ){//111,1,2,3
		// At least four fields are required: fewer throw on indexing, and non-numeric ID, star or
		// score fields throw from int.Parse. Any second field other than "1" means closed.
		string[] strMes = message.Split(',');
		_levelID = int.Parse(strMes[0]);
		if( strMes[1] == "1")
			_canChallenge = true;
		else
			_canChallenge = false;
		_starNum = int.Parse(strMes[2]);
		_bestScore = int.Parse(strMes[3]);
		showMessage();
	}

	public int LevelID {
		get {
			return _levelID;
		}
		set {
			_levelID = value;
		}
	}

	public bool CanChallenge {
		get {
			return _canChallenge;
		}
		set {
			_canChallenge = value;
		}
	}

	public int StarNum {
		get {
			return _starNum;
		}
		set {
			_starNum = value;
		}
	}

	public int BestScore {
		get {
			return _bestScore;
		}
		set {
			_bestScore = value;
		}
	}
}

//存储小怪的第一次通关完成表
//每次进入游戏的时候创建一次，创建的时候读表
public class ModelLevelCompleteManager {
	
	private const string COMPLETE_MESSAGE = "complete_message";
	
	List<ModelLevelCompleteMessage> completeMessages ;
	
	private static ModelLevelCompleteManager _instance;

	public void UpdateMessage( int score, int starNum, bool isTimeLimit, bool isOpenNext ){
		// Acts on whichever level ModelLevelManager currently holds as CurLevelID.
		ModelLevelMessage modelLvMsg = ModelLevelManager.instance.getModelLevelMessage( ModelLevelManager.instance.CurLevelID );
		// The star record only rises, so a replay with fewer stars keeps the old value.
		if( modelLvMsg.star < starNum){
			modelLvMsg.star = starNum;
		}
		if( modelLvMsg.star > 0 &&  modelLvMsg.mStatue != LevelStatue.Open){
			modelLvMsg.mStatue = LevelStatue.Open;
		}
		//交换道具

		Item itemLevel = ItemManager.instance.GetItem(ModelLevelManager.MAP_LEVEL);//当前已经开放的关卡
		// Example: finishing level 4 with isOpenNext true while the MAP_LEVEL count is 4 gives
		// lastOpenLevel 5, so 5 - 4 = 1 item is added. If the count is already 5 or more, nothing
		// is added.
		int lastOpenLevel = isOpenNext ? modelLvMsg.levelID + 1 : modelLvMsg.levelID;
		// Unlocking happens only once the level holds at least one star.
		if( modelLvMsg.star > 0 && itemLevel.Count < lastOpenLevel ){
			ItemManager.instance.AddItem(ModelLevelManager.MAP_LEVEL, lastOpenLevel - itemLevel.Count );
		}
	}
	
	
	public int GetStarNum( int level ){
		return ModelLevelManager.instance.getModelLevelMessage(level).star;
	}
	
	public string getMapIcon( int level ){
		return ModelLevelManager.instance.getModelLevelMessage(level).mapIconSprite;
	}
	
	/// <summary>
	/// Returns the zero-based index of the first closed entry. Because openLevel opens a leading
	/// run of IDs, this equals the number of open levels, or the full count when all are open.
	/// </summary>
	public int NextChallengeLevel(){
		for( int i = 0; i < completeMessages.Count; i ++ ){
			if(!completeMessages[i].CanChallenge )
				return i;
		}
		return completeMessages.Count;
	}

	/// <summary>
	/// Gets all star number.
	/// </summary>
	/// <returns>The all star number.</returns>
	/// 关卡通过后才会加星星
	public int GetAllStarNumber(){
		int totalStar = 0;
		ModelLevelMessage tempMsg;
		int maxLevelNum = ModelLevelManager.instance.getLevelCount();
		// Only unlocked levels are summed, e.g. with 20 levels and an item count of 7, stars of
		// IDs 1 to 7 are added.
		maxLevelNum = Mathf.Min( maxLevelNum, ItemManager.instance.GetItem(ModelLevelManager.MAP_LEVEL).Count);
		for( int i = 0; i < maxLevelNum; i ++ ){//i表示关卡ID
			// Level IDs are one-based, so loop index i maps to ID i+1.
			tempMsg = ModelLevelManager.instance.getModelLevelMessage(i+1);
			totalStar += tempMsg.star;
		}
		return totalStar;
	}
	
	public void Init(){
		Read();
		// Keeps the open flags and list in step with the MAP_LEVEL count whenever it changes.
		GameEventDispatcher.addListener("ItemCountChangeEvent", OnItemCountChangeEvent);
		openLevel();
	}

	public void OnItemCountChangeEvent(object sender, GameEvent e) {
		ItemCountChangeEvent cntChange = (ItemCountChangeEvent)e;
		if (cntChange.itemId == ModelLevelManager.MAP_LEVEL) {
			openLevel();
		}
	}

	/// <summary>
	/// Only sets statuses to Open, never back. The list is rebuilt from scratch each call, with
	/// entry i (ID i+1) challengeable when i &lt; maxLevelNum.
	/// </summary>
	private void openLevel() {
		Item itemLevel = ItemManager.instance.GetItem(ModelLevelManager.MAP_LEVEL);
		int maxLevelNum = ModelLevelManager.instance.getLevelCount();
		maxLevelNum = Mathf.Min(maxLevelNum, itemLevel.Count);

		ModelLevelMessage tempMsg;
		for(int i = 0 ;i < maxLevelNum ;i++){
			tempMsg = ModelLevelManager.instance.getModelLevelMessage(i+1);
			tempMsg.mStatue = LevelStatue.Open;
		}
		completeMessages = new List<ModelLevelCompleteMessage>();
		for(int i = 0 ;i < ModelLevelManager.instance.getLevelCount() ;i++){
			completeMessages.Add(new ModelLevelCompleteMessage(i+1, i < maxLevelNum));
		}
	}
	
	private void Read(){
		if (ItemManager.instance.GetItem(ModelLevelManager.MAP_LEVEL).Count > 0) {
			ModelLevelMessage modelLvMsg = ModelLevelManager.instance.getModelLevelMessage(1);
			if(modelLvMsg.mStatue != LevelStatue.Open )
				modelLvMsg.mStatue = LevelStatue.Open;
		}
	}
	
	private void Save(){
	}
	
	/// <summary>
	/// Private, so the lazily created instance property is the only way to obtain the object.
	/// </summary>
	private ModelLevelCompleteManager(){
		
	}
	
	public static ModelLevelCompleteManager instance {
		get {
			if( _instance == null ){
				_instance = new ModelLevelCompleteManager();
			}
			return _instance;
		}
	}

}
