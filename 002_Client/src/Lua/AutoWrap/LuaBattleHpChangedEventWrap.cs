/*
 * Exposes Client.BattleFSM.LuaBattleHpChangedEvent to Lua. Lua cannot construct it through New;
 * instances come from the static Create, which takes four numbers. An instance can then be passed
 * to Dispose, DisposeEx or OnPreRecycle. Four numeric fields (damage, casterID, receiverID and
 * hpProgress) are readable and writable. Getters push from the instance at slot 1, and setters
 * take the new value from slot 3.
 */
namespace Lua.AutoWrap
{
	using System;
    using LuaInterface;
    using Lua;

    
	public class LuaBattleHpChangedEventWrap
	{
		public LuaBattleHpChangedEventWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New), 
				new LuaMethod("GetClassType", GetClassType), 
				new LuaMethod("Create", Create), 
				new LuaMethod("Dispose", Dispose), 
				new LuaMethod("DisposeEx", DisposeEx), 
				new LuaMethod("OnPreRecycle", OnPreRecycle)
			};
			// damage and hpProgress are read and written as float, while the two IDs are int, and
			// each setter below casts to match.
			LuaField[] fields = new LuaField[4];
			fields[0] = new LuaField("damage", get_damage, set_damage);
			fields[1] = new LuaField("casterID", get_casterID, set_casterID);
			fields[2] = new LuaField("receiverID", get_receiverID, set_receiverID);
			fields[3] = new LuaField("hpProgress", get_hpProgress, set_hpProgress);
			// Passes Client.BattleFSM.BattleFSMEvent as the last RegisterLib argument, where the
			// other wrappers pass typeof(object).
			LuaManager.RegisterLib(L, "Client.BattleFSM.LuaBattleHpChangedEvent", typeof(Client.BattleFSM.LuaBattleHpChangedEvent), methods, fields, typeof(Client.BattleFSM.BattleFSMEvent));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			//invalid constructor
			LuaDLL.luaL_error(L, "Client.BattleFSM.LuaBattleHpChangedEvent.New can only be called by lua");
			// Every call to New reaches this error path whatever arguments are given, and it
			// returns no results.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.BattleFSM.LuaBattleHpChangedEvent));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Create(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Create is static, so there is no instance at slot 1, and slots 1 to 4 map in order
			// to Create(float, int, int, float). For example, Create(12.5, 3.9, 7, 0.4) converts
			// to 12.5f, 3, 7 and 0.4f, since the int casts drop fractions.
			if (count == 4)
			{
				float arg0 = (float)LuaManager.GetNumber(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				int arg2 = (int)LuaManager.GetNumber(L, 3);
				float arg3 = (float)LuaManager.GetNumber(L, 4);
				Client.BattleFSM.LuaBattleHpChangedEvent o = Client.BattleFSM.LuaBattleHpChangedEvent.Create(arg0, arg1, arg2, arg3);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaBattleHpChangedEvent.Create" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Dispose(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one stack value, the event instance, is accepted; extra arguments produce an
			// error rather than being ignored.
			if (count == 1)
			{
				Client.BattleFSM.LuaBattleHpChangedEvent obj = (Client.BattleFSM.LuaBattleHpChangedEvent)LuaManager.GetNetObject(L, 1);
				obj.Dispose();	
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaBattleHpChangedEvent.Dispose" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DisposeEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Accepts any IDisposable at slot 1, not only this event type, because it calls
				// the static Unique.ExtendedIDisposable.DisposeEx rather than an instance member.
				// A non-null value that is not IDisposable throws InvalidCastException at the
				// cast.
				System.IDisposable arg0 = (System.IDisposable)LuaManager.GetNetObject(L, 1);
				Unique.ExtendedIDisposable.DisposeEx(arg0);	
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaBattleHpChangedEvent.DisposeEx" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int OnPreRecycle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Same one-argument rule as Dispose: only the instance at slot 1, with no further
				// parameters forwarded.
				Client.BattleFSM.LuaBattleHpChangedEvent obj = (Client.BattleFSM.LuaBattleHpChangedEvent)LuaManager.GetNetObject(L, 1);
				obj.OnPreRecycle();	
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaBattleHpChangedEvent.OnPreRecycle" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_damage(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			LuaManager.Push(L, self.damage);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_damage(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			// The cast to float narrows the Lua number, so the stored damage keeps only single
			// precision.
			self.damage = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_casterID(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index casterID on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			LuaManager.Push(L, self.casterID);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_casterID(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index casterID on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			// The cast to int truncates toward zero, so -2.9 assigned from Lua is stored as -2.
			self.casterID = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_receiverID(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index receiverID on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			LuaManager.Push(L, self.receiverID);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_receiverID(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index receiverID on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			self.receiverID = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_hpProgress(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hpProgress on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			LuaManager.Push(L, self.hpProgress);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_hpProgress(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hpProgress on a nil value");
			}

			Client.BattleFSM.LuaBattleHpChangedEvent self = (Client.BattleFSM.LuaBattleHpChangedEvent)obj;
			// This setter does no range check; whatever number Lua assigns is stored after the
			// float cast.
			self.hpProgress = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
