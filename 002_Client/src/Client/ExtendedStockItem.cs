/*
 * Extension methods exposed to Lua that act on an inventory item. Three of them send a use-item
 * request to the server for the item's bag position: one for a count of one, one for the whole
 * stack, and one for a caller-chosen number. The other three test the item's template against the
 * host player's career and level. A null item sends nothing and makes the checks return false.
 */
using UnityEngine;
using Unique;
using Client.Stock;
using Client.Character;
using Metadata;

namespace Client
{
    [Lua.Wrappable]
    static class ExtendedStockItem
    {
        public static void UseEx(this StockItem item, int param = 0)
        {
            if (item != null)
            {
                int fromPosition = item.GetPosition();
                Game.Instance.NetSend.Send_RoleUseItem(fromPosition, 1, param);
            }
        }

        public static void UseAllEx(this StockItem item, int param = 0)
        {
            if (item != null)
            {
                int fromPosition = item.GetPosition();
                // The whole stack is used: a stack of 20 sends a count of 20.
                int count = item.GetCount();
                Game.Instance.NetSend.Send_RoleUseItem(fromPosition, count, param);
            }
        }

        public static void UseCountEx(this StockItem item, int count = 1, int param = 0)
        {
            if (item != null)
            {
                int fromPosition = item.GetPosition();
                Game.Instance.NetSend.Send_RoleUseItem(fromPosition, count, param);
            }
        }

        public static bool IsMatchPlayerEx(this StockItem item)
        {
            // Both checks must pass. With a null item the career check returns false and the level
            // check is never reached.
            return item.IsMatchPlayerCareerEx() && item.IsMatchPlayerLevelEx();
        }

        public static bool IsMatchPlayerCareerEx(this StockItem item)
        {
            if (item != null)
            {
                ItemBaseTemplate template = item.GetTemplate();
                int career_mask = template.career_mask;
                HostPlayerInfo player = PlayerInfoManager.Instance.GetHostPlayerInfo();
                // career_mask is a bit set of allowed careers. For example, a mask of 5 accepts a
                // career value of 4, but rejects 2 because 5 & 2 is 0.
                return (career_mask & (int)player.Career) != 0;
            }

            return false;
        }

        public static bool IsMatchPlayerLevelEx(this StockItem item)
        {
            if (item != null)
            {
                ItemBaseTemplate template = item.GetTemplate();
                int required_level = template.required_level;
                HostPlayerInfo player = PlayerInfoManager.Instance.GetHostPlayerInfo();
                // An equal level passes: a required_level of 30 is met at level 30.
                return player.Level >= required_level;
            }

            return false;
        }
    }
}
