/*
 * Registers the CharacterType enum values with Lua so scripts can use None (0), Monster (1) and
 * Character (2) by name.
 */
namespace Lua.AutoWrap
{
	using LuaInterface;
	using Client.StageUnits;

	public class CharacterTypeWrap
	{
		public CharacterTypeWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
            LuaEnum[] regs = new LuaEnum[] {
            new LuaEnum("None", 0),
            new LuaEnum("Monster", 1),
            new LuaEnum("Character", 2)
		    };
			Lua.LuaManager.RegisterLib(L, "Client.StageUnits.CharacterType", regs);
		}
	}
}
