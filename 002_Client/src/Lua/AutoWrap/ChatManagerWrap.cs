/*
 * Exposes the chat manager to Lua scripts: Register builds a table of named static handlers and
 * three named fields, then hands them with the managed type to LuaManager.RegisterLib under
 * "Client.Chat.ChatManager". Most method handlers follow one path: they read the argument count
 * with lua_gettop, pick a branch by that count, take the target object from slot 1 and the
 * remaining arguments from the following slots, forward the call to the manager, and return how
 * many values they pushed back. A count that matches no branch raises a Lua error naming the
 * method. Lua functions handed in for the room event or for voice callbacks are wrapped in managed
 * delegates that call back into Lua when fired.
 */
namespace Lua.AutoWrap {

  using System;
  using LuaInterface;

  /// <summary>
  /// Holds no state; apart from the empty constructor, every member is static and works only
  /// through the Lua stack passed as L.
  /// </summary>
  public class ChatManagerWrap {
    public ChatManagerWrap() {}
    /// <summary>
    /// Must run against a Lua state before scripts can reach any of these entries. The strings in
    /// the two arrays are the names Lua code uses, so changing one changes what scripts must call
    /// even though the handler behind it stays the same.
    /// </summary>
    public static void Register(IntPtr L) {
      // Each entry pairs a script-visible name with the handler that runs when Lua calls it; the
      // add_ and remove_ pair stands in for subscribing to and unsubscribing from the OnRoomInvent
      // event, which Lua cannot do with += and -=.
      LuaMethod[] methods = new LuaMethod[] {
        new LuaMethod("New", New),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("add_OnRoomInvent", add_OnRoomInvent),
        new LuaMethod("remove_OnRoomInvent", remove_OnRoomInvent),
        new LuaMethod("AddChatHistoryMessage", AddChatHistoryMessage),
        new LuaMethod("AddChatMessage", AddChatMessage),
        new LuaMethod("AddClientMessage", AddClientMessage),
        new LuaMethod("AddRecentRole", AddRecentRole),
        new LuaMethod("AddTempInputMsg", AddTempInputMsg),
        new LuaMethod("CancelRecord", CancelRecord),
        new LuaMethod("ClearAll", ClearAll),
        new LuaMethod("ClearAllMessage", ClearAllMessage),
        new LuaMethod("ClearCallBack", ClearCallBack),
        new LuaMethod("ClearRecentRoleList", ClearRecentRoleList),
        new LuaMethod("ClearSpecificMessage", ClearSpecificMessage),
        new LuaMethod("GetChatMessageListByChannel", GetChatMessageListByChannel),
        new LuaMethod("GetRecentRoleList", GetRecentRoleList),
        new LuaMethod("GetStockItem", GetStockItem),
        new LuaMethod("GetTempInputMsg", GetTempInputMsg),
        new LuaMethod("HandleSendMessageFailed", HandleSendMessageFailed),
        new LuaMethod("InitChatTable", InitChatTable),
        new LuaMethod("ParseMessageParams", ParseMessageParams),
        new LuaMethod("RemoveMessageByChannel", RemoveMessageByChannel),
        new LuaMethod("SendGuildMessage", SendGuildMessage),
        new LuaMethod("SendMessage", SendMessage),
        new LuaMethod("SendPersonalMessage", SendPersonalMessage),
        new LuaMethod("SendTeamMessage", SendTeamMessage),
        new LuaMethod("SendWorldMessage", SendWorldMessage),
        new LuaMethod("StartPlayBack", StartPlayBack),
        new LuaMethod("StartRecord", StartRecord),
        new LuaMethod("StopPlayBack", StopPlayBack),
        new LuaMethod("StopRecord", StopRecord),
        new LuaMethod("Tick", Tick),
      };

      // Each field entry has a name, a getter and a setter; VoiceStage and Instance are given null
      // for the setter, so CurChatBubbleType is the only field registered with a write handler.
      LuaField[] fields = new LuaField[] {
        new LuaField("VoiceStage", get_VoiceStage, null),
        new LuaField("CurChatBubbleType", get_CurChatBubbleType, set_CurChatBubbleType),
        new LuaField("Instance", get_Instance, null),
      };

      // The managed type passed here is the same one GetClassType later pushes back to Lua.
      LuaManager.RegisterLib(L, "Client.Chat.ChatManager", typeof(Client.Chat.ChatManager), methods, fields, typeof(object));
    }

    /// <summary>
    /// The MonoPInvokeCallback attribute on this and every handler below marks the static method as
    /// a callback that native code can invoke through the LuaCSFunction delegate type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int New(IntPtr L) {
      // Scripts cannot create a manager through this table; they reach the existing object through
      // the Instance field, and calling New only raises a Lua error.
      LuaDLL.luaL_error(L, "Client.Chat.ChatManager class does not have a constructor function");
      return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L) {
      // Pushes the Type object itself rather than an instance, and reports one result.
      LuaManager.Push(L, typeof(Client.Chat.ChatManager));
      return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int add_OnRoomInvent(IntPtr L) {
      // Slot 1 is the manager the script called the method on and slot 2 is the Lua handler;
      // unlike the method handlers below, no argument count is checked here.
      Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
      LuaFunction arg2 = LuaManager.GetFunction(L, 2);
      // When slot 2 yields no function the delegate stays null, and adding a null delegate to an
      // event leaves its subscribers unchanged.
      Action<Client.Chat.ChatMessageData, Client.Chat.ChatRoomData> cb = null;
      if (arg2 != null) {
        // The lambda captures the LuaFunction, so the Lua handler stays referenced for as long as
        // the event holds this delegate; each raise forwards the message data and room data to Lua
        // as two arguments.
        cb = (Client.Chat.ChatMessageData p0, Client.Chat.ChatRoomData p1) => {
          arg2.CallAction(p0, p1);
        };
      }

      obj.OnRoomInvent += cb;
      // The wrapper delegate is returned to Lua because it is the only value remove_OnRoomInvent
      // can later detach; adding the same Lua function twice builds two different closures, and
      // those do not compare equal.
      LuaManager.Push(L, cb);
      return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int remove_OnRoomInvent(IntPtr L) {
      Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
      // Expects the exact delegate object that add_OnRoomInvent returned. Event removal matches
      // delegates by target and method, so a different closure over the same Lua function leaves
      // the subscription in place.
      Action<Client.Chat.ChatMessageData, Client.Chat.ChatRoomData> arg2 = (Action<Client.Chat.ChatMessageData, Client.Chat.ChatRoomData>)LuaManager.GetNetObject(L, 2);
      obj.OnRoomInvent -= arg2;
      return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddChatHistoryMessage(IntPtr L) {
      // lua_gettop counts every value on the stack, including the object in slot 1, so a method
      // with one managed parameter expects a count of 2.
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // The history packet must arrive as a managed object; if slot 2 yields an object of
        // another type, this cast throws InvalidCastException.
        LanraRel.Bean.ChatGetHistoryRe arg0 = (LanraRel.Bean.ChatGetHistoryRe)LuaManager.GetNetObject(L, 2);
        obj.AddChatHistoryMessage(arg0);
        return 0;
      } else {
        // The count is appended right after the method name with no separator, so a call with
        // three values reports "...AddChatHistoryMessage3".
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.AddChatHistoryMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddChatMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Same pattern as the history handler, but slot 2 must hold a send-message packet instead.
        LanraRel.Bean.ChatSendMessageRe arg0 = (LanraRel.Bean.ChatSendMessageRe)LuaManager.GetNetObject(L, 2);
        obj.AddChatMessage(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.AddChatMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddClientMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      // The two overloads are told apart only by count: three values select (int, string) and four
      // select (int, long, string). For example obj:AddClientMessage(1, "hi") gives a count of 3,
      // while obj:AddClientMessage(1, 42, "hi") gives 4 and the 42 becomes the long argument.
      // Types are not checked, so the order must match.
      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // The Lua number is narrowed by a C# cast, which drops any fraction toward zero, so 2.9
        // arrives as 2 and -2.9 as -2.
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        string arg1 = LuaManager.GetString(L, 3);
        obj.AddClientMessage(arg0, arg1);
        return 0;
      } else if (count == 4) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        long arg1 = (long)LuaManager.GetNumber(L, 3);
        string arg2 = LuaManager.GetString(L, 4);
        obj.AddClientMessage(arg0, arg1, arg2);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.AddClientMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddRecentRole(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Slot 2 is cast to long with the same truncation, and slot 3 is read as the accompanying
        // string.
        long arg0 = (long)LuaManager.GetNumber(L, 2);
        string arg1 = LuaManager.GetString(L, 3);
        obj.AddRecentRole(arg0, arg1);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.AddRecentRole" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddTempInputMsg(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Slot 2 is the int key the message is stored under and slot 3 the text; GetTempInputMsg
        // reads back by the same int.
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        string arg1 = LuaManager.GetString(L, 3);
        obj.AddTempInputMsg(arg0, arg1);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.AddTempInputMsg" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int CancelRecord(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // The boolean from the managed call is pushed as a Lua boolean, and returning 1 tells Lua
        // that one result is on the stack.
        bool o = obj.CancelRecord();
        LuaDLL.lua_pushboolean(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.CancelRecord" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearAll(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        // Takes no parameters beyond the object, so any extra value makes the count differ from 1
        // and raises the error instead.
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        obj.ClearAll();
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.ClearAll" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearAllMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        obj.ClearAllMessage();
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.ClearAllMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearCallBack(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        obj.ClearCallBack();
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.ClearCallBack" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearRecentRoleList(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        obj.ClearRecentRoleList();
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.ClearRecentRoleList" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearSpecificMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // The channel arrives as a plain number and passes through int to the enum type; a C# cast
        // to an enum accepts any int, so a number with no matching member still reaches
        // ClearSpecificMessage unchanged.
        Client.Chat.ChatChannelType arg0 = (Client.Chat.ChatChannelType)(int)LuaManager.GetNumber(L, 2);
        obj.ClearSpecificMessage(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.ClearSpecificMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetChatMessageListByChannel(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        Client.Chat.ChatChannelType arg0 = (Client.Chat.ChatChannelType)(int)LuaManager.GetNumber(L, 2);
        System.Collections.Generic.List<Client.Chat.ChatMessageData> o = obj.GetChatMessageListByChannel(arg0);
        // The list is handed to the generic Push overload together with its element type, and
        // counts as one returned value.
        LuaManager.Push<Client.Chat.ChatMessageData>(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.GetChatMessageListByChannel" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetRecentRoleList(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        System.Collections.Generic.List<Client.Chat.ChatMessageRoleInfo> o = obj.GetRecentRoleList();
        LuaManager.Push<Client.Chat.ChatMessageRoleInfo>(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.GetRecentRoleList" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetStockItem(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        // The int key is passed through unchanged and the ChatItemData result is pushed as one
        // value.
        Client.Chat.ChatItemData o = obj.GetStockItem(arg0);
        LuaManager.Push(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.GetStockItem" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetTempInputMsg(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        System.String o = obj.GetTempInputMsg(arg0);
        // The managed string result is pushed with lua_pushstring as the one returned value.
        LuaDLL.lua_pushstring(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.GetTempInputMsg" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int HandleSendMessageFailed(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Slot 2 must hold the acknowledgement packet as a managed object; nothing is pushed back.
        LanraRel.Bean.ChatSendMessageAck arg0 = (LanraRel.Bean.ChatSendMessageAck)LuaManager.GetNetObject(L, 2);
        obj.HandleSendMessageFailed(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.HandleSendMessageFailed" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int InitChatTable(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // The GameObject comes from slot 2 as a managed object, and the UIChatTable returned by
        // InitChatTable is pushed back for the script to hold.
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
        Client.Chat.UIChatTable o = obj.InitChatTable(arg0);
        LuaManager.Push(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.InitChatTable" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ParseMessageParams(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        Client.Chat.ChatMessageData arg0 = (Client.Chat.ChatMessageData)LuaManager.GetNetObject(L, 2);
        // Slot 3 must yield a LuaTable object for this cast; the handler returns 0 results.
        LuaTable arg1 = (LuaTable)LuaManager.GetNetObject(L, 3);
        obj.ParseMessageParams(arg0, arg1);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.ParseMessageParams" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RemoveMessageByChannel(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        Client.Chat.ChatChannelType arg0 = (Client.Chat.ChatChannelType)(int)LuaManager.GetNumber(L, 2);
        // Slot 2 becomes the channel enum as in ClearSpecificMessage, and slot 3 is cast to int
        // for the second parameter.
        int arg1 = (int)LuaManager.GetNumber(L, 3);
        obj.RemoveMessageByChannel(arg0, arg1);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.RemoveMessageByChannel" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SendGuildMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Slot 2 is read as the message text; the guild, team and world senders below share this
        // one-string shape and differ only in the managed method they call.
        string arg0 = LuaManager.GetString(L, 2);
        obj.SendGuildMessage(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.SendGuildMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SendMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      // Six values means the object plus five parameters in the order int, string, string, float,
      // int; slot 5 is narrowed from the Lua number to float, so precision beyond float is lost.
      // For example obj:SendMessage(1, "a", "b", 0.5, 3) gives a count of 6.
      if (count == 6) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        string arg1 = LuaManager.GetString(L, 3);
        string arg2 = LuaManager.GetString(L, 4);
        float arg3 = (float)LuaManager.GetNumber(L, 5);
        int arg4 = (int)LuaManager.GetNumber(L, 6);
        obj.SendMessage(arg0, arg1, arg2, arg3, arg4);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.SendMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SendPersonalMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Slot 2 is cast to int and slot 3 read as the text; this is the only single-message
        // sender here that takes a number besides the text.
        int arg0 = (int)LuaManager.GetNumber(L, 2);
        string arg1 = LuaManager.GetString(L, 3);
        obj.SendPersonalMessage(arg0, arg1);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.SendPersonalMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SendTeamMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        string arg0 = LuaManager.GetString(L, 2);
        obj.SendTeamMessage(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.SendTeamMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SendWorldMessage(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        string arg0 = LuaManager.GetString(L, 2);
        obj.SendWorldMessage(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.SendWorldMessage" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int StartPlayBack(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      // Four values: the object, a string, then two Lua functions for playback start and finish.
      if (count == 4) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        string arg0 = LuaManager.GetString(L, 2);
        LuaFunction arg1 = LuaManager.GetFunction(L, 3);
        LuaFunction arg2 = LuaManager.GetFunction(L, 4);
        // Each Lua function is wrapped in the delegate type VoiceMessage declares; a slot that
        // yields no function leaves its delegate null, and it is passed on as null.
        global::VoiceMessage.OnPlayStart _OnPlayStart = null;
        if (arg1 != null) {
          _OnPlayStart = () => {
            arg1.CallAction();
          };
        }

        global::VoiceMessage.OnPlayFinished _OnPlayFinished = null;
        if (arg2 != null) {
          // The single value the playback-finished delegate receives is forwarded unchanged as the
          // one argument to the Lua function.
          _OnPlayFinished = (p0) => {
            arg2.CallAction(p0);
          };
        }

        // Both delegates, null or not, go straight to StartPlayBack, and its boolean result is the
        // one value returned to the script.
        bool o = obj.StartPlayBack(arg0, _OnPlayStart, _OnPlayFinished);
        LuaDLL.lua_pushboolean(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.StartPlayBack" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int StartRecord(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      // Three values: the object, then the Lua functions for record start and record finish.
      if (count == 3) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        LuaFunction arg0 = LuaManager.GetFunction(L, 2);
        LuaFunction arg1 = LuaManager.GetFunction(L, 3);
        global::VoiceMessage.OnRecordStart _OnRecordStart = null;
        if (arg0 != null) {
          _OnRecordStart = () => {
            arg0.CallAction();
          };
        }

        global::VoiceMessage.OnRecordFinished _OnRecordFinished = null;
        if (arg1 != null) {
          // The four values the record-finished delegate receives are forwarded to Lua in the same
          // order, with no conversion on this side.
          _OnRecordFinished = (p0, p1, p2, p3) => {
            arg1.CallAction(p0, p1, p2, p3);
          };
        }

        // As with playback, the boolean from StartRecord is the only result pushed.
        bool o = obj.StartRecord(_OnRecordStart, _OnRecordFinished);
        LuaDLL.lua_pushboolean(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.StartRecord" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int StopPlayBack(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // Takes no parameters beyond the object; the boolean from StopPlayBack is pushed back as
        // the one result.
        bool o = obj.StopPlayBack();
        LuaDLL.lua_pushboolean(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.StopPlayBack" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int StopRecord(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 1) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        bool o = obj.StopRecord();
        LuaDLL.lua_pushboolean(L, o);
        return 1;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.StopRecord" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Tick(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);

      if (count == 2) {
        Client.Chat.ChatManager obj = (Client.Chat.ChatManager)LuaManager.GetNetObject(L, 1);
        // The elapsed value is narrowed from the Lua number to float before Tick runs.
        float arg0 = (float)LuaManager.GetNumber(L, 2);
        obj.Tick(arg0);
        return 0;
      } else {
        LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.ChatManager.Tick" + count);
        return 0;
      }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_VoiceStage(IntPtr L) {
      // The getters take the object from slot 1 through GetLuaObject rather than GetNetObject, and
      // raise a Lua error naming the field when that yields null.
      object o = LuaManager.GetLuaObject(L, 1);
      if(o==null) {
        LuaDLL.luaL_error(L, "attempt to index VoiceStage on a nil value");
      }
      Client.Chat.ChatManager self = (Client.Chat.ChatManager)o;
      // VoiceStage goes through the general Push overload without the int conversion used for the
      // bubble type.
      LuaManager.Push(L, self.VoiceStage);
      return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_CurChatBubbleType(IntPtr L) {
      object o = LuaManager.GetLuaObject(L, 1);
      if(o==null) {
        LuaDLL.luaL_error(L, "attempt to index CurChatBubbleType on a nil value");
      }
      Client.Chat.ChatManager self = (Client.Chat.ChatManager)o;
      // The enum is pushed as its int value, so scripts see a number; writing that same number
      // back through the setter restores the same member.
      LuaManager.Push(L, (int)self.CurChatBubbleType);
      return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_CurChatBubbleType(IntPtr L) {
      object o = LuaManager.GetLuaObject(L, 1);
      if(o==null) {
        LuaDLL.luaL_error(L, "attempt to index CurChatBubbleType on a nil value");
      }
      Client.Chat.ChatManager self = (Client.Chat.ChatManager)o;
      // The new value is read from slot 3, and slot 2 is not read by this handler. The number is
      // cast to int and then to ChatManager.ChatBubbleType with no range check.
      self.CurChatBubbleType = (Client.Chat.ChatManager.ChatBubbleType)(int)LuaManager.GetNumber(L, 3);
      return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_Instance(IntPtr L) {
      // Reads the static Instance and ignores the stack entirely, so nothing needs to be passed in
      // slot 1.
      LuaManager.Push(L, Client.Chat.ChatManager.Instance);
      return 1;
    }
  } // class ChatManagerWrap
} // namespace Lua.AutoWrap
