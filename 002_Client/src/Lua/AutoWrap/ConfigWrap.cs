/*
 * Exposes Metadata.Config to Lua scripts under the name Metadata.Config. Register builds a table
 * of static callbacks and hands it to LuaManager.RegisterLib with an empty field list. Each
 * callback reads its arguments from the Lua stack by position, with the Config instance as self in
 * slot 1, calls the matching .NET method, and returns how many results it pushed. Scripts cannot
 * create instances through this binding, because New always raises a Lua error.
 */
using System;
using Unique;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class ConfigWrap
	{
		public ConfigWrap()
		{

		}

		public static void Register(System.IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("EqualsTo", EqualsTo),
				new LuaMethod("GetMetadataType", GetMetadataType),
				new LuaMethod("Load", Load),
				new LuaMethod("Save", Save),
			};

			LuaField[] fields = new LuaField[]
			{
			};

			LuaManager.RegisterLib(L, "Metadata.Config", typeof(Metadata.Config), methods, fields, typeof(System.Object));
		}

		/// <summary>
		/// MonoPInvokeCallback marks the static method so native Lua can call it as a
		/// LuaCSFunction; every callback in this class carries it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// luaL_error raises a Lua error and does not return normally, so the return after it
			// is not reached.
			LuaDLL.luaL_error(L, "Metadata.Config class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Metadata.Config));
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int EqualsTo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Two stack values are expected: the Config in slot 1 and the IMetadata to compare in
			// slot 2. Any other count falls through to the error, whose message ends with the
			// count appended directly, e.g. EqualsTo3 for three values.
			if (count == 2)
			{
				Metadata.Config obj = (Metadata.Config)LuaManager.GetNetObject(L, 1);
				Metadata.IMetadata arg0 = (Metadata.IMetadata)LuaManager.GetNetObject(L, 2);
				bool o = obj.EqualsTo(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Config.EqualsTo" + count);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetMetadataType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Metadata.Config obj = (Metadata.Config)LuaManager.GetNetObject(L, 1);
				System.UInt16 o = obj.GetMetadataType();
				// The UInt16 is pushed as a Lua number, and every UInt16 value fits in it exactly.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Config.GetMetadataType" + count);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Load(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Metadata.Config obj = (Metadata.Config)LuaManager.GetNetObject(L, 1);
				Unique.IO.IOctetsReader arg0 = (Unique.IO.IOctetsReader)LuaManager.GetNetObject(L, 2);
				obj.Load(arg0);
				// Load and Save push nothing, so they report zero results to Lua.
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Config.Load" + count);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Save(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Metadata.Config obj = (Metadata.Config)LuaManager.GetNetObject(L, 1);
				Unique.IO.IOctetsWriter arg0 = (Unique.IO.IOctetsWriter)LuaManager.GetNetObject(L, 2);
				obj.Save(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Config.Save" + count);
			return 0;
		}

	}
}
