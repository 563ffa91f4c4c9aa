/*
 * Exposes Client.Chat.EmotionInput to Lua: Register gives LuaManager.RegisterLib five callbacks
 * under the type's full name, with no fields. Each callback uses lua_gettop to check how many
 * arguments are on the Lua stack, reads them by position, calls the matching C# member and returns
 * how many values it pushed back. Instance methods expect the object itself in slot 1, which is
 * where a colon call from Lua puts it.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class EmotionInputWrap
	{
		public EmotionInputWrap()
		{
		}
		
		public static void Register(IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]{
			new Lua.LuaMethod("New", new LuaCSFunction(EmotionInputWrap.New)),
			new Lua.LuaMethod("GetClassType", new LuaCSFunction(EmotionInputWrap.GetClassType)),
			new Lua.LuaMethod("Clear", new LuaCSFunction(EmotionInputWrap.Clear)),
			new Lua.LuaMethod("Init", new LuaCSFunction(EmotionInputWrap.Init)),
			new Lua.LuaMethod("Tick", new LuaCSFunction(EmotionInputWrap.Tick))};
			
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
			};
			Lua.LuaManager.RegisterLib(L, "Client.Chat.EmotionInput", typeof(Client.Chat.EmotionInput), methods, fields, typeof(System.Object));
		}
		

		/// <summary>
		/// The attribute lets native Lua call this static method through a function pointer under
		/// ahead-of-time compilation; every callback below carries it for the same reason.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				Client.Chat.EmotionInput obj = new Client.Chat.EmotionInput();
				LuaManager.Push(L, obj);
				
				return 1;
			}
			else
			{
				// Only a call with no arguments is accepted; the count is appended straight onto
				// the message, so a call with two arguments reports "...EmotionInput.New2".
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.EmotionInput.New" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Chat.EmotionInput));
			return 1;
		}
		

		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Clear(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.EmotionInput obj = (Client.Chat.EmotionInput)LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.EmotionInput.Clear" + count);
				return 0;
			}
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Init(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 3)
			{
				Client.Chat.EmotionInput obj = (Client.Chat.EmotionInput)LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				// Slot 1 holds the instance, so a count of three means a colon call carrying a
				// Transform and a number; the number is cast to Int32 before Init is called.
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
				obj.Init(arg0,arg1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.EmotionInput.Init" + count);
				return 0;
			}
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Tick(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.Chat.EmotionInput obj = (Client.Chat.EmotionInput)LuaManager.GetNetObject(L, 1);
				Single arg0 = (Single)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.EmotionInput.Tick" + count);
				return 0;
			}
		}
	}
}
