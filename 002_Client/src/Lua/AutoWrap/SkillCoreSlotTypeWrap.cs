/*
 * Registers the Client.SkillCoreSlotType enum with Lua as name-to-integer pairs: Invalid at -1,
 * six entries numbered 0 to 5, and Max at 6, one past the last of them.
 */
namespace Lua.AutoWrap {
    
    public class SkillCoreSlotTypeWrap {
        
        public SkillCoreSlotTypeWrap() {
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaEnum[] enums = new Lua.LuaEnum[] {
                    new Lua.LuaEnum("Invalid", -1),
                    new Lua.LuaEnum("Blue", 0),
                    new Lua.LuaEnum("Yellow", 1),
                    new Lua.LuaEnum("Red", 2),
                    new Lua.LuaEnum("Orange", 3),
                    new Lua.LuaEnum("Green", 4),
                    new Lua.LuaEnum("Purple", 5),
                    new Lua.LuaEnum("Max", 6)};
            Lua.LuaManager.RegisterLib(L, "Client.SkillCoreSlotType", enums);
        }
    }
}
