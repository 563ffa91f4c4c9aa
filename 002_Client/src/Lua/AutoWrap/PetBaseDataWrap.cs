/*
 * Exposes Client.PetBaseData to Lua with CharacterBaseData as its registered base, adding a
 * constructor, a combat power read, two stat reads and SetStatValue with an optional last
 * argument. The stat readers turn a Lua number into EquipStatType by truncating it to int and
 * casting, then push the float result back as a Lua number. No fields are registered.
 */
namespace Lua.AutoWrap {
    using Lua;
    
    
    public class PetBaseDataWrap {
        
        public PetBaseDataWrap() {
            Obfuscation.Guard.Init();
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157220), new LuaInterface.LuaCSFunction(New)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(241708), new LuaInterface.LuaCSFunction(GetCombatPower)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(241740), new LuaInterface.LuaCSFunction(GetFightStatValue)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(241778), new LuaInterface.LuaCSFunction(GetStatValue)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(558058), new LuaInterface.LuaCSFunction(SetStatValue))};
            Lua.LuaField[] field = new Lua.LuaField[0];
            Lua.LuaManager.RegisterLib(L, "Client.PetBaseData", typeof(Client.PetBaseData), reg, field, typeof(Client.CharacterBaseData));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // New accepts no arguments; any count other than zero raises a Lua error with the
            // count appended.
            if ((count == 0)) {
                Client.PetBaseData obj = new Client.PetBaseData();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(558086) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.PetBaseData));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombatPower(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                Client.PetBaseData obj = ((Client.PetBaseData)(Lua.LuaManager.GetNetObject(L, 1)));
                // The int result is pushed as a Lua number.
                int ret = obj.GetCombatPower();
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(558194) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetFightStatValue(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Two slots: the receiver at 1 and the stat type as a number at 2.
            if ((count == 2)) {
                Client.PetBaseData obj = ((Client.PetBaseData)(Lua.LuaManager.GetNetObject(L, 1)));
                // Casting an int to an enum does no range check in C#, so an unknown number such
                // as 999 reaches GetFightStatValue as an unnamed EquipStatType value.
                Client.EquipStatType arg0 = ((Client.EquipStatType)(((int)(Lua.LuaManager.GetNumber(L, 2)))));
                float ret = obj.GetFightStatValue(arg0);
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(558324) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetStatValue(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.PetBaseData obj = ((Client.PetBaseData)(Lua.LuaManager.GetNetObject(L, 1)));
                Client.EquipStatType arg0 = ((Client.EquipStatType)(((int)(Lua.LuaManager.GetNumber(L, 2)))));
                // Same conversion and stack layout as GetFightStatValue; only the C# method called
                // differs.
                float ret = obj.GetStatValue(arg0);
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(558460) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetStatValue(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // With four slots (receiver plus three info objects), PetDataFlag.None is supplied for
            // the missing flag, so a three-argument call from Lua matches passing None explicitly.
            if ((count == 4)) {
                Client.PetBaseData obj = ((Client.PetBaseData)(Lua.LuaManager.GetNetObject(L, 1)));
                // Each info object is cast directly, so a non-null object of the wrong type throws
                // InvalidCastException.
                Client.SinglePetInfo arg0 = ((Client.SinglePetInfo)(Lua.LuaManager.GetNetObject(L, 2)));
                Client.PlayerInfo arg1 = ((Client.PlayerInfo)(Lua.LuaManager.GetNetObject(L, 3)));
                Client.PetTeamInfo arg2 = ((Client.PetTeamInfo)(Lua.LuaManager.GetNetObject(L, 4)));
                obj.SetStatValue(arg0, arg1, arg2, Client.PetDataFlag.None);
                return 0;
            }
            else {
                // With five slots, the fifth is read as a number, truncated and cast to
                // PetDataFlag, so 2.0 becomes (PetDataFlag)2.
                if ((count == 5)) {
                    Client.PetBaseData obj = ((Client.PetBaseData)(Lua.LuaManager.GetNetObject(L, 1)));
                    Client.SinglePetInfo arg0 = ((Client.SinglePetInfo)(Lua.LuaManager.GetNetObject(L, 2)));
                    Client.PlayerInfo arg1 = ((Client.PlayerInfo)(Lua.LuaManager.GetNetObject(L, 3)));
                    Client.PetTeamInfo arg2 = ((Client.PetTeamInfo)(Lua.LuaManager.GetNetObject(L, 4)));
                    Client.PetDataFlag arg3 = ((Client.PetDataFlag)(((int)(Lua.LuaManager.GetNumber(L, 5)))));
                    obj.SetStatValue(arg0, arg1, arg2, arg3);
                    return 0;
                }
                else {
                    // Any other count raises a Lua error with the count appended; for example,
                    // leaving out the team info gives a count of 3.
                    LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(558586) + count));
                }
            }
            return 0;
        }
    }
}
