/*
 * Exposes the Client.Account.Role class to Lua scripts by registering a table of static callbacks
 * under the name "Client.Account.Role". Register must run against a Lua state first; after that,
 * each Lua call lands in one of the private callbacks here. Each callback reads its arguments off
 * the Lua stack, converts them to the C# types the Role method expects, calls that method, and
 * pushes any result back. Method callbacks take the Role instance at stack slot 1, which is what a
 * colon call such as role:AskRoleLogin() supplies. Property getters push current Role state and
 * supply no setters, so enum properties round-trip as plain integers.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;

    /// <summary>
    /// Holds no state of its own; every callback is static and works only through the Lua state
    /// pointer it is given, so one registration serves every Role instance Lua touches.
    /// </summary>
    public class RoleWrap
    {
        public RoleWrap()
        {

        }

        /// <summary>
        /// Builds the name-to-callback tables and hands them to LuaManager.RegisterLib; until this
        /// runs for a given Lua state, none of the names below exist in that state.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs the name Lua scripts use with the static callback that services it;
            // renaming a string here changes the Lua-side API without touching the C# method it
            // forwards to.
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("AddRoleInfo", AddRoleInfo),
                new LuaMethod("AnounceRoleInfosChanged", AnounceRoleInfosChanged),
                new LuaMethod("AskCreateRole", AskCreateRole),
                new LuaMethod("AskDeleteRole", AskDeleteRole),
                new LuaMethod("AskGetRandomName", AskGetRandomName),
                new LuaMethod("AskRoleLogin", AskRoleLogin),
                new LuaMethod("AskRoleLogout", AskRoleLogout),
                new LuaMethod("AskSwitchRole", AskSwitchRole),
                new LuaMethod("ChangeRoleName", ChangeRoleName),
                new LuaMethod("Clear", Clear),
                new LuaMethod("GetRoleInfo", GetRoleInfo),
                new LuaMethod("OnCreateRole", OnCreateRole),
                new LuaMethod("OnCreateRoleFailure", OnCreateRoleFailure),
                new LuaMethod("OnDeleteRole", OnDeleteRole),
                new LuaMethod("OnGetRandomName", OnGetRandomName),
                new LuaMethod("OnPickCareer", OnPickCareer),
                new LuaMethod("OnPickGender", OnPickGender),
                new LuaMethod("OnPickLook", OnPickLook),
                new LuaMethod("OnRoleLogin", OnRoleLogin),
                new LuaMethod("OnRoleLogout", OnRoleLogout),
                new LuaMethod("OnSelectRole", OnSelectRole),
                new LuaMethod("ReAskRoleLogin", ReAskRoleLogin),
                new LuaMethod("SetRoleInfo", SetRoleInfo),
            };

            // Every field entry passes null in the setter slot, so this table gives Lua a getter
            // for each property and nothing to assign through.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("WantCareer", get_WantCareer, null),
                new LuaField("WantGender", get_WantGender, null),
                new LuaField("WantLook", get_WantLook, null),
                new LuaField("SelectedRoleId", get_SelectedRoleId, null),
                new LuaField("SelectedRoleShowInfo", get_SelectedRoleShowInfo, null),
                new LuaField("RoleShowInfoDic", get_RoleShowInfoDic, null),
                new LuaField("IsLogin", get_IsLogin, null),
            };

            // Registers everything as library "Client.Account.Role" for the Role type, with
            // System.Object passed as the base type argument.
            LuaManager.RegisterLib(L, "Client.Account.Role", typeof(Client.Account.Role), regs, fields, typeof(System.Object));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method so ahead-of-time builds can hand it to native Lua
        /// as a function pointer; each callback returns how many values it pushed, following the
        /// Lua C function convention.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack; for the constructor no
            // instance is passed, so a dot call Role.New() yields 0.
            int count = LuaDLL.lua_gettop(L);

            // Only the parameterless form is accepted; any argument at all, e.g. Role.New(5) with
            // count 1, goes to the error branch.
            if (count == 0)
            {
                Client.Account.Role obj = new Client.Account.Role();
                // The new instance is pushed as the single return value, matching the return of 1.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.Account.Role.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Ignores any arguments and returns the System.Type object for Role, letting scripts
            // pass the type back into other C# calls.
            LuaManager.Push(L, typeof(Client.Account.Role));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AddRoleInfo(IntPtr L)
        {
            // The count includes the instance itself, so a colon call role:AddRoleInfo(id, info)
            // gives 3.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                // Slot 1 is the instance from the colon call, slots 2 and 3 are the id and the
                // RoleShowInfo object in the order the C# method takes them.
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // Lua numbers arrive through GetNumber; casting to Int64 drops any fractional
                // part, so 12.9 becomes role id 12.
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                LanraRel.Bean.RoleShowInfo arg1 = (LanraRel.Bean.RoleShowInfo)LuaManager.GetNetObject(L, 3);
                obj.AddRoleInfo(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AddRoleInfo" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AnounceRoleInfosChanged(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // No arguments beyond the instance are accepted, so the count must be exactly 1.
            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.AnounceRoleInfosChanged();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AnounceRoleInfosChanged" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AskCreateRole(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects the instance plus one string, which GetString reads from slot 2 and passes
            // through as the only argument.
            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                System.String arg0 = LuaManager.GetString(L, 2);
                obj.AskCreateRole(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AskCreateRole" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AskDeleteRole(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Two overloads share one Lua name and are told apart purely by argument count:
            // role:AskDeleteRole() gives count 1 and calls the parameterless overload, while
            // role:AskDeleteRole(id) gives count 2 and calls the Int64 overload.
            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.AskDeleteRole();
                return 0;
            }
            else if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // Same Int64 truncation as elsewhere: a Lua value of 7.5 becomes id 7.
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                obj.AskDeleteRole(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AskDeleteRole" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AskGetRandomName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.AskGetRandomName();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AskGetRandomName" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AskRoleLogin(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Login, logout, switch and clear requests below all follow this pattern: the instance
            // is the only argument and nothing is returned to Lua.
            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.AskRoleLogin();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AskRoleLogin" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AskRoleLogout(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.AskRoleLogout();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AskRoleLogout" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AskSwitchRole(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.AskSwitchRole();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.AskSwitchRole" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ChangeRoleName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Takes the instance, an Int64 id and a string name, and is one of the few wrappers
            // that returns a value.
            if (count == 3)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                System.String arg1 = LuaManager.GetString(L, 3);
                System.Boolean o = obj.ChangeRoleName(arg0,arg1);
                // The Boolean result from ChangeRoleName is pushed as a Lua boolean, so the script
                // receives true or false as the single return value.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.ChangeRoleName" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.Clear" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetRoleInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                // Whatever GetRoleInfo returns for the id is handed to LuaManager.Push unchanged
                // as the single return value.
                LanraRel.Bean.RoleShowInfo o = obj.GetRoleInfo(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.GetRoleInfo" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnCreateRole(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                // The second object argument is read as LanraRel.Bean.RoleInfo, not the
                // RoleShowInfo type that AddRoleInfo and SetRoleInfo take, so scripts must pass
                // the matching object type.
                LanraRel.Bean.RoleInfo arg1 = (LanraRel.Bean.RoleInfo)LuaManager.GetNetObject(L, 3);
                obj.OnCreateRole(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnCreateRole" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnCreateRoleFailure(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // Enums travel between Lua and C# as numbers: the value is first narrowed to int
                // and then cast to CreateRoleServerReply, so a Lua 3 becomes the enum member whose
                // underlying value is 3, with no check that such a member exists.
                Client.Account.CreateRoleServerReply arg0 = (Client.Account.CreateRoleServerReply)(int)LuaManager.GetNumber(L, 2);
                obj.OnCreateRoleFailure(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnCreateRoleFailure" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnDeleteRole(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // Slot 2 must hold a wrapped DeleteRoleRe object; the cast fails if Lua passes an
                // object of another type.
                LanraRel.Bean.DeleteRoleRe arg0 = (LanraRel.Bean.DeleteRoleRe)LuaManager.GetNetObject(L, 2);
                obj.OnDeleteRole(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnDeleteRole" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnGetRandomName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // Passes the script-supplied name string straight through to OnGetRandomName.
                System.String arg0 = LuaManager.GetString(L, 2);
                obj.OnGetRandomName(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnGetRandomName" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnPickCareer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // Same int-then-enum conversion as the failure reply: a Lua 2 becomes CareerType
                // value 2, and get_WantCareer converts it back to an int, so the value round-trips
                // unchanged.
                Client.CareerType arg0 = (Client.CareerType)(int)LuaManager.GetNumber(L, 2);
                obj.OnPickCareer(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnPickCareer" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnPickGender(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // GenderType uses the same numeric round trip as CareerType, paired with the
                // get_WantGender getter.
                Client.GenderType arg0 = (Client.GenderType)(int)LuaManager.GetNumber(L, 2);
                obj.OnPickGender(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnPickGender" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnPickLook(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // The look value is a plain Int32 rather than an enum, so 4.8 from Lua becomes 4.
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                obj.OnPickLook(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnPickLook" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnRoleLogin(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // The Boolean result is returned to Lua, unlike most of the other On callbacks
                // here, which return nothing.
                System.Boolean o = obj.OnRoleLogin();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnRoleLogin" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnRoleLogout(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.OnRoleLogout();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnRoleLogout" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnSelectRole(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                // The selected id is read with the same Int64 truncation used for the other role
                // ids.
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                obj.OnSelectRole(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.OnSelectRole" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ReAskRoleLogin(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                obj.ReAskRoleLogin();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.ReAskRoleLogin" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetRoleInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same argument layout as AddRoleInfo (instance, Int64 id, RoleShowInfo), so scripts
            // can call either one with identical arguments.
            if (count == 3)
            {
                Client.Account.Role obj = (Client.Account.Role)LuaManager.GetNetObject(L, 1);
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                LanraRel.Bean.RoleShowInfo arg1 = (LanraRel.Bean.RoleShowInfo)LuaManager.GetNetObject(L, 3);
                obj.SetRoleInfo(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Account.Role.SetRoleInfo" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_WantCareer(IntPtr L)
        {
            // Getters fetch the instance with GetLuaObject rather than GetNetObject and check it
            // for null before casting, so indexing a nil value reports an error naming the
            // property.
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index WantCareer on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // The enum is cast to Int32 before pushing, so Lua sees a number that OnPickCareer
            // accepts back unchanged.
            LuaManager.Push(L, (Int32)o.WantCareer);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_WantGender(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index WantGender on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // Pushed as Int32 for the same numeric round trip with OnPickGender.
            LuaManager.Push(L, (Int32)o.WantGender);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_WantLook(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index WantLook on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // WantLook is pushed without a cast, unlike the two enum getters above.
            LuaManager.Push(L, o.WantLook);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_SelectedRoleId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index SelectedRoleId on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // Exposes the current selection id as a plain value.
            LuaManager.Push(L, o.SelectedRoleId);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_SelectedRoleShowInfo(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index SelectedRoleShowInfo on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // Pushes whatever SelectedRoleShowInfo currently holds.
            LuaManager.Push(L, o.SelectedRoleShowInfo);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_RoleShowInfoDic(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index RoleShowInfoDic on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // The generic argument names the entry type, a KeyValuePair of Int64 id and
            // RoleShowInfo, which selects the Push overload used to hand the collection to Lua.
            LuaManager.Push<System.Collections.Generic.KeyValuePair<System.Int64, LanraRel.Bean.RoleShowInfo>>(L, o.RoleShowInfoDic);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsLogin(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsLogin on a nil value");
            }

            Client.Account.Role o = (Client.Account.Role)obj;
            // Lets scripts check the login flag directly without calling a method.
            LuaManager.Push(L, o.IsLogin);
            return 1;
        }
    }
}
