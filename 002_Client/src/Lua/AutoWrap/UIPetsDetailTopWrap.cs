/*
 * Exposes Client.UI.Window.UIPetsDetailTop to Lua as a constructor that takes a
 * UIPetInfoDetailWindow, a type query and five instance methods. The instance callbacks expect the
 * object itself as their single Lua argument, as a colon call such as top:AttachTopDisplay()
 * supplies. They recover it with LuaManager.GetNetObject, cast it back and invoke the C# method.
 * Void methods return 0, so Lua receives nothing, while getTopCommonKey pushes its string and
 * returns 1. Any other argument count raises a Lua error that names the method.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class UIPetsDetailTopWrap 
	{ 
		public UIPetsDetailTopWrap(){}

		public static void Register(System.IntPtr L)
		{
			// The class is registered under its full C# type name, so Lua reaches these callbacks
			// through that path. The field array is empty, so no fields are registered.
			LuaMethod[] reg=new LuaMethod[] { new LuaMethod("New", New),new LuaMethod("GetClassType", GetClassType), new LuaMethod("AttachTopDisplay", AttachTopDisplay),new LuaMethod("DetachTopDisplay", DetachTopDisplay),new LuaMethod("getTopCommonKey", getTopCommonKey),new LuaMethod("onAttachTopDisplay", onAttachTopDisplay),new LuaMethod("onClickExitButton", onClickExitButton)};
			LuaField[] field = new LuaField[]{};

			LuaManager.RegisterLib(L, "Client.UI.Window.UIPetsDetailTop", typeof(Client.UI.Window.UIPetsDetailTop), reg, field, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument is required, the UIPetInfoDetailWindow that is handed to the
			// constructor. The new object is pushed back as the single return value.
			if(count == 1)
			{
				Client.UI.Window.UIPetInfoDetailWindow arg0 = (Client.UI.Window.UIPetInfoDetailWindow)LuaManager.GetNetObject(L, 1);
				Client.UI.Window.UIPetsDetailTop obj = new Client.UI.Window.UIPetsDetailTop(arg0);
				LuaManager.Push(L,obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsDetailTop.New" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object rather than an instance. It reads no arguments, so any
			// count is accepted.
			LuaManager.Push(L, typeof(Client.UI.Window.UIPetsDetailTop));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int AttachTopDisplay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // A count of 1 means only the receiver was passed. A dot call with no object, or a
            // call with extra arguments, reaches the error.
            if(count == 1)
            {
                Client.UI.Window.UIPetsDetailTop obj = (Client.UI.Window.UIPetsDetailTop)LuaManager.GetNetObject(L, 1);
                obj.AttachTopDisplay();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsDetailTop.AttachTopDisplay" + count);
            return 0;
        }


		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int DetachTopDisplay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                Client.UI.Window.UIPetsDetailTop obj = (Client.UI.Window.UIPetsDetailTop)LuaManager.GetNetObject(L, 1);
                obj.DetachTopDisplay();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsDetailTop.DetachTopDisplay" + count);
            return 0;
        }


		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int getTopCommonKey(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                Client.UI.Window.UIPetsDetailTop obj = (Client.UI.Window.UIPetsDetailTop)LuaManager.GetNetObject(L, 1);
                System.String ret = obj.getTopCommonKey();
                LuaDLL.lua_pushstring(L, ret);
                return 1;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsDetailTop.getTopCommonKey" + count);
            return 0;
        }


		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int onAttachTopDisplay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                Client.UI.Window.UIPetsDetailTop obj = (Client.UI.Window.UIPetsDetailTop)LuaManager.GetNetObject(L, 1);
                obj.onAttachTopDisplay();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsDetailTop.onAttachTopDisplay" + count);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int onClickExitButton(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                // Like the other instance callbacks, this assumes index 1 holds a UIPetsDetailTop.
                // A different C# object at that index makes the cast throw instead of raising a
                // Lua error.
                Client.UI.Window.UIPetsDetailTop obj = (Client.UI.Window.UIPetsDetailTop)LuaManager.GetNetObject(L, 1);
                obj.onClickExitButton();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsDetailTop.onClickExitButton" + count);
            return 0;
        }
	}
}
