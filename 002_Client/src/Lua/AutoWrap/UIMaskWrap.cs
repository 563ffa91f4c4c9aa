/*
 * Exposes the static members of Client.UI.UIMask to Lua. Register builds a table of callable
 * methods and a table of getter/setter pairs, then passes both to LuaManager.RegisterLib under the
 * name "Client.UI.UIMask". Each callback reads its arguments from the Lua stack of state L and
 * checks how many there are. It then calls the matching static member and returns how many values
 * it pushed. A wrong argument count raises a Lua error through luaL_error, with the count appended
 * to the message.
 */
namespace Lua.AutoWrap {
	using System;
	using Lua;
	using LuaInterface;
	
	public class UIMaskWrap {
		public UIMaskWrap() {
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}
		
		public static void Register(IntPtr L) {
			// Each entry binds a Lua-visible name, fetched by numeric key from AiVF0Wc6T, to one
			// of the callbacks below.
			Lua.LuaMethod[] members = new Lua.LuaMethod[]{
			new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
			new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
			new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(140780), Hide), 
			new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(830688), SetMaskMode), 
			new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(830714), SetText), 
			new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(140768), Show), 
			};
			
			// Each field pairs a getter, which pushes one value, with a setter, which reads the
			// assigned value from stack index 3.
			Lua.LuaField[] fields = new Lua.LuaField[]{
			new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(830732), get_MaskMode, set_MaskMode), 
			new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(830752), get_OpenMaskStackInfo, set_OpenMaskStackInfo), 
			new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377756), get_Count, set_Count), 
			};
			
			Lua.LuaManager.RegisterLib(L, "Client.UI.UIMask", typeof(Client.UI.UIMask), members, fields, typeof(object));
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L) {
			// New raises an error instead of creating an instance, so Lua reaches UIMask only
			// through its static members.
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(830790));
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L) {
			// Pushes the managed Type itself and reports one return value.
			Lua.LuaManager.Push(L, typeof(Client.UI.UIMask));
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Hide(IntPtr L) {
			// lua_gettop gives the argument count; Hide accepts none, so a call with one argument
			// raises an error whose message ends in 1.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0) {
				Client.UI.UIMask.Hide();
				return 0;
			}
			else {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(830912) + count);
				return 0;
			}
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetMaskMode(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);
			if (count == 1) {
				// The value is cast to int before the enum cast, so a fractional number such as
				// 2.7 truncates to mode 2.
				Client.UI.MaskModeEnum a1 = (Client.UI.MaskModeEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				Client.UI.UIMask.SetMaskMode(a1);
				return 0;
			}
			else {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831012) + count);
				return 0;
			}
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetText(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);
			if (count == 1) {
				string a1 = Lua.LuaManager.GetString(L, 1);
				Client.UI.UIMask.SetText(a1);
				return 0;
			}
			else {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831126) + count);
				return 0;
			}
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Show(IntPtr L) {
			// Dispatch runs in order: no arguments, then a WebNodePreloader, then an IWebNode, and
			// finally any other single argument read as a string; two or more arguments fall
			// through to the error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0) {
				Client.UI.UIMask.Show();
				return 0;
			}
			else if (count == 1 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.Web.WebNodePreloader))) {
				Unique.Web.WebNodePreloader a1 = (Unique.Web.WebNodePreloader)Lua.LuaManager.GetNetObject(L, 1);
				Client.UI.UIMask.Show(a1);
				return 0;
			}
			else if (count == 1 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.Web.IWebNode))) {
				Unique.Web.IWebNode a2 = (Unique.Web.IWebNode)Lua.LuaManager.GetNetObject(L, 1);
				Client.UI.UIMask.Show(a2);
				return 0;
			}
			else if (count == 1) {
				string a3 = Lua.LuaManager.GetString(L, 1);
				Client.UI.UIMask.Show(a3);
				return 0;
			}
			else {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831232) + count);
				return 0;
			}
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_MaskMode(IntPtr L) {
			// The enum leaves as a plain int, the same form that set_MaskMode and SetMaskMode read
			// back.
			Lua.LuaManager.Push(L, (int)Client.UI.UIMask.MaskMode);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_MaskMode(IntPtr L) {
			Client.UI.UIMask.MaskMode = (Client.UI.MaskModeEnum)(int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_OpenMaskStackInfo(IntPtr L) {
			Lua.LuaManager.Push(L, Client.UI.UIMask.OpenMaskStackInfo);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_OpenMaskStackInfo(IntPtr L) {
			// Reads the boolean value at stack index 3.
			Client.UI.UIMask.OpenMaskStackInfo = Lua.LuaManager.GetBoolean(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Count(IntPtr L) {
			Lua.LuaManager.Push(L, Client.UI.UIMask.Count);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_Count(IntPtr L) {
			// The int cast truncates a fractional number, e.g. 4.9 sets Count to 4.
			Client.UI.UIMask.Count = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
