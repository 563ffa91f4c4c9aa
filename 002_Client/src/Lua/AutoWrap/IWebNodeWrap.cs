/*
 * Exposes IWebNode to Lua as one method, Kill, and four fields. Each field getter reads the node
 * from stack slot 1 and pushes isKilled, isDone, progress or size. Every field is registered with
 * a null setter, so scripts can read the node's state but have no setter to assign it.
 */
using System;
using LuaInterface;
using Lua;
using Unique.Web;

namespace Lua.AutoWrap
{
	public class IWebNodeWrap
	{
		public IWebNodeWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("", New),
				new LuaMethod("", GetClassType),
				new LuaMethod("", Kill),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("", get_isKilled, null),
				new LuaField("", get_isDone, null),
				new LuaField("", get_progress, null),
				new LuaField("", get_size, null),
			};
			LuaManager.RegisterLib(L, "", typeof(IWebNode), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(IWebNode));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Kill(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				IWebNode node = (IWebNode)LuaManager.GetNetObject(L, 1);
				// Kill pushes nothing, so the call returns zero results to Lua.
				node.Kill();
				return 0;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_isKilled(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			// A missing object raises a Lua error. luaL_error does not return normally, so the
			// cast below runs only on a real object.
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "");
			}
			IWebNode node = (IWebNode)obj;
			// The property is read at the moment of each access, so a script polling a field sees
			// the node's current value.
			LuaManager.Push(L, node.isKilled);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_isDone(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "");
			}
			IWebNode node = (IWebNode)obj;
			LuaManager.Push(L, node.isDone);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_progress(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "");
			}
			IWebNode node = (IWebNode)obj;
			LuaManager.Push(L, node.progress);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_size(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "");
			}
			IWebNode node = (IWebNode)obj;
			LuaManager.Push(L, node.size);
			return 1;
		}
	}
}
