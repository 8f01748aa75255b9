/*
 * Loads vipCfg once, on first use, and returns a VIP level's entry; -1 means the player's own
 * level, the VIP_ITEM count.
 */
using System.Collections.Generic;

namespace STGameData
{
    /// <summary>
    /// VIP等级的信息（配置vipCfg，从VIP0起）
    /// </summary>
    public class VIPManager
    {
        public const int VIP_ITEM = 1004;           //数量即玩家的VIP等级（在本模块外购买）

        private static List<VIPMessage> messages;

        /// <summary>
        /// vipLevel为-1时是玩家当前的VIP等级
        /// </summary>
        public static VIPMessage getMessage(int vipLevel)
        {
            if (messages == null)
            {
                messages = new List<VIPMessage>();
                FileUtil.loadConfig<List<VIPMessage>>("vipCfg", ref messages, null, false);
            }
            if (vipLevel == -1)
            {
                vipLevel = ItemManager.instance.GetItem(VIP_ITEM).Count;
            }
            // Entries start at VIP0, so a count of 2 reads the third entry.
            return messages[vipLevel];
        }
    }
}
