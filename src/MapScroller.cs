using UnityEngine;
using System.Collections;

public class MapScroller : MonoBehaviour {

	public static MapScroller instance;

	#region Public variables

	/// <summary>
	/// Target position式最终需要移动到的位置

	/// </summary>
	
	public Vector3 targetPos = new Vector3(0,0,0);
	public float minY = 0f;
	public float panelHeight = 680;
	public bool isDragLocked = false;

	public void LockDrag(bool locked)									// public api用于被关卡解锁调用
	{ isDragLocked = locked; }
	
	#endregion
	private float maxHeight = 800;   
	bool isRegisterHeight = false;
	bool minFix = false;                   // offset when minY is near

	void Awake() {
		instance = this;
		_trans = transform;
	}
	#region Private variables

	public float rate = 0.1f;                                   // 动画速度
	public Transform _trans;
	bool isFixed = false;
	bool scroller = false;
        // 动画开关

	#endregion

	#region Functions

	public IEnumerator generalCollider(float minY, float maxY){
		if( _trans == null )
			_trans = transform;
		maxHeight = maxY - minY;
		this.minY = -maxHeight + 1300;
		BoxCollider boxCollider = _trans.gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector3(720f,maxHeight + 200f,1f);				// 根据map高度设置为单页大小
		boxCollider.center = new Vector3(0f, (maxY-200f)/2, 0f );		// boder offset
		if( maxHeight <= panelHeight ){
			_trans.localPosition = new Vector3(0,minY,0);
			isRegisterHeight = false;
		}else{
			isRegisterHeight = true;
		}
		yield return null;
	}
	/// <summary>
	/// Constrain the target position
	/// </summary>
	
	void OnPress (bool isPressed)
	{
		if (!isPressed) {						// post action
			if (_trans.localPosition.y < minY) 						// post bounds limit
				targetPos.y = minY;
			else if (_trans.localPosition.y > 0)
				targetPos.y = 0;
		}
	}

	void Validate(){
		if (_trans.localPosition.y < minY) 						// in process bounds limit
			targetPos.y = minY;
		else if (_trans.localPosition.y > 0)
			targetPos.y = 0;
	}

	void Update ()
	{
		if(isRegisterHeight) {
			if (Mathf.Abs (_trans.localPosition.y - minY) <= 20 || Mathf.Abs (_trans.localPosition.y) <= 20) {		//when minY near
				minFix = true;
			}else{
				minFix = false;
			}


			if (scroller || minFix) {

				Vector3 b = _trans.localPosition;			//the current locatoin of map层
				b += (targetPos - _trans.localPosition) * rate;     //假设rate = 0.5 则二次
				_trans.localPosition = b;
				OnPress (false);															// 限制bounds

			}

			else {										// collider to bounds
				
				Validate ();

				// And finally snap to the target

				_trans.localPosition = targetPos;

			}
		}
	}

	/// <summary>
	/// Position the panel so that the target bounds will be visible
	/// </summary>

	public void ScrollTo (Vector3 pos)
	{	
		scroller = true;
		targetPos = pos;
	}

	/// <summary>
	/// Reset the panel's position.
	/// </summary>
	public void Reset (Vector3 pos)
	{
		targetPos = _trans.localPosition = pos;
	}

	/// <summary>
	/// Drag the object along the specified direction.
	/// </summary>

	public virtual void OnDrag (Vector2 delta)
	{	
		if (!isDragLocked) {
			scroller = false;
			targetPos.y += delta.y;
		}

	}

	#endregion



}
