/*
 * Registers six named integer constants for Client.Chat.ChatSysMsgType with Lua as a static table
 * of that name. No methods or field accessors are involved.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// Client.Chat.ChatSysMsgType
    /// </summary>
    public class ChatSysMsgTypeWrap
    {
        /// <summary>
        /// 构造函数，什么都不做，仅提供给LuaInterface调用 
        /// </summary>
        public ChatSysMsgTypeWrap()
        {
        }

        /// <summary>
        /// C#模拟Lua静态Table，放置枚举值
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // The values 1, 111, 1014, 1015, 1016 and 3000 are not consecutive, so Lua must use
            // these exact names or numbers. The declared size 6 must equal the number of
            // initializers, or the code does not compile.
            Lua.LuaEnum[] enums = new Lua.LuaEnum[6] {
                            new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309460), 1),
                            new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309490), 111),
                            new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309508), 1014),
                            new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309552), 1015),
                            new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309598), 1016),
                            new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(309636), 3000),
                        };
            // This overload receives only the name and the constant array.
            Lua.LuaManager.RegisterLib(L, "Client.Chat.ChatSysMsgType", enums);
        }
    }
}
