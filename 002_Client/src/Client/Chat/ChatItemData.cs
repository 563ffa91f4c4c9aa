/*
 * ChatItemData pairs a stock item with the sender's role info for chat display. GetRoleCarrer
 * falls back to 0 when no role info is present.
 */
namespace Client.Chat
{
    using Lua;
    using LanraRel.Bean;
    using Stock;

    [Wrappable]
    public class ChatItemData
    {
        public RoleInfo roleInfo;
        public StockItem stockItem;

        public ChatItemData(StockItem stockItem, RoleInfo info)
        {
            this.stockItem = stockItem;
            this.roleInfo = info;
        }

        public int GetRoleCarrer()
        {
            return roleInfo != null ? roleInfo.roleCarrer : 0;
        }
    }
}
