/*
 * Lets Lua scripts build Client.GameFSM.EnterBattleEvent objects and read or replace their
 * battleParameter. Register passes FSMEvent rather than System.Object as the base type to
 * RegisterLib and pairs the one field with a getter and a setter callback. New copies three
 * numbers and an Int32 list off the stack into the constructor and pushes the new event; both
 * accessors take the event from slot 1.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class EnterBattleEventWrap
	{
		public EnterBattleEventWrap()
		{
		}
		
		public static void Register(IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]{
			new Lua.LuaMethod("New", new LuaCSFunction(EnterBattleEventWrap.New)),
			new Lua.LuaMethod("GetClassType", new LuaCSFunction(EnterBattleEventWrap.GetClassType))};
			
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
			new Lua.LuaField("battleParameter", new LuaCSFunction(EnterBattleEventWrap.get_battleParameter), new LuaCSFunction(EnterBattleEventWrap.set_battleParameter))
			};
			Lua.LuaManager.RegisterLib(L, "Client.GameFSM.EnterBattleEvent", typeof(Client.GameFSM.EnterBattleEvent), methods, fields, typeof(Client.GameFSM.FSMEvent));
		}
		

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Exactly four arguments with no self slot: three numbers cast to Int32, then a value
			// in slot 4 that GetList_Int32 turns into a List<Int32>.
			if (count == 4)
			{
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 1);
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 2);
				Int32 arg2 = (Int32)LuaManager.GetNumber(L, 3);
				System.Collections.Generic.List<System.Int32> arg3 = LuaManager.GetList_Int32(L, 4);
				Client.GameFSM.EnterBattleEvent obj = new Client.GameFSM.EnterBattleEvent(arg0,arg1,arg2,arg3);
				LuaManager.Push(L, obj);
				
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.EnterBattleEvent.New" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.GameFSM.EnterBattleEvent));
			return 1;
		}
		

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_battleParameter(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				// luaL_error raises a Lua error and does not return, so a nil object never reaches
				// the cast below.
				LuaDLL.luaL_error(L, "attempt to index battleParameter on a nil value");
			}
			
			Client.GameFSM.EnterBattleEvent op = (Client.GameFSM.EnterBattleEvent)obj;
			LuaManager.Push(L, op.battleParameter);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_battleParameter(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index battleParameter on a nil value");
			}
			
			Client.GameFSM.EnterBattleEvent op = (Client.GameFSM.EnterBattleEvent)obj;
			// The new value is read from slot 3, after the object in slot 1, and slot 2 is left
			// unread; a non-null object of another type makes this cast throw.
			op.battleParameter = (Client.GameFSM.EnterBattleParameter)LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
