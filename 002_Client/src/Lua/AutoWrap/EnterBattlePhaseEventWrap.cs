/*
 * Exposes Client.GameFSM.EnterBattlePhaseEvent to Lua with the same layout as the EnterBattleEvent
 * binding: New, GetClassType and a read-write battleParameter field, registered with FSMEvent as
 * the base type. Here New takes three numbers and no list.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class EnterBattlePhaseEventWrap
	{
		public EnterBattlePhaseEventWrap()
		{
		}
		
		public static void Register(IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]{
			new Lua.LuaMethod("New", new LuaCSFunction(EnterBattlePhaseEventWrap.New)),
			new Lua.LuaMethod("GetClassType", new LuaCSFunction(EnterBattlePhaseEventWrap.GetClassType))};
			
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
			new Lua.LuaField("battleParameter", new LuaCSFunction(EnterBattlePhaseEventWrap.get_battleParameter), new LuaCSFunction(EnterBattlePhaseEventWrap.set_battleParameter))
			};
			Lua.LuaManager.RegisterLib(L, "Client.GameFSM.EnterBattlePhaseEvent", typeof(Client.GameFSM.EnterBattlePhaseEvent), methods, fields, typeof(Client.GameFSM.FSMEvent));
		}
		

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Exactly three arguments are accepted, each cast to Int32 and passed in order; a
			// fourth argument, such as a list, makes the call fail with
			// "...EnterBattlePhaseEvent.New4".
			if (count == 3)
			{
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 1);
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 2);
				Int32 arg2 = (Int32)LuaManager.GetNumber(L, 3);
				Client.GameFSM.EnterBattlePhaseEvent obj = new Client.GameFSM.EnterBattlePhaseEvent(arg0,arg1,arg2);
				LuaManager.Push(L, obj);
				
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.EnterBattlePhaseEvent.New" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// This pushes the Type object itself rather than an instance, which lets Lua hold the
			// C# type.
			LuaManager.Push(L, typeof(Client.GameFSM.EnterBattlePhaseEvent));
			return 1;
		}
		

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_battleParameter(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index battleParameter on a nil value");
			}
			
			Client.GameFSM.EnterBattlePhaseEvent op = (Client.GameFSM.EnterBattlePhaseEvent)obj;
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
			
			Client.GameFSM.EnterBattlePhaseEvent op = (Client.GameFSM.EnterBattlePhaseEvent)obj;
			// Slot 3 holds the value to assign; if GetNetObject yields null, the cast still
			// succeeds and the field is cleared.
			op.battleParameter = (Client.GameFSM.EnterBattleParameter)LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
