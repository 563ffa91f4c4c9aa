/*
 * Exposes Metadata.ContractConfig to Lua as "Metadata.ContractConfig". Scripts can create an empty
 * instance with New, convert one to a string through __tostring, and read four fields. Each field
 * getter pushes the member from the instance in slot 1.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	public class ContractConfigWrap
	{
		public ContractConfigWrap()
		{
		}
		public static void Register(System.IntPtr L)
		{
			LuaMethod[] m_arrLuaFunc = new LuaMethod[]
			{
				new LuaMethod("New", 		New),
				new LuaMethod("GetClassType", 		GetClassType),
				new LuaMethod("__tostring", 	__tostring),
			};
			
			// All four fields have null setters, so Lua can read them but not set them through
			// this table.
			LuaField[] m_arrLuaField = new LuaField[]
			{
				new LuaField("title", get_title, null),
				new LuaField("content", get_content, null),
				new LuaField("ok", get_ok, null),
				new LuaField("cancel", get_cancel, null),
			};
			// Unlike the other two wrappers here, the base type passed is Metadata.Config, not
			// object.
			LuaManager.RegisterLib(L, "Metadata.ContractConfig", typeof(Metadata.ContractConfig), m_arrLuaFunc, m_arrLuaField, typeof(Metadata.Config));
		}





		/// <summary>
		/// Takes no arguments. Unlike ConstellationInfo.New, passing any argument makes the count
		/// nonzero and raises an error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Metadata.ContractConfig obj = new Metadata.ContractConfig();
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Metadata.ContractConfig));
			return 1;
		}

		
		/// <summary>
		/// __tostring is Lua's metamethod key for tostring(); this callback returns the object's
		/// ToString as one Lua string.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Metadata.ContractConfig _this = (Metadata.ContractConfig)LuaManager.GetNetObject(L, 1);
				string o = _this.ToString();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}

		
		/// <summary>
		/// If slot 1 is nil, luaL_error raises an error that names the title field; otherwise the
		/// value goes to LuaManager.Push. The other three getters follow the same steps.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_title(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index title on a nil value");
			}
			Metadata.ContractConfig _this = (Metadata.ContractConfig)o;
			LuaManager.Push(L, _this.title);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_content(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
			Metadata.ContractConfig _this = (Metadata.ContractConfig)o;
			LuaManager.Push(L, _this.content);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ok(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ok on a nil value");
			}
			Metadata.ContractConfig _this = (Metadata.ContractConfig)o;
			LuaManager.Push(L, _this.ok);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_cancel(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index cancel on a nil value");
			}
			Metadata.ContractConfig _this = (Metadata.ContractConfig)o;
			LuaManager.Push(L, _this.cancel);
			return 1;
		}
	}
}
