/*
 * Binds the static pet-switching API to Lua. Register hands LuaManager a table of callbacks plus
 * three field accessors. Each callback checks the argument count on the Lua stack, converts the
 * arguments, calls the matching static member and pushes the results back. Out parameters come
 * back to Lua as extra return values after the boolean result. A wrong argument count raises a Lua
 * error whose message has the received count appended directly, so it ends in something like
 * 'AutoSwitch2'. The AfterSwitchPet pair lets Lua subscribe and unsubscribe through the delegate
 * handle that add returns.
 */
using System;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class PetSwitchToolsWrap
    {

        public PetSwitchToolsWrap()
        {
            
        }

        public static void Register(IntPtr L)
        {
            // These names are the keys Lua scripts call, and each maps to one private callback
            // below, so renaming an entry changes the script-side API without touching the C#
            // method.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("add_AfterSwitchPet", add_AfterSwitchPet),
                new LuaMethod("remove_AfterSwitchPet", remove_AfterSwitchPet),
                new LuaMethod("AutoSwitch", AutoSwitch),
                new LuaMethod("ForceSwitch", ForceSwitch),
                new LuaMethod("HandSwitch", HandSwitch),
                new LuaMethod("HideCurrentPet", HideCurrentPet),
                new LuaMethod("ResetSwitch", ResetSwitch),
                new LuaMethod("SpecifySwitch", SpecifySwitch),
                new LuaMethod("SwitchPetAutomatically", SwitchPetAutomatically),
                new LuaMethod("SwitchPetManually", SwitchPetManually),
                new LuaMethod("TakeCurrentPetAway", TakeCurrentPetAway),
                new LuaMethod("UnhideCurrentPet", UnhideCurrentPet),
            };
            
            // Each field pairs a getter with a setter, and a null setter makes the field read-only
            // from Lua, as with both cooldown values.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("_lastSwitchPetTime", get__lastSwitchPetTime, set__lastSwitchPetTime),
                new LuaField("SwitchPetCdNormalized", get_SwitchPetCdNormalized, null),
                new LuaField("SwitchPetCd", get_SwitchPetCd, null),
            };

            LuaManager.RegisterLib(L, "Client.PetSwitchTools", typeof(Client.PetSwitchTools), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments Lua passed, and only the zero-argument form
            // is accepted.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.PetSwitchTools obj = new Client.PetSwitchTools();
                LuaManager.Push(L, obj);
                return 1;
            }			

            // luaL_error raises a Lua error, and the count is concatenated with no separator, so
            // two arguments give a message ending in 'New2'.
            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type whatever arguments were passed, since the stack count is not
            // checked here.
            LuaManager.Push(L, typeof(Client.PetSwitchTools));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_AfterSwitchPet(IntPtr L)
        {
            // The Lua function in slot 1 is wrapped in a new Action<int> closure that forwards the
            // int argument through CallAction.
            LuaFunction luaFunc = LuaManager.GetFunction(L, 1);
            Action<int> func = luaFunc == null ? null : new Action<int>(arg => luaFunc.CallAction(arg));
            Client.PetSwitchTools.AfterSwitchPet += func;
            // The wrapper is returned because delegate removal matches by identity. A script must
            // keep this handle and pass it to remove_AfterSwitchPet, since wrapping the same Lua
            // function again makes a different delegate that would unsubscribe nothing.
            LuaManager.Push(L, func);
            return 1;		
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_AfterSwitchPet(IntPtr L)
        {
            // The cast expects the handle returned by add_AfterSwitchPet, and any other object
            // type in slot 1 throws InvalidCastException.
            Action<int> func = (Action<int>)LuaManager.GetNetObject(L, 1);			
            Client.PetSwitchTools.AfterSwitchPet -= func;			
            return 0;		
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AutoSwitch(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                // The object in slot 1 is cast to PlayerUnit, so passing any other wrapped type
                // throws InvalidCastException.
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                // The values read here are overwritten by the out parameters, so only their
                // presence matters.
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // Lua receives three values in order, the boolean and then the two out values, so
                // a script calls it as ok, a, b = AutoSwitch(unit, 0, 0).
                bool o = Client.PetSwitchTools.AutoSwitch(arg0, out arg1, out arg2);
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg1);
                LuaManager.Push(L, arg2);
                return 3;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.AutoSwitch" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ForceSwitch(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                // Casting the Lua number to int truncates toward zero, so 2.7 arrives as 2 and
                // -1.5 as -1, and the same holds for every numeric argument in this class.
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // Both ints are inputs here, so only the boolean goes back to Lua.
                bool o = Client.PetSwitchTools.ForceSwitch(arg0,arg1,arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.ForceSwitch" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int HandSwitch(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // arg1 is an input but arg2 is an out parameter, so the number in slot 3 is a
                // placeholder and two values are returned: the boolean, then the out value.
                bool o = Client.PetSwitchTools.HandSwitch(arg0,arg1,out arg2);
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg2);
                return 2;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.HandSwitch" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int HideCurrentPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // TakeCurrentPetAway and UnhideCurrentPet share this shape: one PlayerUnit in, one
                // boolean out.
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                bool o = Client.PetSwitchTools.HideCurrentPet(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.HideCurrentPet" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ResetSwitch(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // This is the same three-value return as AutoSwitch, and both numbers from Lua are
                // replaced by the out values before being pushed.
                bool o = Client.PetSwitchTools.ResetSwitch(arg0, out arg1, out arg2);
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg1);
                LuaManager.Push(L, arg2);
                return 3;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.ResetSwitch" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SpecifySwitch(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // Unlike AutoSwitch and ResetSwitch, both ints are real inputs and nothing extra
                // is returned.
                bool o = Client.PetSwitchTools.SpecifySwitch(arg0,arg1,arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.SpecifySwitch" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SwitchPetAutomatically(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Any argument, even an explicit nil, counts toward lua_gettop and sends the call to
            // the error branch.
            if (count == 0)
            {
                Client.PetSwitchTools.SwitchPetAutomatically();
                // Returning 0 tells Lua the call produced no values, so a script that reads a
                // result gets nil.
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.SwitchPetAutomatically" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SwitchPetManually(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                Client.PetSwitchTools.SwitchPetManually(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.SwitchPetManually" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int TakeCurrentPetAway(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                bool o = Client.PetSwitchTools.TakeCurrentPetAway(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.TakeCurrentPetAway" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UnhideCurrentPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                bool o = Client.PetSwitchTools.UnhideCurrentPet(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetSwitchTools.UnhideCurrentPet" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get__lastSwitchPetTime(IntPtr L)
        {
            // The static field is read on each access, so Lua sees its value at the moment of the
            // read.
            LuaManager.Push(L, Client.PetSwitchTools._lastSwitchPetTime);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set__lastSwitchPetTime(IntPtr L)
        {
            // The new value is read from slot 3, not slot 1, and narrowed from double to float,
            // while the first two slots are left unread.
            Client.PetSwitchTools._lastSwitchPetTime = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_SwitchPetCdNormalized(IntPtr L)
        {
            LuaManager.Push(L, Client.PetSwitchTools.SwitchPetCdNormalized);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_SwitchPetCd(IntPtr L)
        {
            LuaManager.Push(L, Client.PetSwitchTools.SwitchPetCd);
            return 1;
        }
    }
}
