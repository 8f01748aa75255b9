/*
 * Shows one reward entry: its icon, a count label and a local position.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelRewardItemUI : MonoBehaviour
{
	public bool autoFitPicture = true;
	public Image spLogo;
	public Text labNums;

	private Transform tran;

	void Awake()
	{
		tran = this.transform;
	}

	public void Show(string spriteName, int nums, Vector3 pos)
	{
		// tran is cached in Awake, so Show only works once Awake has run.
		tran.localPosition = pos;
		gameObject.SetActive(true);
		ImageUtil.SetSprite(spLogo, spriteName);
		
		if (autoFitPicture)
		{
			spLogo.SetNativeSize();
		}
		// A count of 5 shows as "X5".
		labNums.text = "X" + nums;
	}
}
