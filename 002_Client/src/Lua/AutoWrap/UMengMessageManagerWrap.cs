/*
 * Exposes the Client.UMengMessageManager notification API to Lua. Register builds seven callback
 * entries and one field entry and hands them to LuaManager.RegisterLib under the type's full name.
 * Lua then calls each callback with its arguments on the Lua stack. Every instance callback first
 * checks the exact stack depth, takes the manager from slot 1 and the remaining arguments from the
 * following slots, and forwards the call. The returned int is the number of values pushed back to
 * Lua. A wrong argument count raises a Lua error whose message ends with the count actually
 * received.
 */
using System;
using Lua;
using Client;

namespace Lua.AutoWrap
{
	public class UMengMessageManagerWrap
	{
		public UMengMessageManagerWrap()
		{
		}

		/// <summary>
		/// Must run against a live Lua state before scripts use the type. Entry names come from the
		/// string table and are paired with callbacks in array order, so adding a method means
		/// enlarging the array size too.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[7]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157220), new LuaInterface.LuaCSFunction(New)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(912828), new LuaInterface.LuaCSFunction(AddNotification)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(912862), new LuaInterface.LuaCSFunction(AddNotificationString)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(912908), new LuaInterface.LuaCSFunction(ClearNotifications)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(912948), new LuaInterface.LuaCSFunction(RegisterNotifications)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(72494), new LuaInterface.LuaCSFunction(SetNotificaitonOnForeground))
			};
			// The Instance field gets a getter and a null setter, so Lua can read the shared
			// instance but no write callback is registered.
			Lua.LuaField[] fields = new Lua.LuaField[1]
			{
				new Lua.LuaField(StringDecryptor.Strings.Get(184008), new LuaInterface.LuaCSFunction(get_Instance), null)
			};
			Lua.LuaManager.RegisterLib(L, "Client.UMengMessageManager", typeof(global::Client.UMengMessageManager), methods, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			global::Client.UMengMessageManager obj;
			// lua_gettop returns how many values are on the stack, which is the number of
			// arguments Lua passed. The constructor accepts only zero.
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 0)
			{
				obj = new global::Client.UMengMessageManager();
				Lua.LuaManager.Push(L, obj);

				// Returning 1 tells Lua that one result, the new object, is on the stack.
				return 1;
			}
			else
			{
				// The received count is appended to the message, so a call with two arguments ends
				// its error text with 2.
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(912994) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(global::Client.UMengMessageManager));

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int AddNotification(System.IntPtr L)
		{
			global::Client.UMengMessageManager obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			string message;
			string title;
			int time;

			// Slot 1 holds the manager itself, so four slots means message, title and time.
			if (num == 4)
			{
				obj = (global::Client.UMengMessageManager)Lua.LuaManager.GetNetObject(L, 1);
				message = Lua.LuaManager.GetString(L, 2);
				title = Lua.LuaManager.GetString(L, 3);
				// Lua numbers arrive as doubles, and the cast truncates toward zero: 90.9 becomes
				// 90 and -1.5 becomes -1.
				time = (int)Lua.LuaManager.GetNumber(L, 4);
				obj.AddNotification(message, title, time);

				// Nothing is pushed, so the Lua call returns no values.
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(913118) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int AddNotificationString(System.IntPtr L)
		{
			global::Client.UMengMessageManager obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			string json;

			// Two slots: the manager, plus one string passed unchanged to AddNotificationString.
			if (num == 2)
			{
				obj = (global::Client.UMengMessageManager)Lua.LuaManager.GetNetObject(L, 1);
				json = Lua.LuaManager.GetString(L, 2);
				obj.AddNotificationString(json);

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(913266) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ClearNotifications(System.IntPtr L)
		{
			global::Client.UMengMessageManager obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			// ClearNotifications and RegisterNotifications take no arguments, so only the object
			// in slot 1 is allowed.
			if (num == 1)
			{
				obj = (global::Client.UMengMessageManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.ClearNotifications();

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(913426) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int RegisterNotifications(System.IntPtr L)
		{
			global::Client.UMengMessageManager obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 1)
			{
				obj = (global::Client.UMengMessageManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.RegisterNotifications();

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(913580) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetNotificaitonOnForeground(System.IntPtr L)
		{
			global::Client.UMengMessageManager obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			bool val;

			if (num == 2)
			{
				obj = (global::Client.UMengMessageManager)Lua.LuaManager.GetNetObject(L, 1);
				val = Lua.LuaManager.GetBoolean(L, 2);
				obj.SetNotificaitonOnForeground(val);

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(913740) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Instance(System.IntPtr L)
		{
			// The static Instance property is read on every access from Lua; the wrapper keeps no
			// copy of it.
			Lua.LuaManager.Push(L, global::Client.UMengMessageManager.Instance);

			return 1;
		}
	}
}
