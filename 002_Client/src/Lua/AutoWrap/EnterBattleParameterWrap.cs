/*
 * Binds Client.GameFSM.EnterBattleParameter to Lua as a plain object with a no-argument New and
 * four read-write fields: stageID, levelDifficulty, battleLevel and affixes. Each field has a
 * getter that pushes its current value and a setter that writes the value in stack slot 3 back to
 * the object. Both kinds of accessor first fetch the object from slot 1 and raise a Lua error when
 * it is nil. Three fields are Int32 numbers, and affixes is an Int32 list converted by
 * GetList_Int32.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class EnterBattleParameterWrap
	{
		public EnterBattleParameterWrap()
		{
		}
		
		public static void Register(IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]{
			new Lua.LuaMethod("New", new LuaCSFunction(EnterBattleParameterWrap.New)),
			new Lua.LuaMethod("GetClassType", new LuaCSFunction(EnterBattleParameterWrap.GetClassType))};
			
			// Each entry gives a Lua-side field name together with its getter and setter; a field
			// added to EnterBattleParameter is reachable from Lua only after it gets an entry and
			// a pair of callbacks here.
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
			new Lua.LuaField("stageID", new LuaCSFunction(EnterBattleParameterWrap.get_stageID), new LuaCSFunction(EnterBattleParameterWrap.set_stageID)),
			new Lua.LuaField("levelDifficulty", new LuaCSFunction(EnterBattleParameterWrap.get_levelDifficulty), new LuaCSFunction(EnterBattleParameterWrap.set_levelDifficulty)),
			new Lua.LuaField("battleLevel", new LuaCSFunction(EnterBattleParameterWrap.get_battleLevel), new LuaCSFunction(EnterBattleParameterWrap.set_battleLevel)),
			new Lua.LuaField("affixes", new LuaCSFunction(EnterBattleParameterWrap.get_affixes), new LuaCSFunction(EnterBattleParameterWrap.set_affixes))
			};
			Lua.LuaManager.RegisterLib(L, "Client.GameFSM.EnterBattleParameter", typeof(Client.GameFSM.EnterBattleParameter), methods, fields, typeof(System.Object));
		}
		

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Only the zero-argument constructor is exposed, so Lua fills in the fields afterwards
			// through the setters below.
			if (count == 0)
			{
				Client.GameFSM.EnterBattleParameter obj = new Client.GameFSM.EnterBattleParameter();
				LuaManager.Push(L, obj);
				
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.EnterBattleParameter.New" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.GameFSM.EnterBattleParameter));
			return 1;
		}
		

		/// <summary>
		/// Slot 1 holds the object being indexed; the getter pushes one value and returns 1, so Lua
		/// receives the field's value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_stageID(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				// luaL_error does not return, so the cast below runs only with a non-nil object;
				// all eight accessors in this class use the same guard.
				LuaDLL.luaL_error(L, "attempt to index stageID on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			LuaManager.Push(L, op.stageID);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_stageID(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index stageID on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			// The Lua number is cast to Int32, so a value such as 3.7 is stored as 3; slot 2 is
			// not read.
			op.stageID = (Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_levelDifficulty(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index levelDifficulty on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			LuaManager.Push(L, op.levelDifficulty);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_levelDifficulty(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index levelDifficulty on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			// The same Int32 conversion is used as for stageID, and no range check is made, so any
			// integer is stored.
			op.levelDifficulty = (Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_battleLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index battleLevel on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			LuaManager.Push(L, op.battleLevel);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_battleLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index battleLevel on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			op.battleLevel = (Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_affixes(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index affixes on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			LuaManager.Push(L, op.affixes);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_affixes(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index affixes on a nil value");
			}
			
			Client.GameFSM.EnterBattleParameter op = (Client.GameFSM.EnterBattleParameter)obj;
			// Slot 3 must hold a value that GetList_Int32 can turn into a List<Int32>; the field
			// takes whatever it returns and drops its previous list.
			op.affixes = LuaManager.GetList_Int32(L, 3);
			return 0;
		}
	}
}
