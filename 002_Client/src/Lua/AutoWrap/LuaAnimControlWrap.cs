/*
 * Exposes Client.Animation.LuaAnimControl to Lua. Register builds a table of callable methods and
 * a one-entry field table, then passes both to LuaManager.RegisterLib under the dotted class name.
 * Each callback reads its arguments from the Lua stack, with the instance at slot 1 for instance
 * calls. It forwards the converted values to the C# object and returns how many results it pushed.
 */
namespace Lua.AutoWrap
{
	using System;
    using LuaInterface;
    using Lua;

    
	public class LuaAnimControlWrap
	{
		public LuaAnimControlWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New), 
				new LuaMethod("GetClassType", GetClassType), 
				new LuaMethod("DoStatistic", DoStatistic), 
				new LuaMethod("Play", Play)
			};
			LuaField[] fields = new LuaField[1];
			// Finished is given a getter and a null setter, so Lua can read it but no assignment
			// path is registered.
			fields[0] = new LuaField("Finished", get_Finished, null);
			LuaManager.RegisterLib(L, "Client.Animation.LuaAnimControl", typeof(Client.Animation.LuaAnimControl), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments. For any other count it reports an error, and the count is
			// appended straight onto the message, so one argument yields "...LuaAnimControl.New1".
			if (count == 0)
			{
				Client.Animation.LuaAnimControl obj = new Client.Animation.LuaAnimControl();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Animation.LuaAnimControl.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Animation.LuaAnimControl));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DoStatistic(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Animation.LuaAnimControl obj = (Client.Animation.LuaAnimControl)LuaManager.GetNetObject(L, 1);
				// The cast to int drops any fraction of the Lua number, so 2.7 arrives as 2.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.DoStatistic(arg0);	
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Animation.LuaAnimControl.DoStatistic" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Play(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The stack count picks the overload. Two values (instance plus id) call Play(int),
			// and four call Play(int, Vector3, Vector3). Three or any other count reports an
			// error.
			if (count == 2)
			{
				Client.Animation.LuaAnimControl obj = (Client.Animation.LuaAnimControl)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.Play(arg0);	
				return 0;
			}
			else if (count == 4)
			{
				Client.Animation.LuaAnimControl obj = (Client.Animation.LuaAnimControl)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaManager.GetVector3(L, 3);
				UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 4);
				obj.Play(arg0, arg1, arg2);	
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Animation.LuaAnimControl.Play" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_Finished(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Finished on a nil value");
			}

			Client.Animation.LuaAnimControl self = (Client.Animation.LuaAnimControl)obj;
			LuaManager.Push(L, self.Finished);
			return 1;
		}
	}
}
