/*
 * Exposes Client.PetCombineSkillHelpler_Lua to Lua with one static lookup, GetPetCombineSkillId,
 * plus GetClassType and a New entry that always fails. The lookup takes a PlayerPetsInfo and two
 * numbers, truncates the numbers to int, and returns its int result as a Lua number.
 */
namespace Lua.AutoWrap {
    using System;
    using Client;
    using Lua;
    using LuaInterface;
    
    
    public class PetCombineSkillHelpler_LuaWrap {
        
        public PetCombineSkillHelpler_LuaWrap() {
        }
        
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetPetCombineSkillId", GetPetCombineSkillId)};
            LuaField[] fields = new LuaField[] {
                };
            LuaManager.RegisterLib(L, "Client.PetCombineSkillHelpler_Lua", typeof(Client.PetCombineSkillHelpler_Lua), methods, fields, typeof(System.Object));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // Calling New from Lua always raises this error and creates nothing, so this type
            // cannot be constructed from scripts.
            LuaDLL.luaL_error(L, "Client.PetCombineSkillHelpler_Lua class does not have a constructor function");
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.PetCombineSkillHelpler_Lua));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPetCombineSkillId(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Any count other than three raises the error below with the count appended, as in
            // "...GetPetCombineSkillId4". That includes a colon-style call, which adds the table
            // as an extra argument.
            if ((count == 3)) {
                Client.PlayerPetsInfo arg0 = ((Client.PlayerPetsInfo)(LuaManager.GetNetObject(L, 1)));
                System.Int32 arg1 = ((int)(LuaManager.GetNumber(L, 2)));
                System.Int32 arg2 = ((int)(LuaManager.GetNumber(L, 3)));
                System.Int32 o = Client.PetCombineSkillHelpler_Lua.GetPetCombineSkillId(arg0, arg1, arg2);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: Client.PetCombineSkillHelpler_Lua.GetPetCombineSkillId" + count));
            return 0;
        }
    }
}
