/*
 * Bridges the static lookups of Client.PetCombineSkillHelper to Lua under
 * "Client.PetCombineSkillHelper", with no fields exposed. Each method callback checks for an exact
 * argument count and converts each stack slot to its C# parameter type. It then calls the matching
 * static helper and pushes the single result. Any other count raises a Lua error that names the
 * method. Numbers arrive from Lua as doubles and are truncated to int, and career arguments are
 * cast straight to PetCareerEnum.
 */
namespace Lua.AutoWrap {
    using System;
    using Client;
    using Lua;
    using LuaInterface;
    
    
    public class PetCombineSkillHelperWrap {
        
        public PetCombineSkillHelperWrap() {
        }
        
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetCombineSkill", GetCombineSkill),
                new LuaMethod("GetCombineSkillDescription", GetCombineSkillDescription),
                new LuaMethod("GetHostPetCombineSkill", GetHostPetCombineSkill),
                new LuaMethod("GetPetCombineSkill", GetPetCombineSkill),
                new LuaMethod("GetPlayerPetCombineSkillId", GetPlayerPetCombineSkillId)};
            // The field table is empty, so this helper is reachable from Lua only through its
            // methods.
            LuaField[] fields = new LuaField[] {
                };
            LuaManager.RegisterLib(L, "Client.PetCombineSkillHelper", typeof(Client.PetCombineSkillHelper), methods, fields, typeof(System.Object));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // A zero-argument call constructs an instance; a colon-style call adds the table as
            // argument 1 and so raises the error below.
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                Client.PetCombineSkillHelper obj = new Client.PetCombineSkillHelper();
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to ctor method: Client.PetCombineSkillHelper.New" + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.PetCombineSkillHelper));
            return 1;
        }
        
        /// <summary>
        /// Expects exactly five arguments: two career values and then three integers, in the order
        /// the helper takes them.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCombineSkill(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 5)) {
                // The enum cast does no range check. A Lua value of 2.9 truncates to career 2, and
                // an undefined number is passed through unchanged.
                Client.PetCareerEnum arg0 = ((Client.PetCareerEnum)((int)(LuaManager.GetNumber(L, 1))));
                Client.PetCareerEnum arg1 = ((Client.PetCareerEnum)((int)(LuaManager.GetNumber(L, 2))));
                System.Int32 arg2 = ((int)(LuaManager.GetNumber(L, 3)));
                System.Int32 arg3 = ((int)(LuaManager.GetNumber(L, 4)));
                System.Int32 arg4 = ((int)(LuaManager.GetNumber(L, 5)));
                Client.ConstellationCombineSkill o = Client.PetCombineSkillHelper.GetCombineSkill(arg0, arg1, arg2, arg3, arg4);
                // The ConstellationCombineSkill result goes back to Lua as an object through
                // LuaManager.Push.
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: Client.PetCombineSkillHelper.GetCombineSkill" + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCombineSkillDescription(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                System.Int32 arg0 = ((int)(LuaManager.GetNumber(L, 1)));
                System.Int32 arg1 = ((int)(LuaManager.GetNumber(L, 2)));
                System.String o = Client.PetCombineSkillHelper.GetCombineSkillDescription(arg0, arg1);
                // The description is pushed with lua_pushstring directly rather than through
                // LuaManager.Push.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: Client.PetCombineSkillHelper.GetCombineSkillDescription" + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetHostPetCombineSkill(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                System.Int32 arg0 = ((int)(LuaManager.GetNumber(L, 1)));
                System.Int32 arg1 = ((int)(LuaManager.GetNumber(L, 2)));
                Client.ConstellationCombineSkill o = Client.PetCombineSkillHelper.GetHostPetCombineSkill(arg0, arg1);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: Client.PetCombineSkillHelper.GetHostPetCombineSkill" + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPetCombineSkill(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 3)) {
                // The explicit cast throws InvalidCastException if argument 1 holds a managed
                // object of another type.
                Client.PlayerPetsInfo arg0 = ((Client.PlayerPetsInfo)(LuaManager.GetNetObject(L, 1)));
                System.Int32 arg1 = ((int)(LuaManager.GetNumber(L, 2)));
                System.Int32 arg2 = ((int)(LuaManager.GetNumber(L, 3)));
                Client.ConstellationCombineSkill o = Client.PetCombineSkillHelper.GetPetCombineSkill(arg0, arg1, arg2);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: Client.PetCombineSkillHelper.GetPetCombineSkill" + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPlayerPetCombineSkillId(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 3)) {
                Client.PlayerPetsInfo arg0 = ((Client.PlayerPetsInfo)(LuaManager.GetNetObject(L, 1)));
                System.Int32 arg1 = ((int)(LuaManager.GetNumber(L, 2)));
                System.Int32 arg2 = ((int)(LuaManager.GetNumber(L, 3)));
                System.Int32 o = Client.PetCombineSkillHelper.GetPlayerPetCombineSkillId(arg0, arg1, arg2);
                // The int result is returned as a Lua number; every int32 value is exactly
                // representable as a double, so no precision is lost.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: Client.PetCombineSkillHelper.GetPlayerPetCombineSkillId" + count));
            return 0;
        }
    }
}
