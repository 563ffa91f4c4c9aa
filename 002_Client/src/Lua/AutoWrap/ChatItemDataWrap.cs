/*
 * Exposes Client.Chat.ChatItemData to Lua, registered with System.Object as its parent type. It
 * offers a two-argument constructor, the instance method GetRoleCarrer and the read-write fields
 * roleInfo and stockItem. New takes the stock item from stack slot 1 and the role info from slot
 * 2. The getters and setters find the instance in slot 1, and the setters read the assigned value
 * from slot 3.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;

    /// <summary>
    /// Lua binding for Client.Chat.ChatItemData
    /// </summary>
	public class ChatItemDataWrap
	{
		public ChatItemDataWrap() { }
		
        /// <summary>
        /// Lua Client.Chat
        /// </summary>
		public static void Register(System.IntPtr L)
		{
		    LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetRoleCarrer", GetRoleCarrer),
			};
		    LuaField[] fields =
		    {
		        new LuaField("roleInfo", get_roleInfo, set_roleInfo),
		        new LuaField("stockItem", get_stockItem, set_stockItem),
		    };

		    LuaManager.RegisterLib(L, "Client.Chat.ChatItemData", typeof(Client.Chat.ChatItemData), methods, fields, typeof(System.Object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
		    
			int count = LuaDLL.lua_gettop(L);
			
			// Exactly two arguments are required. New(item, role) gives count 2, while calls with
			// one or three arguments reach the error.
			if (count == 2)
			{
			    // Order matters: slot 1 must hold the StockItem and slot 2 the RoleInfo, matching
			    // the constructor's parameter order. Swapping them in Lua makes the casts throw
			    // InvalidCastException.
			    Client.Stock.StockItem itemData = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
			    LanraRel.Bean.RoleInfo roleInfo = (LanraRel.Bean.RoleInfo)LuaManager.GetNetObject(L, 2);
			    Client.Chat.ChatItemData obj = new Client.Chat.ChatItemData(itemData, roleInfo);
			    LuaManager.Push(L, obj);
				return 1;
			}
		    
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatItemData.New, count: " + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Chat.ChatItemData));
			return 1;
		}

		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetRoleCarrer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// The instance is the only argument, so it must be passed explicitly or through
			// colon-call syntax.
			if (count == 1)
			{
                Client.Chat.ChatItemData self = (Client.Chat.ChatItemData)LuaManager.GetNetObject(L, 1);
			    int ret = self.GetRoleCarrer();
			    // The int result is pushed with lua_pushnumber, so Lua receives it as an ordinary
			    // number.
			    LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}

		    LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatItemData.GetRoleCarrer, count: " + count);
			return 0;
		}
		
		// get set property
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_roleInfo(System.IntPtr L)
        {
            // The getters and setters each start by reading the instance from slot 1 and raising a
            // Lua error when it is nil.
            object o = LuaManager.GetLuaObject(L, 1);
			if (o == null) {
				LuaDLL.luaL_error(L, "attempt to index " + o + " on a nil value");
			}
			Client.Chat.ChatItemData obj = (Client.Chat.ChatItemData)o;


            LuaManager.Push(L, obj.roleInfo);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_roleInfo(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
			if (o == null) {
				LuaDLL.luaL_error(L, "attempt to index " + o + " on a nil value");
			}
			Client.Chat.ChatItemData obj = (Client.Chat.ChatItemData)o;

			// The assigned value is read from slot 3, and slot 2 is not read. The value is cast to
			// RoleInfo, so assigning an object of another type throws InvalidCastException. The
			// setter returns 0 because an assignment yields no results to Lua.
			obj.roleInfo = (LanraRel.Bean.RoleInfo)LuaManager.GetNetObject(L, 3);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_stockItem(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
			if (o == null) {
				LuaDLL.luaL_error(L, "attempt to index " + o + " on a nil value");
			}
			Client.Chat.ChatItemData obj = (Client.Chat.ChatItemData)o;


            LuaManager.Push(L, obj.stockItem);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_stockItem(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
			if (o == null) {
				LuaDLL.luaL_error(L, "attempt to index " + o + " on a nil value");
			}
			Client.Chat.ChatItemData obj = (Client.Chat.ChatItemData)o;

            // Same shape as set_roleInfo: slot 3 is cast to StockItem and stored on the instance,
            // and no results are pushed.
            obj.stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
