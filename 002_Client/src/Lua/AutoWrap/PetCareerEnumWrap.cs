/*
 * Registers Client.PetCareerEnum for Lua as four named integer constants with the values 0, 1, 2
 * and 4.
 */
namespace Lua.AutoWrap {
    using Lua;
    
    
    public class PetCareerEnumWrap {
        
        public PetCareerEnumWrap() {
            Obfuscation.Guard.Init();
        }
        
        public static void Register(System.IntPtr L) {
            // There is no 3: the last entry jumps from 2 to 4, so the valid values are these named
            // entries, not a count upward from 0.
            Lua.LuaEnum[] enumObjs = new Lua.LuaEnum[] {
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(140404), 0),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(558712), 1),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(558724), 2),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(558742), 4)};
            Lua.LuaManager.RegisterLib(L, "Client.PetCareerEnum", enumObjs);
        }
    }
}
