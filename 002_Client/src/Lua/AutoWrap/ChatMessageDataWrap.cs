/*
 * Exposes Client.Chat.ChatMessageData to Lua. Register pairs three static callbacks and fourteen
 * getter/setter pairs with names and passes them to LuaManager.RegisterLib under the name
 * "Client.Chat.ChatMessageData". Each callback receives the raw Lua state, reads its arguments by
 * stack slot, and returns how many values it pushed. Getters take the wrapped object from slot 1
 * and push one field; setters take the object from slot 1 and the new value from slot 3, then
 * convert it to the field's C# type. The callbacks are private, so Lua reaches them only through
 * the delegates handed over in Register.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// Stateless holder for the binding callbacks; every member that does work is static and takes
    /// the Lua state pointer explicitly.
    /// </summary>
    public class ChatMessageDataWrap
    {
        /// <summary>
        /// Has no fields to set up, so construction does nothing; the callbacks are used without an
        /// instance.
        /// </summary>
        public ChatMessageDataWrap()
        {
        }

        /// <summary>
        /// Builds the method and field tables and registers them in one call; each entry's name
        /// comes from AiVF0Wc6T with its numeric argument, and the delegate beside it is the
        /// callback Lua will invoke.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Three callable entries: construction, type lookup and copying; their order here has
            // no effect on which delegate handles which name, since each name is paired with its
            // delegate.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]
                {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(222786), Clone)
                };
            // Fourteen properties, each backed by a getter that pushes one value and a setter that
            // pushes none; adding a field of ChatMessageData to Lua means adding a pair here and
            // writing both callbacks.
            Lua.LuaField[] fields = new Lua.LuaField[]
                {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304038), get_guid, set_guid),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(26622), get_channel, set_channel),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304050), get_text, set_text),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304062), get_isVoice, set_isVoice),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304080), get_voiceUrl, set_voiceUrl),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304100), get_voiceLength, set_voiceLength),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304126), get_messageId, set_messageId),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304148), get_senderRoleInfo, set_senderRoleInfo),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304180), get_receiverRoleInfo, set_receiverRoleInfo),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304216), get_paramList, set_paramList),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304238), get_sendTimeMS, set_sendTimeMS),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304262), get_chatItemData, set_chatItemData),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304290), get_chatItems, set_chatItems),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304312), get_isHistory, set_isHistory)
                };
            // The library name string, the CLR type, both tables and typeof(object) are passed
            // together, so the wrapped type and the tables must describe the same class.
            Lua.LuaManager.RegisterLib(L, "Client.Chat.ChatMessageData", typeof(Client.Chat.ChatMessageData), methods, fields, typeof(object));
        }

        /// <summary>
        /// The attribute lets native Lua call this static method through a LuaCSFunction delegate,
        /// which ahead-of-time compiled Mono builds need for native-to-managed callbacks.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack for this call, so it decides
            // which branch runs.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Only a call with no arguments is accepted; a constructor call carrying any argument
            // goes to the error branch instead of being ignored.
            if (count == 0)
                {
                Client.Chat.ChatMessageData New_obj = new Client.Chat.ChatMessageData();
                // The new instance is pushed as the single result, matching the return value of 1.
                Lua.LuaManager.Push(L, New_obj);

                return 1;
                }
            else
                {
                // The argument count is appended to the message, so a call with two arguments
                // produces an error text ending in "2".
                LuaInterface.LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304334), count));
                }

            // This path pushes nothing, so it reports zero results.
            return 0;
        }

        /// <summary>
        /// Pushes the CLR Type of ChatMessageData and ignores any arguments on the stack.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.Chat.ChatMessageData));

            return 1;
        }

        /// <summary>
        /// Copies the instance in slot 1 by calling its own Clone and hands the copy back to Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Clone(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Exactly one argument, the instance itself, is required; zero or two arguments raise
            // the count error below.
            if (count == 1)
                {
                // Reads slot 1 through GetNetObject and casts it, so a value of another CLR type
                // makes the cast throw InvalidCastException.
                Client.Chat.ChatMessageData obj = (Client.Chat.ChatMessageData)Lua.LuaManager.GetNetObject(L, 1);
                // Whatever ChatMessageData.Clone copies is what Lua receives; this wrapper adds no
                // copying of its own.
                Client.Chat.ChatMessageData ret = obj.Clone();
                Lua.LuaManager.Push(L, ret);

                return 1;
                }
            else
                {
                // Same pattern as New: the received argument count is concatenated onto the error
                // text.
                LuaInterface.LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304450), count));
                }

            return 0;
        }

        /// <summary>
        /// Getters share one shape: fetch the object from slot 1, report a Lua error if none is
        /// found, cast it, push one field and return 1.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_guid(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304570));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            Lua.LuaManager.Push(L, data.guid);

            return 1;
        }

        /// <summary>
        /// Setters read the new value from slot 3, so slot 2 is not read; the return value of 0
        /// means nothing is left as a result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_guid(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304642));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // The number from slot 3 is cast to int; if it is fractional the cast truncates toward
            // zero, so 4.8 is stored as 4 and -4.8 as -4.
            data.guid = (int)Lua.LuaManager.GetNumber(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_channel(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304714));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // The enum is pushed as its underlying int, so Lua sees a plain number rather than an
            // enum object.
            Lua.LuaManager.Push(L, (int)data.channel);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_channel(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304792));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Converts in two steps, number to int and then int to ChatChannelType; C# does not
            // check that the int is a defined member, so 99 is stored even if no channel has that
            // value.
            data.channel = (Client.Chat.ChatChannelType)(int)Lua.LuaManager.GetNumber(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_text(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304870));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // The string is pushed as is; what Lua sees for a null text depends on
            // LuaManager.Push.
            Lua.LuaManager.Push(L, data.text);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_text(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(304942));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // GetString reads slot 3 as the new text; any conversion of non-string values is left
            // to GetString.
            data.text = Lua.LuaManager.GetString(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isVoice(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305014));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the bool so Lua receives a boolean for this flag.
            Lua.LuaManager.Push(L, data.isVoice);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_isVoice(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305092));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // How a non-boolean Lua value in slot 3 maps to true or false is decided by
            // GetBoolean.
            data.isVoice = Lua.LuaManager.GetBoolean(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_voiceUrl(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305170));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Same string handling as text: the stored reference is pushed with no conversion
            // here.
            Lua.LuaManager.Push(L, data.voiceUrl);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_voiceUrl(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305250));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Replaces the stored URL with the string read from slot 3.
            data.voiceUrl = Lua.LuaManager.GetString(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_voiceLength(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305330));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the float field; Lua receives it as a number.
            Lua.LuaManager.Push(L, data.voiceLength);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_voiceLength(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305416));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Narrowing to float can round: a value such as 1.123456789 keeps only about seven
            // significant digits after the cast.
            data.voiceLength = (float)Lua.LuaManager.GetNumber(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_messageId(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305502));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the int identifier unchanged.
            Lua.LuaManager.Push(L, data.messageId);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_messageId(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305584));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Truncating int cast as for guid, so 12.9 is stored as 12.
            data.messageId = (int)Lua.LuaManager.GetNumber(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_senderRoleInfo(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305666));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the ChatMessageRoleInfo reference so Lua works on the same object held by the
            // message.
            Lua.LuaManager.Push(L, data.senderRoleInfo);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_senderRoleInfo(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305758));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // GetNetObject reads slot 3 and the result is cast to ChatMessageRoleInfo; an object
            // of another CLR type makes the cast throw.
            data.senderRoleInfo = (Client.Chat.ChatMessageRoleInfo)Lua.LuaManager.GetNetObject(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_receiverRoleInfo(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305850));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Receiver info is pushed the same way as sender info, as a reference.
            Lua.LuaManager.Push(L, data.receiverRoleInfo);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_receiverRoleInfo(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(305946));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Same typed cast as senderRoleInfo, applied to the receiver side.
            data.receiverRoleInfo = (Client.Chat.ChatMessageRoleInfo)Lua.LuaManager.GetNetObject(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_paramList(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306042));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // The list is pushed through the generic Push with ChatMessageParam named as the
            // element type.
            Lua.LuaManager.Push<LanraRel.Bean.ChatMessageParam>(L, data.paramList);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_paramList(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306124));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Slot 3 must hold a List of ChatMessageParam for this cast to succeed; a list of any
            // other element type throws InvalidCastException.
            data.paramList = (System.Collections.Generic.List<LanraRel.Bean.ChatMessageParam>)Lua.LuaManager.GetNetObject(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_sendTimeMS(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306206));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the long millisecond time; if Lua numbers are doubles, integers stay exact
            // only up to 2^53.
            Lua.LuaManager.Push(L, data.sendTimeMS);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_sendTimeMS(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306290));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // The number is cast to long, truncating any fraction, so 1500.7 is stored as 1500.
            data.sendTimeMS = (long)Lua.LuaManager.GetNumber(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_chatItemData(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306374));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the ChatItemData reference held by the message.
            Lua.LuaManager.Push(L, data.chatItemData);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_chatItemData(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306462));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Replaces the field with the object in slot 3 after casting it to ChatItemData.
            data.chatItemData = (Client.Chat.ChatItemData)Lua.LuaManager.GetNetObject(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_chatItems(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306550));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Same generic Push as paramList, with ChatItem as the element type.
            Lua.LuaManager.Push<Client.Chat.ChatItem>(L, data.chatItems);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_chatItems(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306632));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // The cast needs a List of ChatItem exactly; an object of another CLR type fails the
            // cast.
            data.chatItems = (System.Collections.Generic.List<Client.Chat.ChatItem>)Lua.LuaManager.GetNetObject(L, 3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isHistory(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306714));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Pushes the history flag as a Lua boolean.
            Lua.LuaManager.Push(L, data.isHistory);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_isHistory(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
                {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(306796));
                }

            Client.Chat.ChatMessageData data = (Client.Chat.ChatMessageData)obj;
            // Last setter in the table: the flag is read from slot 3 with GetBoolean and nothing
            // is pushed back.
            data.isHistory = Lua.LuaManager.GetBoolean(L, 3);

            return 0;
        }
    }
}
