/*
 * Exposes two static string helpers of Client.Chat.ChatManagerTools to Lua. Each takes one
 * ChatMessageData from stack slot 1 and pushes the returned string. No fields are registered, and
 * New raises an error on every call, so this binding gives Lua no way to construct an instance.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;

    /// <summary>
    /// Lua binding for Client.Chat.ChatManagerTools
    /// </summary>
	public class ChatManagerToolsWrap
	{
		public ChatManagerToolsWrap() { }
		
        /// <summary>
        /// Lua Client
        /// </summary>
		public static void Register(System.IntPtr L)
		{
		    LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetGambGetItemEquipName", GetGambGetItemEquipName),
				new LuaMethod("GetGambGetItemRoleName", GetGambGetItemRoleName),
			};
		    // The field table is empty, so no fields of the type are exposed through this binding.
		    LuaField[] fields =
		    {
		    };

		    LuaManager.RegisterLib(L, "Client.Chat.ChatManagerTools", typeof(Client.Chat.ChatManagerTools), methods, fields, typeof(System.Object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// This raises a Lua error whatever arguments are passed.
			LuaDLL.luaL_error(L, "Client.Chat.ChatManagerTools class does not have a constructor function");
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Chat.ChatManagerTools));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetGambGetItemEquipName(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Exactly one argument is accepted. It is cast directly to ChatMessageData, so another
			// object type there throws InvalidCastException.
			if (count == 1)
			{
			    Client.Chat.ChatMessageData chatMsg = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 1);
			    string s = Client.Chat.ChatManagerTools.GetGambGetItemEquipName(chatMsg);
			    // The helper's string is pushed as the single result.
			    LuaDLL.lua_pushstring(L, s);
                return 1;
			}
		    
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManagerTools.GetGambGetItemEquipName" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetGambGetItemRoleName(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
                // This mirrors GetGambGetItemEquipName, with the same single-argument check and
                // cast, but forwards to GetGambGetItemRoleName.
                Client.Chat.ChatMessageData chatMsg = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 1);
			    string s = Client.Chat.ChatManagerTools.GetGambGetItemRoleName(chatMsg);

			    LuaDLL.lua_pushstring(L, s);
                return 1;
			}
		    
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManagerTools.GetGambGetItemRoleName" + count);
			return 0;
		}
    }
}
