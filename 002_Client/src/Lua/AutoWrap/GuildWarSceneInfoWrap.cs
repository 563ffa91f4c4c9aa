/*
 * Exposes Client.InGameFSM.GuildWarSceneInfo to Lua scripts. Register builds one table of method
 * callbacks and one table of field getter and setter pairs, then hands both to
 * LuaManager.RegisterLib under the type's full name. Each callback receives the Lua state pointer,
 * reads its inputs from the Lua stack through LuaManager or LuaDLL, works on the wrapped object,
 * and returns how many values it pushed back. None of the callbacks can be reached from Lua until
 * Register has run on that state, because they are private and referenced only from Register.
 */
namespace Lua.AutoWrap
{
    using LuaInterface;
    using System;
    using System.Collections.Generic;
    using AutoWrap;

    /// <summary>
    /// Stateless holder for the static callbacks; instances carry no data and are not needed to
    /// register or call anything.
    /// </summary>
    public class GuildWarSceneInfoWrap
    {
        public GuildWarSceneInfoWrap()
        {
        }

        /// <summary>
        /// Must run once per Lua state before scripts touch the type; the names given here are the
        /// exact names scripts use.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Each entry pairs a script-visible name with a callback delegate, so renaming an
            // entry changes the Lua-side name without touching the C# method.
            LuaMethod[] m_method_arr = new LuaMethod[] { 
                new LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
				new LuaMethod("AddCd", new LuaInterface.LuaCSFunction(AddCd)),
				new LuaMethod("AddFootStoneId", new LuaInterface.LuaCSFunction(AddFootStoneId)),
				new LuaMethod("AddRoleShowInfo", new LuaInterface.LuaCSFunction(AddRoleShowInfo)),
				new LuaMethod("AddType", new LuaInterface.LuaCSFunction(AddType)), 
            };
            // Each field gets a getter and a setter, so every field listed here is both readable
            // and writable from Lua.
            LuaField[] m_fields = new LuaField[] { 
                new LuaField("roleShowInfos", new LuaInterface.LuaCSFunction(get_roleShowInfos), new LuaInterface.LuaCSFunction(set_roleShowInfos)),
				new LuaField("fsIds", new LuaInterface.LuaCSFunction(get_fsIds), new LuaInterface.LuaCSFunction(set_fsIds)),
				new LuaField("types", new LuaInterface.LuaCSFunction(get_types), new LuaInterface.LuaCSFunction(set_types)),
				new LuaField("cds", new LuaInterface.LuaCSFunction(get_cds), new LuaInterface.LuaCSFunction(set_cds)),
				new LuaField("stageId", new LuaInterface.LuaCSFunction(get_stageId), new LuaInterface.LuaCSFunction(set_stageId)),
				new LuaField("territoryId", new LuaInterface.LuaCSFunction(get_territoryId), new LuaInterface.LuaCSFunction(set_territoryId)),
				new LuaField("updateTime", new LuaInterface.LuaCSFunction(get_updateTime), new LuaInterface.LuaCSFunction(set_updateTime)), 
            };
            // The last argument names System.Object as the base type passed to RegisterLib
            // alongside the method and field tables.
            LuaManager.RegisterLib(L, "Client.InGameFSM.GuildWarSceneInfo", typeof(Client.InGameFSM.GuildWarSceneInfo), m_method_arr, m_fields, typeof(System.Object));
        }

        /// <summary>
        /// The attribute marks the method as a native callback, which ahead-of-time compiled
        /// runtimes need before native code can call a managed static method through a delegate.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        New(System.IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which here is the number of
            // arguments the script passed.
            int count = LuaDLL.lua_gettop(L);

            // Only the parameterless constructor is exposed, so GuildWarSceneInfo.New() succeeds
            // and New(1) reports an error.
            if (count == 0)
            {
                var obj = new Client.InGameFSM.GuildWarSceneInfo();
                // The new object is pushed as the single return value, matching the return of 1
                // below.
                LuaManager.Push(L, obj);
            }
            else
            {
                // The count is appended directly to the method name, so a call with two arguments
                // produces a message ending in "New2".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarSceneInfo.New" + count);
                return 0;
            }

            return 1;
        }

		/// <summary>
		/// Ignores any arguments and always pushes the System.Type of the wrapped class as one
		/// result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        GetClassType(System.IntPtr L)
        {
			LuaManager.Push(L, typeof(Client.InGameFSM.GuildWarSceneInfo));
            return 1;
        }

		/// <summary>
		/// Lua colon syntax passes the object first, so info:AddCd(5) arrives as a stack of two
		/// values: the object in slot 1 and 5 in slot 2.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        AddCd(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Exactly two values are accepted, the object and one number; a call made with a dot
            // and no self, or with extra arguments, takes the error branch.
            if (count == 2)
            {
				Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)LuaManager.GetNetObject(L, 1);
				// The Lua number is cast to int, which truncates toward zero, so 3.7 becomes 3 and
				// -3.7 becomes -3.
				int _cd = (int)LuaManager.GetNumber(L, 2);
				self.AddCd( _cd);
                // AddCd pushes nothing, so zero results are reported to Lua.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarSceneInfo.AddCd" + count);
                return 0;
            }
        }

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        AddFootStoneId(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
				// Same shape as AddCd: object from slot 1, integer id from slot 2 after
				// truncation.
				Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)LuaManager.GetNetObject(L, 1);
				int _id = (int)LuaManager.GetNumber(L, 2);
				self.AddFootStoneId( _id);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarSceneInfo.AddFootStoneId" + count);
                return 0;
            }
        }

		/// <summary>
		/// Unlike the integer methods, the argument here is a managed object, not a number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        AddRoleShowInfo(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
				Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)LuaManager.GetNetObject(L, 1);
				// Slot 2 must hold a wrapped LuaRoleShowInfo; a non-null object of another type
				// makes this cast throw InvalidCastException.
				Client.BattleFSM.LuaRoleShowInfo _roleShowInfo = (Client.BattleFSM.LuaRoleShowInfo)LuaManager.GetNetObject(L, 2);
				self.AddRoleShowInfo( _roleShowInfo);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarSceneInfo.AddRoleShowInfo" + count);
                return 0;
            }
        }

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        AddType(System.IntPtr L)
        {
            // Mirrors AddCd and AddFootStoneId, differing only in the method it forwards to.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
				Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)LuaManager.GetNetObject(L, 1);
				int _type = (int)LuaManager.GetNumber(L, 2);
				self.AddType( _type);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarSceneInfo.AddType" + count);
                return 0;
            }
        }

        /// <summary>
        /// Field getters read only slot 1, the object being indexed, and push the field's current
        /// value as one result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_roleShowInfos(System.IntPtr L)
        {
            // Getters and setters look the object up with GetLuaObject, while the method wrappers
            // above use GetNetObject.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index roleShowInfos on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // The generic Push overload is given the element type LuaRoleShowInfo so the list is
            // pushed as a list of that type.
            LuaManager.Push<Client.BattleFSM.LuaRoleShowInfo>(L, self.roleShowInfos);
            return 1;
        }

        /// <summary>
        /// Field setters skip slot 2 and read the assigned value from slot 3, so the stack is
        /// expected to hold the object, then one more value, then the new value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_roleShowInfos(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index roleShowInfos on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // The object in slot 3 is cast to List<LuaRoleShowInfo> and stored; a non-null value
            // of another type throws InvalidCastException here.
            self.roleShowInfos = (System.Collections.Generic.List<Client.BattleFSM.LuaRoleShowInfo>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_fsIds(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index fsIds on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // fsIds is pushed through the non-generic Push overload, unlike roleShowInfos.
            LuaManager.Push(L, self.fsIds);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_fsIds(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index fsIds on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // GetList_Int32 turns the value in slot 3 into a List<int> before it replaces the
            // field.
            self.fsIds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_types(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index types on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Same pattern as get_fsIds: object from slot 1, the integer list pushed as one
            // result.
            LuaManager.Push(L, self.types);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_types(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index types on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Replaces the whole types list with the value converted from slot 3, not just
            // individual entries.
            self.types = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_cds(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index cds on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Same pattern as get_fsIds and get_types, applied to the cds list.
            LuaManager.Push(L, self.cds);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_cds(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cds on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Assigning cds from Lua replaces the whole list, so entries added earlier through
            // AddCd are not kept unless the new value includes them.
            self.cds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_stageId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index stageId on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Scalar fields are pushed directly, so the script receives a number rather than a
            // reference to the object.
            LuaManager.Push(L, self.stageId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_stageId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index stageId on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // The assigned Lua number is truncated to int, so setting stageId to 12.9 stores 12.
            self.stageId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_territoryId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index territoryId on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Reads territoryId from the object in slot 1 and pushes it as one number.
            LuaManager.Push(L, self.territoryId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_territoryId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index territoryId on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // Same truncation as stageId: the value in slot 3 is cast to int before it is stored.
            self.territoryId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        get_updateTime(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            { 
                LuaDLL.luaL_error(L, "attempt to index updateTime on a nil value"); 
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // updateTime is pushed as the int the field holds, with no conversion.
            LuaManager.Push(L, self.updateTime);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int
        set_updateTime(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index updateTime on a nil value");
            }

            Client.InGameFSM.GuildWarSceneInfo self = (Client.InGameFSM.GuildWarSceneInfo)o;
            // The new updateTime comes from slot 3 and is truncated toward zero, so fractional
            // values assigned from Lua are dropped.
            self.updateTime = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

    }
}
