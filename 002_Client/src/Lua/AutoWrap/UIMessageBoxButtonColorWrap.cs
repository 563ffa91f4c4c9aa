/*
 * Registers Client.UI.UIMessageBoxButtonColor with Lua as three named constants with the values 0,
 * 1 and 2, whose names are fetched by key from AiVF0Wc6T.
 */
namespace Lua.AutoWrap {
	using System;
	using Lua;
	using LuaInterface;
	
	public class UIMessageBoxButtonColorWrap {
		public UIMessageBoxButtonColorWrap() {
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}
		
		public static void Register(IntPtr L) {
			Lua.LuaEnum[] enums = new Lua.LuaEnum[]{
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(241472), 0), 
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(241486), 1), 
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(241498), 2), 
			};
			
			// This overload takes only constants, with no methods or fields.
			Lua.LuaManager.RegisterLib(L, "Client.UI.UIMessageBoxButtonColor", enums);
		}
	}
}
