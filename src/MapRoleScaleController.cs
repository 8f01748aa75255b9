/*
 * Snaps this object's local scale instantly: to zero for the small state, or to a uniform 25 for
 * the big one.
 */
using UnityEngine;
using DG.Tweening;

public class MapRoleScaleController : MonoBehaviour {
	//关卡大变小缩放
	public void StartScaleTweenSmall() {
		
		transform.localScale=Vector3.zero;
		
	}
	
	//关卡小变大缩放
	public void StartScaleTweenBig() {
		
		transform.localScale=Vector3.one*25;
		
	}
}
