/*
 * Lets Lua create and fill Client.BattleFSM.ExpeditionMemberAttrContainer objects: Register binds
 * New, GetClassType, Add and a container field that can be read and written. Add forwards three
 * numbers to the C# object. The container getter pushes the list of Item entries, and the setter
 * replaces it with a list taken from the stack. Add and both accessors expect the container itself
 * in stack slot 1.
 */
using System;
using Lua;
using Client.BattleFSM;

namespace Lua.AutoWrap
{
	public class ExpeditionMemberAttrContainerWrap
	{
		public ExpeditionMemberAttrContainerWrap() { }

		public static void Register(IntPtr L)
		{
		    LuaMethod[] memberArray = new LuaMethod[] { 
				new LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
		        new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
				new LuaMethod("Add", new LuaInterface.LuaCSFunction(Add))		};

		    LuaField[] fieldArray = new LuaField[]
		    { 
				new LuaField("container", new LuaInterface.LuaCSFunction(get_container), new LuaInterface.LuaCSFunction(set_container))		};
		    LuaManager.RegisterLib(L, "Client.BattleFSM.ExpeditionMemberAttrContainer", typeof(ExpeditionMemberAttrContainer), memberArray, fieldArray, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ExpeditionMemberAttrContainer obj = new ExpeditionMemberAttrContainer();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.ExpeditionMemberAttrContainer.New, count:" + count);
				return 0;
			}
		}

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(ExpeditionMemberAttrContainer));
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int Add(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Four values means the container plus three arguments. The first is cast to Int64 and
			// the other two to Int32. Add pushes nothing back to Lua, hence the result count of 0.
			if (count == 4)
			{
				ExpeditionMemberAttrContainer obj = (ExpeditionMemberAttrContainer)LuaManager.GetNetObject(L, 1);
				System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 4);
				obj.Add(arg0,arg1,arg2);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.ExpeditionMemberAttrContainer.Add, count:" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_container(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put get 'container' fail. can not get the object");
		}

		ExpeditionMemberAttrContainer obj = (ExpeditionMemberAttrContainer)o;
		// Uses the generic Push overload, with Item as the element type of the List.
		LuaManager.Push<ExpeditionMemberAttrContainer.Item>(L, obj.container);
		return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_container(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put set 'container' fail. can not get the object");
		}
		ExpeditionMemberAttrContainer obj = (ExpeditionMemberAttrContainer)o;
		// The new list is read from slot 3, not slot 2, and must be a List of Item; a null leaves
		// container null, and any other .NET object makes the cast throw InvalidCastException.
		obj.container = (System.Collections.Generic.List<global::Client.BattleFSM.ExpeditionMemberAttrContainer.Item>)LuaManager.GetNetObject(L, 3);
		return 0;
		}

	}
}
