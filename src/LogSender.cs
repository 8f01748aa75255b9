/*
 * Turns each tracking record into one Debug.Log line, marked page or button by isPage.
 */
using UnityEngine;

/// <summary>
/// 打点日志：这里没有日志服务器，每条记录写成一行日志
/// </summary>
public class LogSender
{
    public void SendDebugLog(bool isPage, int id, string text)
    {
        Debug.Log("log: " + (isPage ? "page " : "button ") + id + " \"" + text + "\"");
    }
}
