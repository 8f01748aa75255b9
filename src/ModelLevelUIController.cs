/// <summary>
/// Shares one ModelLevelInterface instance through a static property, which stays null until
/// assigned.
/// </summary>
public class ModelLevelUIController
{
    private static ModelLevelInterface modelLevelImpl;

    public static ModelLevelInterface ModelLevelImpl
    {
        get { return ModelLevelUIController.modelLevelImpl; }
        set { ModelLevelUIController.modelLevelImpl = value; }
    }
}
