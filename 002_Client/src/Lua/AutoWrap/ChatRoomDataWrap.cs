/*
 * Exposes Client.Chat.ChatRoomData to Lua under the table name Client.Chat.ChatRoomData. The
 * bridge offers three callable functions (New, GetClassType, Init) and get/set accessor pairs for
 * roomId, roomType, parms and mapItem. New offers only the parameterless constructor. Data
 * therefore reaches an instance afterwards, either from Init with a LanraRel.Bean.ChatRoom or
 * through the setters. Each callback reads its arguments by stack slot and returns the number of
 * values it pushed.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// Client.Chat.ChatRoomData
    /// </summary>
    public class ChatRoomDataWrap
    {
        /// <summary>
        /// 构造函数，什么都不做，仅提供给LuaInterface调用 
        /// </summary>
        public ChatRoomDataWrap()
        {
        }

        /// <summary>
        /// C#模拟Lua静态Table，放置类方法和属性
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // 类方法
            //----------------------------------
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(65608), Init),
                };
            //----------------------------------

            // 类属性
            //----------------------------------
            Lua.LuaField[] fields = new Lua.LuaField[] {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(13746), get_roomId, set_roomId),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(13726), get_roomType, set_roomType),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308608), get_parms, set_parms),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(13762), get_mapItem, set_mapItem),
            };
            //----------------------------------

            Lua.LuaManager.RegisterLib(L, "Client.Chat.ChatRoomData", typeof(Client.Chat.ChatRoomData), methods, fields, typeof(System.Object));
        }

        //-------------------------Methods--------------------------------
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Only the zero-argument form exists. Unlike ChatMessageRoleInfo, no constructor
            // taking an argument is bridged.
            if (count == 0)
            {
                Client.Chat.ChatRoomData obj = new Client.Chat.ChatRoomData();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            // Any argument at all, such as a count of 1, raises a Lua error built from the string
            // from AiVF0Wc6T followed by the count.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308622) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            // Pushes the System.Type of ChatRoomData as its single result.
            Lua.LuaManager.Push(L, typeof(Client.Chat.ChatRoomData));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Init(System.IntPtr L)
        {
            // Lua must pass two arguments: the room object in slot 1 and a LanraRel.Bean.ChatRoom in
            // slot 2, as obj:Init(room) does.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // A wrong object type in either slot makes the cast throw InvalidCastException.
                Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)Lua.LuaManager.GetNetObject(L, 1);
                LanraRel.Bean.ChatRoom arg0 = (LanraRel.Bean.ChatRoom)Lua.LuaManager.GetNetObject(L, 2);
                // Nothing is pushed back after Init, so Lua receives no results.
                obj.Init(arg0);
                return 0;
            }
            // Calling Init without the room argument gives a count of 1 and lands here.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308732) + count);
            return 0;
        }

        //------------------------Field Getter,Setter--------------------------------
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_roomId(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308844));
            }
            // A non-null object of another type in slot 1 makes this cast throw
            // InvalidCastException.
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            Lua.LuaManager.Push(L, obj.roomId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_roomId(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308920));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            // The number in slot 3 is explicitly converted to Int64. If it is a double, the
            // fraction is dropped: 7.5 stores 7.
            obj.roomId = (System.Int64)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_roomType(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308996));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            Lua.LuaManager.Push(L, obj.roomType);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_roomType(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309076));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            // Converted to Int32. Slot 2, the key, is not read.
            obj.roomType = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_parms(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309156));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            // The list object itself is pushed. How it appears in Lua is decided by
            // LuaManager.Push.
            Lua.LuaManager.Push(L, obj.parms);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_parms(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309230));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            // GetList_Int32 builds the value from slot 3, and the assignment replaces the whole
            // parms field rather than editing the existing list.
            obj.parms = Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_mapItem(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309304));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            // mapItem is pushed as a C# object.
            Lua.LuaManager.Push(L, obj.mapItem);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_mapItem(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309382));
            }
            Client.Chat.ChatRoomData obj = (Client.Chat.ChatRoomData)result;
            // Slot 3 must hold a MapItemFromCS. Any other non-null object makes this cast throw
            // InvalidCastException.
            obj.mapItem = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
