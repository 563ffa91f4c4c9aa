/*
 * Registers Client.PetAiEnum for Lua as seven named integer constants, 0 through 6, through the
 * enum overload of RegisterLib, with no constructor, methods or type object.
 */
namespace Lua.AutoWrap {
    using Lua;
    
    
    public class PetAiEnumWrap {
        
        public PetAiEnumWrap() {
            Obfuscation.Guard.Init();
        }
        
        public static void Register(System.IntPtr L) {
            // Lua sees only these numbers, so they have to match the C# enum values for
            // comparisons across the two sides to agree.
            Lua.LuaEnum[] enumObjs = new Lua.LuaEnum[] {
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(64074), 0),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(535042), 1),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(557938), 2),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(557954), 3),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(557980), 4),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(558006), 5),
                    new Lua.LuaEnum(Obfuscation.StringTable.Get(558032), 6)};
            Lua.LuaManager.RegisterLib(L, "Client.PetAiEnum", enumObjs);
        }
    }
}
