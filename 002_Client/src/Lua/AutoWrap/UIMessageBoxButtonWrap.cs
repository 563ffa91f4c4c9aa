/*
 * Registers Client.UI.UIMessageBoxButton with Lua as four named constants numbered 0 to 3, with
 * each name fetched from AiVF0Wc6T by its key.
 */
namespace Lua.AutoWrap {
	using System;
	using Lua;
	using LuaInterface;
	
	public class UIMessageBoxButtonWrap {
		public UIMessageBoxButtonWrap() {
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}
		
		public static void Register(IntPtr L) {
			Lua.LuaEnum[] enums = new Lua.LuaEnum[]{
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831368), 0), 
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831376), 1), 
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(140804), 2), 
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(118852), 3), 
			};
			
			// Only the enum table is passed, so Lua gets constants and no callable members.
			Lua.LuaManager.RegisterLib(L, "Client.UI.UIMessageBoxButton", enums);
		}
	}
}
