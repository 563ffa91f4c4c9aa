/*
 * Changes the fashion item in a player's equip slot. Both ReplaceFashion overloads end in the
 * PlayerInfo one, which first removes the slot's current equip. A fashionId of zero or below
 * therefore just empties the slot, and an id whose stock item is not a FashionItem logs an error
 * and also leaves it empty. SetFashionVisible only flips the Visible flag of a fashion already in
 * the slot.
 */
using Client.Character;
using Client.Stock;
using Lua;

namespace Client.LuaDelegate
{
	[Wrappable]
	public static class FashionDelegate
	{
		public static void ReplaceFashion(Player player, int location, bool locationVisible, int fashionId)
		{
            var playerInfo = player.GetPlayerInfo();
			ReplaceFashion(playerInfo, location, locationVisible, fashionId);
		}

        public static void ReplaceFashion(PlayerInfo playerInfo, int location, bool locationVisible, int fashionId)
        {
            playerInfo.RemoveEquip((EquipLocation)location);
            if (fashionId > 0)
            {
                var fashion = StockItem.Create(fashionId) as FashionItem;
                if (null == fashion)
                {
                    global::Console.Error.WriteLine("Unknown fashion " + fashionId);
                }
                else
                {
                    fashion.FashionID = fashionId;
                    fashion.Visible = locationVisible;
                    playerInfo.ChangeEquip((EquipLocation)location, new PlayerEquipInfo(fashion));
                }
            }
        }

		public static void SetFashionVisible(Player player, int location, bool locationVisible)
		{
			var playerInfo = player.GetPlayerInfo();
			var playerEquip = playerInfo.GetEquip((EquipLocation)location);
			var fashion = playerEquip.GetEquipItem() as FashionItem;
			if (null == fashion)
			{
				return;
			}

			fashion.Visible = locationVisible;
			// Unlike ReplaceFashion, this path rebuilds the character data itself after changing
			// the flag.
			player.RebuildCharacterData(false);
		}
	}
}
