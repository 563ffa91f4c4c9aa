/*
 * Binds Client.UI.Window.UIPetsMainTop for Lua. It offers construction from a
 * Client.UI.Window.UIPetsMainWindow, GetClassType, and five instance methods that are called on an
 * object Lua already holds. Every instance callback takes the receiver at stack index 1 and
 * nothing else, converts it back with GetNetObject and a cast, and then calls the method. Only
 * getTopCommonKey returns a value, a string. A mismatched argument count raises a Lua error whose
 * message ends with the count.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class UIPetsMainTopWrap 
	{ 
		public UIPetsMainTopWrap(){}

		public static void Register(System.IntPtr L)
		{
			LuaMethod[] reg=new LuaMethod[] { new LuaMethod("New", New),new LuaMethod("GetClassType", GetClassType), new LuaMethod("AttachTopDisplay", AttachTopDisplay),new LuaMethod("DetachTopDisplay", DetachTopDisplay),new LuaMethod("getTopCommonKey", getTopCommonKey),new LuaMethod("onAttachTopDisplay", onAttachTopDisplay),new LuaMethod("onClickExitButton", onClickExitButton)};
			LuaField[] field = new LuaField[]{};

			// Lua reaches the class through this full name. The empty field array means no fields
			// are registered.
			LuaManager.RegisterLib(L, "Client.UI.Window.UIPetsMainTop", typeof(Client.UI.Window.UIPetsMainTop), reg, field, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if(count == 1)
			{
				// The single argument must be a UIPetsMainWindow object, because another C# type
				// fails the cast. The count must be exactly 1.
				Client.UI.Window.UIPetsMainWindow arg0 = (Client.UI.Window.UIPetsMainWindow)LuaManager.GetNetObject(L, 1);
				Client.UI.Window.UIPetsMainTop obj = new Client.UI.Window.UIPetsMainTop(arg0);
				LuaManager.Push(L,obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsMainTop.New" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.UI.Window.UIPetsMainTop));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int AttachTopDisplay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // For example, top:AttachTopDisplay() passes top as the only argument, so count is 1.
            // top.AttachTopDisplay() with no receiver gives a count of 0 and reaches the error.
            if(count == 1)
            {
                Client.UI.Window.UIPetsMainTop obj = (Client.UI.Window.UIPetsMainTop)LuaManager.GetNetObject(L, 1);
                obj.AttachTopDisplay();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsMainTop.AttachTopDisplay" + count);
            return 0;
        }


		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int DetachTopDisplay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                Client.UI.Window.UIPetsMainTop obj = (Client.UI.Window.UIPetsMainTop)LuaManager.GetNetObject(L, 1);
                obj.DetachTopDisplay();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsMainTop.DetachTopDisplay" + count);
            return 0;
        }


		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int getTopCommonKey(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                Client.UI.Window.UIPetsMainTop obj = (Client.UI.Window.UIPetsMainTop)LuaManager.GetNetObject(L, 1);
                // The key string read from the object is pushed as the single result.
                System.String ret = obj.getTopCommonKey();
                LuaDLL.lua_pushstring(L, ret);
                return 1;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsMainTop.getTopCommonKey" + count);
            return 0;
        }


		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int onAttachTopDisplay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                Client.UI.Window.UIPetsMainTop obj = (Client.UI.Window.UIPetsMainTop)LuaManager.GetNetObject(L, 1);
                // Returns 0 after the call, so Lua gets no results even when the call succeeds.
                obj.onAttachTopDisplay();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsMainTop.onAttachTopDisplay" + count);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int onClickExitButton(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if(count == 1)
            {
                // As with the other instance entries, extra arguments after the receiver are not
                // ignored; they send the call to the error branch.
                Client.UI.Window.UIPetsMainTop obj = (Client.UI.Window.UIPetsMainTop)LuaManager.GetNetObject(L, 1);
                obj.onClickExitButton();
                return 0;
            } 
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsMainTop.onClickExitButton" + count);
            return 0;
        }
	}
}
