/*
 * Exposes Client.Chat.MsgHelper to Lua. Register builds a table that maps Lua names to callbacks
 * and hands it to LuaManager.RegisterLib. Each callback follows the Lua C-function convention: it
 * checks the argument count from lua_gettop, reads each stack slot with a LuaManager getter, calls
 * the matching MsgHelper member, pushes any result and returns how many values it pushed. Instance
 * methods expect the MsgHelper object in slot 1, so Lua calls them with colon syntax. AddEmoji and
 * SplitToChatItem are static and read their own arguments from slot 1. Where two overloads take
 * the same number of arguments, LuaManager.CheckTypes decides between them.
 */
using Lua;
using LuaInterface;
using System.Collections.Generic;
using Client.Chat;
using Metadata;
using System;

namespace Lua.AutoWrap
{

    /// <summary>
    /// Holds only static callbacks and no state, and the public constructor does nothing.
    /// </summary>
    public class MsgHelperWrap
    {

        public MsgHelperWrap()
        {
        }

        public static void Register(System.IntPtr L)
        {
            // The string in each entry is the name Lua code calls, and it need not match the C#
            // callback name: add_urlClickItemHandler, for example, maps to
            // Lua_add_urlClickItemHandler.
            LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod("New",			_CreateMsgHelper),
		new LuaMethod("GetClassType",			_GetClassType),
		new LuaMethod("add_urlClickItemHandler",			Lua_add_urlClickItemHandler),
		new LuaMethod("add_urlClickRoleNameHandler",			Lua_add_urlClickRoleNameHandler),
		new LuaMethod("remove_urlClickItemHandler",			Lua_remove_urlClickItemHandler),
		new LuaMethod("remove_urlClickRoleNameHandler",			Lua_remove_urlClickRoleNameHandler),
		new LuaMethod("AddEmoji",			AddEmoji),
		new LuaMethod("AddMsg",			AddMsg),
		new LuaMethod("CreateChatObj",			CreateChatObj),
		new LuaMethod("Init",			Init),
		new LuaMethod("InitPool",			InitPool),
		new LuaMethod("OnUrlClick",			OnUrlClick),
		new LuaMethod("Release",			Release),
		new LuaMethod("SetVoiceBtnTemplate",			SetVoiceBtnTemplate),
		new LuaMethod("SplitToChatItem",			SplitToChatItem),
		new LuaMethod("Tick",			Tick),
	};

            // Empty, so this registration gives Lua no MsgHelper fields or properties to read or
            // write.
            LuaField[] fields = new LuaField[] {
	};

            // Registers the method table under the full type name and passes System.Object as the
            // base type argument.
            LuaManager.RegisterLib(L, "Client.Chat.MsgHelper", typeof(Client.Chat.MsgHelper), methods, fields, typeof(System.Object));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _CreateMsgHelper(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // New accepts no arguments. Any other count raises a Lua error whose message has the
            // count appended with no separator, so two arguments produce "...MsgHelper.New2".
            if (count == 0)
            {
                Client.Chat.MsgHelper obj = new Client.Chat.MsgHelper();
                // Pushes the new object and returns 1, the number of values handed back to Lua.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.Chat.MsgHelper.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _GetClassType(System.IntPtr L)
        {
            // Pushes the System.Type of MsgHelper and reads nothing from the stack.
            LuaManager.Push(L, typeof(Client.Chat.MsgHelper));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Lua_add_urlClickItemHandler(System.IntPtr L)
        {
            Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
            LuaFunction func = LuaManager.GetFunction(L, 2);
            // A null Lua function gives a null delegate, and += with null leaves the event
            // unchanged. Otherwise a fresh closure forwards each int to the Lua function through
            // CallAction.
            System.Action<System.Int32> arg0 = func == null ? null : new System.Action<System.Int32>(value => func.CallAction(value));
            obj.urlClickItemHandler += arg0;
            // Hands the wrapper delegate back to Lua because removal needs this exact instance.
            // Every add builds a new closure, so only this returned value will match in
            // remove_urlClickItemHandler.
            LuaManager.Push(L, arg0);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Lua_add_urlClickRoleNameHandler(System.IntPtr L)
        {
            Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
            LuaFunction func = LuaManager.GetFunction(L, 2);
            // Same pattern as the item handler but with a string payload. Lua must keep the
            // returned delegate to pass to remove_urlClickRoleNameHandler later.
            System.Action<System.String> arg0 = func == null ? null : new System.Action<System.String>(value => func.CallAction(value));
            obj.urlClickRoleNameHandler += arg0;
            LuaManager.Push(L, arg0);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Lua_remove_urlClickItemHandler(System.IntPtr L)
        {
            Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold the delegate returned by add_urlClickItemHandler. A delegate that
            // was never added leaves the event as it was, and a non-null value of another type
            // makes the cast throw.
            System.Action<System.Int32> arg0 = (System.Action<System.Int32>)LuaManager.GetNetObject(L, 2);
            obj.urlClickItemHandler -= arg0;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Lua_remove_urlClickRoleNameHandler(System.IntPtr L)
        {
            Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
            // Slot 2 must be the delegate returned by add_urlClickRoleNameHandler for the
            // unsubscribe to take effect.
            System.Action<System.String> arg0 = (System.Action<System.String>)LuaManager.GetNetObject(L, 2);
            obj.urlClickRoleNameHandler -= arg0;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AddEmoji(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Static call, so slot 1 is the string and slot 2 the EmotionConfigItem, and no
            // MsgHelper instance is read.
            if (count == 2)
            {
                string arg0 = LuaManager.GetString(L, 1);
                ChatEmotionConfig.EmotionConfigItem arg1 = (ChatEmotionConfig.EmotionConfigItem)LuaManager.GetNetObject(L, 2);
                MsgHelper.AddEmoji(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.AddEmoji" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AddMsg(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Both AddMsg overloads take two arguments. CheckTypes tests slots 1 and 2 for
            // (MsgHelper, string), and if that fails slot 2 is cast to ChatMessageData, which
            // throws for a non-null value of any other type.
            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(Client.Chat.MsgHelper), typeof(string))) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                List<Client.Chat.ChatLine> o = obj.AddMsg(arg0);
                // Pushes the returned ChatLine list as one value, so the call reports 1 result.
                LuaManager.Push<Client.Chat.ChatLine>(L, o);
                return 1;
            }
            else if (count == 2)
            {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageData arg0 = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 2);
                List<Client.Chat.ChatLine> o = obj.AddMsg(arg0);
                LuaManager.Push<Client.Chat.ChatLine>(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.AddMsg" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int CreateChatObj(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The argument count picks the parameter list, and CheckTypes picks between the string
            // and ChatMessageData forms of the first argument. For 3, 4 and 6 arguments the string
            // form is tested first. For 5 arguments the ChatMessageData form is tested and the
            // string form is the fallback. For example, (helper, "hi", go, 2) has count 4, passes
            // the check at the four-argument branch and calls CreateChatObj(string, GameObject,
            // int).
            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(Client.Chat.MsgHelper), typeof(string), typeof(UnityEngine.GameObject))) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                obj.CreateChatObj(arg0, arg1);
                return 0;
            }
            else if (count == 3) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageData arg0 = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                obj.CreateChatObj(arg0, arg1);
                return 0;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(Client.Chat.MsgHelper), typeof(string), typeof(UnityEngine.GameObject), typeof(int))) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                // The (int) cast drops any fractional part, so 2.7 becomes 2.
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                obj.CreateChatObj(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 4) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageData arg0 = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                obj.CreateChatObj(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5 && LuaManager.CheckTypes(L, 1, typeof(Client.Chat.MsgHelper), typeof(Client.Chat.ChatMessageData), typeof(UnityEngine.GameObject), typeof(int), typeof(bool))) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageData arg0 = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                bool arg3 = LuaManager.GetBoolean(L, 5);
                obj.CreateChatObj(arg0, arg1, arg2, arg3);
                return 0;
            }
            else if (count == 5) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                bool arg3 = LuaManager.GetBoolean(L, 5);
                obj.CreateChatObj(arg0, arg1, arg2, arg3);
                return 0;
            }
            else if (count == 6 && LuaManager.CheckTypes(L, 1, typeof(Client.Chat.MsgHelper), typeof(string), typeof(UnityEngine.GameObject), typeof(int), typeof(bool), typeof(LuaInterface.LuaTable))) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                bool arg3 = LuaManager.GetBoolean(L, 5);
                UnityEngine.Color ext_param0 = LuaManager.GetColor(L, 6);
                obj.CreateChatObj(arg0, arg1, arg2, arg3, ext_param0);
                return 0;
            }
            else if (count == 6) {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                Client.Chat.ChatMessageData arg0 = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 2);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                bool arg3 = LuaManager.GetBoolean(L, 5);
                UnityEngine.Color ext_param0 = LuaManager.GetColor(L, 6);
                obj.CreateChatObj(arg0, arg1, arg2, arg3, ext_param0);
                return 0;
	        }
	        else
	        {
		        // Reached only for fewer than 3 or more than 6 arguments.
		        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.CreateChatObj" + count);
		        return 0;
	        }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Init(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Five arguments call the four-parameter Init, and six arguments add one more int for
            // the five-parameter overload. No types are checked, so a non-null value of the wrong
            // type in slot 2 or 3 makes its cast throw.
            if (count == 5)
            {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                UILabel arg0 = (UILabel)LuaManager.GetNetObject(L, 2);
                UISprite arg1 = (UISprite)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                int arg3 = (int)LuaManager.GetNumber(L, 5);
                obj.Init(arg0, arg1, arg2, arg3);
                return 0;
            }
            else if (count == 6)
            {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                UILabel arg0 = (UILabel)LuaManager.GetNetObject(L, 2);
                UISprite arg1 = (UISprite)LuaManager.GetNetObject(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                int arg3 = (int)LuaManager.GetNumber(L, 5);
                int arg4 = (int)LuaManager.GetNumber(L, 6);
                obj.Init(arg0, arg1, arg2, arg3, arg4);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.Init" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int InitPool(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                // Slots 2 and 3 become the two ints passed to InitPool, in that order.
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                obj.InitPool(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.InitPool" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnUrlClick(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // Lets Lua forward a clicked GameObject to the helper's OnUrlClick.
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
                obj.OnUrlClick(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.OnUrlClick" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Release(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Accepts only the helper itself, and any extra argument raises an error instead of
            // being ignored.
            if (count == 1)
            {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                obj.Release();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.Release" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetVoiceBtnTemplate(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                // Slot 2 is cast to UISprite without a type check.
                UISprite arg0 = (UISprite)LuaManager.GetNetObject(L, 2);
                obj.SetVoiceBtnTemplate(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.SetVoiceBtnTemplate" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SplitToChatItem(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Static call whose only argument is the source string, and the resulting ChatItem
                // list is pushed as the single return value.
                string arg0 = LuaManager.GetString(L, 1);
                List<Client.Chat.ChatItem> o = Client.Chat.MsgHelper.SplitToChatItem(arg0);
                LuaManager.Push<Client.Chat.ChatItem>(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.SplitToChatItem" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Tick(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Chat.MsgHelper obj = (Client.Chat.MsgHelper)LuaManager.GetNetObject(L, 1);
                // Slot 2 is the time step, narrowed from the Lua number to float before Tick
                // receives it.
                float arg0 = (float)LuaManager.GetNumber(L, 2);
                obj.Tick(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.MsgHelper.Tick" + count);
                return 0;
            }
        }
    }
}
