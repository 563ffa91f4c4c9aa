/*
 * Exposes Client.LuaPetSpellInfo to Lua with a no-argument constructor, a class-type query, and
 * six read/write fields: id, quality, level, number, isNewGet and star. Register binds each field
 * name to a getter and setter pair of static callbacks, and every callback takes the target object
 * from stack slot 1. Getters push the current value and return 1. Setters read the new value from
 * slot 3, write it into the object and return 0. Five fields are converted from Lua numbers to
 * int, and isNewGet is converted as a boolean.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	public class LuaPetSpellInfoWrap
	{
		public LuaPetSpellInfoWrap()
		{
		}
		/// <summary>
		/// Unlike the list wrappers, this one fills the field table, so scripts read and assign
		/// these six members by name instead of calling methods.
		/// </summary>
		public static void Register (IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			
			LuaField[] fields = new LuaField[]{
				new LuaField("id", get_id, set_id),
				new LuaField("quality", get_quality, set_quality),
				new LuaField("level", get_level, set_level),
				new LuaField("number", get_number, set_number),
				new LuaField("isNewGet", get_isNewGet, set_isNewGet),
				new LuaField("star", get_star, set_star),
			};
			
			LuaManager.RegisterLib(L, "Client.LuaPetSpellInfo", typeof(Client.LuaPetSpellInfo), regs, fields, typeof(object));
		}
		
		/// <summary>
		/// Accepts only zero arguments; with any other count it raises a Lua error ending in that
		/// count. A new object starts with whatever defaults the C# constructor gives.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{	
				Client.LuaPetSpellInfo obj = new Client.LuaPetSpellInfo();
				LuaManager.Push(L, obj);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetSpellInfo.New" + count);
			return 0;
		}
		
		/// <summary>
		/// Pushes the System.Type of the wrapped class itself rather than of an instance, and
		/// ignores any arguments.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.LuaPetSpellInfo));
			return 1;
		}
		
		/// <summary>
		/// Getters fetch slot 1 through GetLuaObject and do not check the argument count. A null
		/// result makes luaL_error raise a Lua error with a fixed message.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_id(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo o = (Client.LuaPetSpellInfo)arg0;
			LuaManager.Push(L, o.id);
			return 1;
		}
		
		/// <summary>
		/// Setters take the object from slot 1 and the new value from slot 3, and leave slot 2
		/// unread.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_id(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo obj = (Client.LuaPetSpellInfo)arg0;
			// The Lua number is cast to int, which truncates toward zero, so assigning 3.7 stores
			// 3 and -1.2 stores -1.
			obj.id = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_quality(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo o = (Client.LuaPetSpellInfo)arg0;
			LuaManager.Push(L, o.quality);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_quality(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo obj = (Client.LuaPetSpellInfo)arg0;
			// Same int conversion as id, so a quality of 2.5 is stored as 2.
			obj.quality = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_level(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo o = (Client.LuaPetSpellInfo)arg0;
			LuaManager.Push(L, o.level);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_level(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo obj = (Client.LuaPetSpellInfo)arg0;
			// The level is truncated the same way, so 10.9 is stored as 10.
			obj.level = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_number(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo o = (Client.LuaPetSpellInfo)arg0;
			LuaManager.Push(L, o.number);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_number(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo obj = (Client.LuaPetSpellInfo)arg0;
			obj.number = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_isNewGet(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo o = (Client.LuaPetSpellInfo)arg0;
			// The bool is pushed through LuaManager.Push, so the script receives the converted
			// boolean value.
			LuaManager.Push(L, o.isNewGet);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_isNewGet(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo obj = (Client.LuaPetSpellInfo)arg0;
			// This is the only setter that reads slot 3 with GetBoolean instead of GetNumber.
			obj.isNewGet = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_star(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo o = (Client.LuaPetSpellInfo)arg0;
			LuaManager.Push(L, o.star);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_star(IntPtr L)
		{
			object arg0=LuaManager.GetLuaObject(L, 1);
			
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "Client.LuaPetSpellInfo does not implement interface Client.LuaPetSpellInfo");
			}
			
			Client.LuaPetSpellInfo obj = (Client.LuaPetSpellInfo)arg0;
			// The int cast truncates here as for the other numeric fields, so 4.5 is stored as 4.
			obj.star = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
	}
	
}
