/*
 * Exposes Client.Chat.ChatMessageRoleInfo to Lua. Register pairs three callable functions (New,
 * GetClassType, Clone) and nine get/set accessor pairs with strings from AiVF0Wc6T, then passes
 * them with the type to Lua.LuaManager.RegisterLib under the table name
 * Client.Chat.ChatMessageRoleInfo. Lua scripts can reach those entries under that name only after
 * Register has run. Every callback receives the Lua state pointer, reads its arguments from the
 * Lua stack by slot number, and returns how many results it pushed back. The class keeps no state
 * of its own, so each call works only on the stack it is given.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// Client.Chat.ChatMessageRoleInfo
    /// </summary>
    public class ChatMessageRoleInfoWrap
    {
        /// <summary>
        /// 构造函数，什么都不做，仅提供给LuaInterface调用 
        /// </summary>
        public ChatMessageRoleInfoWrap()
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
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(222786), Clone),
                };
            //----------------------------------

            // 类属性
            //----------------------------------
            Lua.LuaField[] fields = new Lua.LuaField[] {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306878), get_rid, set_rid),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(148456), get_rolename, set_rolename),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(148060), get_roleGender, set_roleGender),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(148432), get_roleCarrer, set_roleCarrer),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(126848), get_level, set_level),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(148130), get_look, set_look),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306888), get_vipLevel, set_vipLevel),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306908), get_guildId, set_guildId),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306926), get_guildPost, set_guildPost),
            };
            //----------------------------------

            Lua.LuaManager.RegisterLib(L, "Client.Chat.ChatMessageRoleInfo", typeof(Client.Chat.ChatMessageRoleInfo), methods, fields, typeof(System.Object));
        }

        //-------------------------Methods--------------------------------
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // The argument count picks the constructor: no arguments gives an empty
            // ChatMessageRoleInfo, and one argument builds it from a LanraRel.Bean.ChatRoleInfo.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // With no arguments the parameterless constructor is used, as when Lua calls New()
                // with nothing in parentheses.
                Client.Chat.ChatMessageRoleInfo obj = new Client.Chat.ChatMessageRoleInfo();
                // Pushing the new instance and returning 1 tells Lua that exactly one result sits
                // on the stack.
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 1)
            {
                // Slot 1 must hold a LanraRel.Bean.ChatRoleInfo. Any other non-null object makes
                // this cast throw InvalidCastException.
                LanraRel.Bean.ChatRoleInfo arg0 = (LanraRel.Bean.ChatRoleInfo)Lua.LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageRoleInfo obj = new Client.Chat.ChatMessageRoleInfo(arg0);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            // Any other count, such as 2, raises a Lua error. The message is the string from
            // AiVF0Wc6T followed by the count, so passing two values gives that string with 2
            // appended.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306948) + count);
            return 0;
        }

        /// <summary>
        /// Ignores any arguments and pushes the System.Type of ChatMessageRoleInfo as its single
        /// result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.Chat.ChatMessageRoleInfo));
            return 1;
        }

        /// <summary>
        /// Expects exactly one argument, the instance to copy, as in obj:Clone(). What the copy
        /// contains is decided by ChatMessageRoleInfo.Clone, not here.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Clone(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // A non-null object in slot 1 of another type makes this cast throw
                // InvalidCastException.
                Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)Lua.LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageRoleInfo o = obj.Clone();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            // Calling Clone with no receiver gives a count of 0, which lands here with the string
            // from AiVF0Wc6T followed by 0.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307072) + count);
            return 0;
        }

        //------------------------Field Getter,Setter--------------------------------
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_rid(System.IntPtr L)
        {
            // Slot 1 holds the instance whose field is read. A missing instance is reported
            // through luaL_error with its own message string.
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307200));
            }
            // A non-null object of another type in slot 1 makes this cast throw
            // InvalidCastException.
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // One value is pushed, so the getter returns 1.
            Lua.LuaManager.Push(L, obj.rid);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_rid(System.IntPtr L)
        {
            // Slot 1 is the instance and slot 3 the new value, matching the object, key, value
            // order Lua uses for __newindex. Slot 2 is never read.
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307270));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // GetNumber's result is explicitly converted to Int64. If it comes back as a double,
            // the fraction is dropped: 12.9 stores 12. Nothing is pushed, so the setter returns 0.
            obj.rid = (System.Int64)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_rolename(System.IntPtr L)
        {
            // Each getter fetches the instance from slot 1 again on every call. Nothing is cached
            // between calls.
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307340));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // The string is pushed as held by the instance, including a null value if rolename was
            // never set.
            Lua.LuaManager.Push(L, obj.rolename);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_rolename(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307420));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // The value in slot 3 is stored exactly as GetString returns it, with no length or
            // content check in this setter.
            obj.rolename = Lua.LuaManager.GetString(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_roleGender(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307500));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // roleGender is pushed in the same way as the other numeric fields.
            Lua.LuaManager.Push(L, obj.roleGender);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_roleGender(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307584));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Converted to Int32 in the same way rid is converted to Int64. roleCarrer, level,
            // look, vipLevel and guildPost follow the same pattern.
            obj.roleGender = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_roleCarrer(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307668));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Same instance lookup and single push as the other getters, with this field's own
            // error string.
            Lua.LuaManager.Push(L, obj.roleCarrer);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_roleCarrer(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307752));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Truncation applies here as well: a Lua value of 3.0 stores 3.
            obj.roleCarrer = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_level(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307836));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Returns one result, the current level of the instance in slot 1.
            Lua.LuaManager.Push(L, obj.level);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_level(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307910));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Only this field changes. Other fields of the instance keep their values.
            obj.level = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_look(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(307984));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // The look value is pushed unchanged.
            Lua.LuaManager.Push(L, obj.look);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_look(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308056));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // The value in slot 3 overwrites look directly, with no range check in this setter.
            obj.look = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_vipLevel(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308128));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Returns one result, the current vipLevel.
            Lua.LuaManager.Push(L, obj.vipLevel);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_vipLevel(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308208));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Stored through the same Int32 conversion as level.
            obj.vipLevel = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_guildId(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308288));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // guildId is pushed in the same way as rid, the other Int64 field.
            Lua.LuaManager.Push(L, obj.guildId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_guildId(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308366));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Converted to Int64 like rid, so large identifiers keep the wider type on the C#
            // side.
            obj.guildId = (System.Int64)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_guildPost(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308444));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Returns one result, the current guildPost.
            Lua.LuaManager.Push(L, obj.guildPost);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_guildPost(System.IntPtr L)
        {
            object result = Lua.LuaManager.GetLuaObject(L, 1);
            if (result == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(308526));
            }
            Client.Chat.ChatMessageRoleInfo obj = (Client.Chat.ChatMessageRoleInfo)result;
            // Last of the nine setters. Like the others, it pushes nothing and returns 0.
            obj.guildPost = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
