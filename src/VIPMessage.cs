/*
 * Holds one VIP name in a public, settable field.
 */
namespace STGameData
{
    public class VIPMessage
    {
        public string vipName;
    }
}
