/*
 * Static Wrappable helpers for equipment enhancement. One creates a valued passive skill tagged
 * with the EquipEnhance source. The other two cast the integer location to EquipLocation and read
 * that slot, treating a null item as unequipped and giving an empty name for it.
 */
using Client.Character;
using Lua;
using Unique.Skill;

namespace Client.LuaDelegate
{
	[Wrappable]
	public static class EquipEnhanceDelegate
	{
		public static void CreateEquipEnhancePassiveSkill(Character.Character character, int skillId, float skillValue)
		{
			character.CreatePassiveSkill(skillId, skillValue, PassiveCreateSource.EquipEnhance,0);
		}

		public static bool IsLocationEquipped(Player player, int location)
		{
			return null != player.GetPlayerInfo().GetEquip((EquipLocation)location).GetEquipItem();
		}

		public static string GetLocationEquipName(Player player, int location)
		{
			var equipItem = player.GetPlayerInfo().GetEquip((EquipLocation)location);
			var item = equipItem.GetEquipItem();
			return (null == item) ? string.Empty : item.GetName(0);
		}
	}
}
