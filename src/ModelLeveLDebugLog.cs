/// <summary>
/// Sends debug logs through the shared log sender: button IDs with false, page IDs with true, both
/// with empty text.
/// </summary>
public class ModelLeveLDebugLog
{
    public static void SendButtonLog(ModelLevelButtonID btnId)
    {
        AldeniaManager.instance.logSender.SendDebugLog(false, (int)btnId, "");
    }

    public static void SendPageLog(ModelLevelPageID pageId)
    {
        AldeniaManager.instance.logSender.SendDebugLog(true, (int)pageId, "");
    }
}
