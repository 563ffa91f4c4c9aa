/*
 * Exposes Client.Account.Account to Lua. Register builds a table of callable methods and a table
 * of read-only fields, then hands both to LuaManager.RegisterLib under the name
 * "Client.Account.Account". Each method wrapper reads the Lua argument count and compares it with
 * one fixed value. It then takes the target object from stack slot 1 and any further arguments
 * from the slots after it, calls the matching Account member, and returns how many values it
 * pushed. Field getters read the object from slot 1, raise a Lua error on nil and push one
 * property value.
 */
using System;
using LanraRel.Bean;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    
    /// <summary>
    /// Holds no state; apart from the empty constructor every member is static and works only on
    /// the Lua state passed in.
    /// </summary>
    public class AccountWrap
    {
        #region Register LuaBind
        public AccountWrap()
        {
        }
        public static void Register(IntPtr L)
        {
            // Each entry pairs the name Lua code uses with the static wrapper that runs. New and
            // GetClassType take no object, while the other four expect the Account instance as
            // their first argument.
            Lua.LuaMethod[] regs = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod("New", New),
                new Lua.LuaMethod("GetClassType", GetClassType),
                new Lua.LuaMethod("AskGetRoleList", AskGetRoleList),
                new Lua.LuaMethod("AskLogin", AskLogin),
                new Lua.LuaMethod("Clear", Clear),
                new Lua.LuaMethod("ReplyLogin", ReplyLogin),
            };

            // Only a getter is given for each of the six properties; the setter slot is null, so
            // this class supplies no setter for them.
            Lua.LuaField[] fields = new Lua.LuaField[]
            {
                new Lua.LuaField("CurrentUsername", get_CurrentUsername, null),
                new Lua.LuaField("CurrentServerName", get_CurrentServerName, null),
                new Lua.LuaField("ServerId", get_ServerId, null),
                new Lua.LuaField("Elevate", get_Elevate, null),
                new Lua.LuaField("ServerLevel", get_ServerLevel, null),
                new Lua.LuaField("RankServerLevel", get_RankServerLevel, null),
            };

            // Passes the type, the method table, the field table and typeof(object) as the last
            // argument.
            Lua.LuaManager.RegisterLib(L, "Client.Account.Account", typeof(Client.Account.Account), regs, fields, typeof(object));
        }

        /// <summary>
        /// The attribute marks the static method so it can be handed to native Lua as a callback
        /// under ahead-of-time compilation, which is why every wrapper here is static with the
        /// LuaCSFunction shape.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack, and that count is the only
            // check made before acting.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.Account.Account obj = new Client.Account.Account();
                // Pushes the new instance and returns 1, the count of results Lua receives.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // The count is appended with no separator, so a call with 2 arguments reports "New
                // object failed.2".
                LuaDLL.luaL_error(L, "New object failed." + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type for Account itself, not an instance, and needs no arguments.
            LuaManager.Push(L, typeof(Client.Account.Account));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int AskGetRoleList(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects exactly one argument, the Account instance, as supplied by method-call
            // syntax on the object.
            if (count == 1)
            {
                Client.Account.Account obj = (Client.Account.Account)LuaManager.GetNetObject(L, 1);
                obj.AskGetRoleList();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Account.AskGetRoleList" + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int AskLogin(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Seven slots are the instance plus six arguments. Slots 2 and 4 are read as numbers
            // and cast to int, and slots 3, 5, 6 and 7 are read as strings, in the order AskLogin
            // takes them.
            if (count == 7)
            {
                Client.Account.Account obj = (Client.Account.Account)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                System.String arg1 = LuaManager.GetString(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                System.String arg3 = LuaManager.GetString(L, 5);
                System.String arg4 = LuaManager.GetString(L, 6);
                System.String arg5 = LuaManager.GetString(L, 7);
                obj.AskLogin(arg0, arg1, arg2, arg3, arg4, arg5);
                // Returns 0 because nothing is pushed back to Lua.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Account.AskLogin" + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same single-argument check as AskGetRoleList, with the instance in slot 1.
            if (count == 1)
            {
                Client.Account.Account obj = (Client.Account.Account)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Account.Clear" + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int ReplyLogin(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Account obj = (Client.Account.Account)LuaManager.GetNetObject(L, 1);
                // Slot 2 must hold a wrapped UserLoginRe; if it holds another type, the explicit
                // cast throws InvalidCastException.
                LanraRel.Bean.UserLoginRe arg0 = (LanraRel.Bean.UserLoginRe)LuaManager.GetNetObject(L, 2);
                obj.ReplyLogin(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Account.ReplyLogin" + count);
                return 0;
            }
        }
        #endregion

        #region Register LuaBind Fields
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_CurrentUsername(IntPtr L)
        {
            // Getters read slot 1 with GetLuaObject, unlike the method wrappers, and test it for
            // null before casting.
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                // The message names the field, for example when CurrentUsername is read through a
                // nil variable.
                LuaDLL.luaL_error(L, "attempt to index CurrentUsername on a nil value");
            }

            Client.Account.Account obj = (Client.Account.Account)o;
            // Pushes the property value and returns 1, so Lua gets it as the field's value.
            LuaManager.Push(L, obj.CurrentUsername);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_CurrentServerName(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index CurrentServerName on a nil value");
            }

            Client.Account.Account obj = (Client.Account.Account)o;
            // Same pattern as CurrentUsername, pushing the CurrentServerName property.
            LuaManager.Push(L, obj.CurrentServerName);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_ServerId(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ServerId on a nil value");
            }

            Client.Account.Account obj = (Client.Account.Account)o;
            // Pushes ServerId through the same LuaManager.Push used by every getter.
            LuaManager.Push(L, obj.ServerId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_Elevate(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Elevate on a nil value");
            }

            Client.Account.Account obj = (Client.Account.Account)o;
            // Pushes Elevate as the single result of this getter.
            LuaManager.Push(L, obj.Elevate);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_ServerLevel(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ServerLevel on a nil value");
            }

            Client.Account.Account obj = (Client.Account.Account)o;
            // Pushes ServerLevel after the same nil check on slot 1.
            LuaManager.Push(L, obj.ServerLevel);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_RankServerLevel(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index RankServerLevel on a nil value");
            }

            Client.Account.Account obj = (Client.Account.Account)o;
            // Pushes RankServerLevel, the last of the six read-only fields registered above.
            LuaManager.Push(L, obj.RankServerLevel);
            return 1;
        }
        #endregion
    }
}
