/*
 * Builds a fixed table of name–number pairs and hands it to LuaManager.RegisterLib under the Lua
 * name Config.Field.ASEEquipStatType, so scripts can refer to these equipment stat codes by name.
 * The class holds no state; Register does all the work and must run against the Lua state L before
 * scripts read the table.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class EquipStatTypeWrap
	{
		public EquipStatTypeWrap() { }

		public static void Register(IntPtr L)
		{
			// The numbers 0 through 31 follow one another, but later entries skip values, so a
			// numeric loop up to the largest code would hit unused numbers such as 32 or 1002.
			LuaEnum[] arrayLuaEnum = new LuaEnum[] {
				new LuaEnum("None", 0),
				new LuaEnum("ATK", 1),
				new LuaEnum("ATKSpeed", 2),
				new LuaEnum("ATKCrit", 3),
				new LuaEnum("ATKCouat", 4),
				new LuaEnum("CouatHit", 5),
				new LuaEnum("CouatCrit", 6),
				new LuaEnum("MoveAtSpeed", 7),
				new LuaEnum("CouatIgnore", 8),
				new LuaEnum("ExpeditionPhysicalAttack", 9),
				new LuaEnum("ExpeditionMagicAttack", 10),
				new LuaEnum("ExpeditionCritAttack", 11),
				new LuaEnum("DEF", 12),
				new LuaEnum("DEFSpeed", 13),
				new LuaEnum("DEFMiss", 14),
				new LuaEnum("DEFAbsorb", 15),
				new LuaEnum("DEFAtSpeed", 16),
				new LuaEnum("HP", 17),
				new LuaEnum("Rebound", 18),
				new LuaEnum("MP", 19),
				new LuaEnum("MPRec", 20),
				new LuaEnum("HPSuction", 21),
				new LuaEnum("MagicSuction", 22),
				new LuaEnum("DeBuffSuction", 23),
				new LuaEnum("AtSpeed", 24),
				new LuaEnum("ExpeditionDef", 25),
				new LuaEnum("ExpeditionHP", 26),
				new LuaEnum("ExpeditionMagicDef", 27),
				new LuaEnum("ExpeditionRevive", 28),
				new LuaEnum("Speed", 29),
				new LuaEnum("ExpeditionPhysicalReduce", 30),
				new LuaEnum("ExpeditionMagicReduce", 31),
				new LuaEnum("ExpeditionHit", 1001),
				new LuaEnum("ExpeditionMiss", 1003),
				new LuaEnum("ExpeditionAbsorb", 1004),
				new LuaEnum("Stat1019", 1019),
				new LuaEnum("Stat1020", 1020),
				new LuaEnum("Stat1023", 1023),
				new LuaEnum("Stat1026", 1026),
				new LuaEnum("Stat1027", 1027),
			};
			LuaManager.RegisterLib(L, "Config.Field.ASEEquipStatType", arrayLuaEnum);
		}
	}

}
