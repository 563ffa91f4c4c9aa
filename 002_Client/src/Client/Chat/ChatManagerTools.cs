namespace Client.Chat
{
    /// <summary>
    /// Reads the parts of a system message that scripts show (GAMB_GET_ITEM: who got which item).
    /// </summary>
    [Lua.Wrappable]
    public static class ChatManagerTools
    {
        /// <summary>
        /// The linked item's name; empty when the message links none.
        /// </summary>
        public static string GetGambGetItemEquipName(ChatMessageData chatMsg)
        {
            var item = chatMsg.chatItemData;
            return item != null && item.stockItem != null ? item.stockItem.GetName(item.GetRoleCarrer()) : string.Empty;
        }

        /// <summary>
        /// The name of the role that got the linked item; empty when there is none.
        /// </summary>
        public static string GetGambGetItemRoleName(ChatMessageData chatMsg)
        {
            var item = chatMsg.chatItemData;
            return item != null && item.roleInfo != null ? item.roleInfo.rolename : string.Empty;
        }
    }
}
