/*
 * Displays the stamina count and the time left until the next recovery, refreshing both once a
 * second through a coroutine. The coroutine starts when the component is enabled and stops when it
 * is disabled. Each tick reads fresh values from ModelLevelManager.instance. When stamina is
 * permanent, the loop stops and a fixed label replaces the count, the countdown is blanked and the
 * button is shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_Physical : MonoBehaviour {

    public Text physicalPoint;
    public Text remainTime;

    public Transform button;

    void OnEnable()
    {
        this.StartCoroutine("showPhysicalMessage");
        // Applies the permanent display right away when stamina is permanent and at or above the
        // maximum.
        if (ModelLevelManager.instance.isPermanent() && ModelLevelManager.instance.getPhysicalNumber() >= ModelLevelManager.instance.getMaxPhysicalNumber() )
        {
            stopUpdatePhysicalMessage();
        }
    }

    public void OnClickBuyPhysicalButton()
    {
        UI_ModelLeveBuyPhysicalPanel.Show();
    }

    private void stopUpdatePhysicalMessage() {
        physicalPoint.text = ConstType.PERMANENT_PHYSICAL;
        remainTime.text = "";
        button.gameObject.SetActive(true);
        // Stopping by name only matches a coroutine that was started by the same name string, as
        // it is in OnEnable.
        this.StopCoroutine("showPhysicalMessage");
    }

    private IEnumerator showPhysicalMessage()
    {
        while (true)
        {
            physicalPoint.text = "x" + ModelLevelManager.instance.getPhysicalNumber();
            // At or above the maximum nothing is recovering, so no countdown is shown.
            if (ModelLevelManager.instance.getPhysicalNumber() >= ModelLevelManager.instance.getMaxPhysicalNumber())
            {
                remainTime.text = "";
            }
            else
            {
                remainTime.text = ModelLevelManager.instance.getRemainTimeForRecoverPhysicalString();
            }
            if (ModelLevelManager.instance.isPermanent()) {
                stopUpdatePhysicalMessage();
            }
        
            // WaitForSeconds uses scaled time, so refreshes pause while Time.timeScale is 0.
            yield return new WaitForSeconds(1.0f);
        }
    }

    public void OnDisable()
    {
        // OnEnable starts a new loop each time, so without this stop, disabling and re-enabling
        // the component could leave two loops running.
        this.StopCoroutine("showPhysicalMessage");
    }

}
