/*
 * Exposes Metadata.Template to Lua under the same name, registering six methods and a single
 * read-only field, id. New always raises an error, so Lua cannot create instances and must be
 * handed an existing Template object. EqualsTo, GetMetadataType, Load and Save each expect that
 * object in stack slot 1, check the total argument count, and forward to the matching C# method.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class TemplateWrap
	{
		public TemplateWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] m = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("EqualsTo", EqualsTo),
				new LuaMethod("GetMetadataType", GetMetadataType),
				new LuaMethod("Load", Load),
				new LuaMethod("Save", Save)
			};
			LuaField[] f = new LuaField[]
			{
				new LuaField("id", get_id, null)
			};

			LuaManager.RegisterLib(L, "Metadata.Template", typeof(Metadata.Template), m, f, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "Metadata.Template class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Metadata.Template));
			return 1;
		}

		/// <summary>
		/// Expects the object plus one other IMetadata, so the count is 2; the bool result is
		/// pushed with lua_pushboolean as the single return value.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int EqualsTo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Metadata.Template obj = (Metadata.Template)LuaManager.GetNetObject(L, 1);
				Metadata.IMetadata arg0 = (Metadata.IMetadata)LuaManager.GetNetObject(L, 2);
				bool o = obj.EqualsTo(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Template.EqualsTo" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetMetadataType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Metadata.Template obj = (Metadata.Template)LuaManager.GetNetObject(L, 1);
				// The ushort result ranges from 0 to 65535 and fits exactly in a Lua number.
				ushort o = obj.GetMetadataType();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Template.GetMetadataType" + count);
			return 0;
		}

		/// <summary>
		/// Load and Save push nothing and return 0; with a count other than 2, such as obj:Load()
		/// without a reader, the error message ends in "Load1".
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Load(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Metadata.Template obj = (Metadata.Template)LuaManager.GetNetObject(L, 1);
				Unique.IO.IOctetsReader arg0 = (Unique.IO.IOctetsReader)LuaManager.GetNetObject(L, 2);
				obj.Load(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Template.Load" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Save(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Metadata.Template obj = (Metadata.Template)LuaManager.GetNetObject(L, 1);
				Unique.IO.IOctetsWriter arg0 = (Unique.IO.IOctetsWriter)LuaManager.GetNetObject(L, 2);
				obj.Save(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Template.Save" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_id(IntPtr L)
		{
			// Same null check as the other getters, and there is no setter to guard.
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
			Metadata.Template obj = (Metadata.Template)o;
			LuaManager.Push(L, obj.id);
			return 1;
		}
	}
}
