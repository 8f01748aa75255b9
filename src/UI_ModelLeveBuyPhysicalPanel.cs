/*
 * Show only reactivates the object, relying on the instance Awake recorded.
 */
using UnityEngine;

/// <summary>
/// 购买体力面板（它的按钮不在本模块）
/// </summary>
public class UI_ModelLeveBuyPhysicalPanel : MonoBehaviour
{
    private static UI_ModelLeveBuyPhysicalPanel instance;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        instance.gameObject.SetActive(true);
    }
}
