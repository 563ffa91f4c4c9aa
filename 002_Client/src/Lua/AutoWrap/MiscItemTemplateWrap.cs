/*
 * Makes item templates usable from Lua as "Metadata.MiscItemTemplate", registered with
 * Metadata.ItemBaseTemplate as its parent type. Scripts can build one with a parameterless New,
 * get its Type and call tostring on it. The six fields are exposed through getters that share one
 * pattern: take the object at stack index 1, raise a Lua error for nil, cast it and push the
 * field's value.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class MiscItemTemplateWrap
	{
		public MiscItemTemplateWrap()
		{
		}
		public static void Register(System.IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__tostring", __tostring),
			};
			
			// All six fields have a null setter, so scripts can read them but cannot write them
			// through this binding.
			LuaField[] fields = new LuaField[]{
			new LuaField("sub_type", get_sub_type, null),
			new LuaField("autoUse", get_autoUse, null),
			new LuaField("use_type", get_use_type, null),
			new LuaField("param1", get_param1, null),
			new LuaField("param2", get_param2, null),
			new LuaField("param3", get_param3, null),
			};
			// Unlike the manager binding, this one names ItemBaseTemplate as the parent type
			// instead of typeof(object).
			LuaManager.RegisterLib(L, "Metadata.MiscItemTemplate", typeof(Metadata.MiscItemTemplate), regs, fields, typeof(Metadata.ItemBaseTemplate));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Only the parameterless constructor is bound. Any argument raises an error, for
			// example New(1) reports "...MiscItemTemplate.New1".
			if(count == 0)
			{
				Metadata.MiscItemTemplate obj = new Metadata.MiscItemTemplate();
				LuaManager.Push(L,obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to ctor method: Metadata.MiscItemTemplate.New"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Metadata.MiscItemTemplate));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// The argument is cast straight to MiscItemTemplate, so __tostring assumes the
				// value at index 1 is this template type.
				Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)LuaManager.GetNetObject(L, 1);
				string s = obj.ToString();
				LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "Metadata.MiscItemTemplate.__tostring"+": invalid arguments count:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_sub_type(System.IntPtr L)
		{
			// The remaining getters repeat this body and differ only in the field they push and
			// the field name in the nil error.
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index sub_type on a nil value");
			}
			Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)o;
			LuaManager.Push(L,obj.sub_type);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_autoUse(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index autoUse on a nil value");
			}
			Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)o;
			// The value is pushed through the untyped Push overload, which decides how it appears
			// on the Lua side.
			LuaManager.Push(L,obj.autoUse);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_use_type(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index use_type on a nil value");
			}
			Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)o;
			LuaManager.Push(L,obj.use_type);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_param1(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
			Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)o;
			LuaManager.Push(L,obj.param1);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_param2(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
			Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)o;
			LuaManager.Push(L,obj.param2);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_param3(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
			Metadata.MiscItemTemplate obj = (Metadata.MiscItemTemplate)o;
			LuaManager.Push(L,obj.param3);
			// The getter always reports one pushed value.
			return 1;
		}

	}

}
