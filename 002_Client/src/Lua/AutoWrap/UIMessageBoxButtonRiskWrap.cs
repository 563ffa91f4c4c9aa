/*
 * Registers Client.UI.UIMessageBoxButtonRisk with Lua as two named constants, 0 and 1, whose names
 * are looked up by numeric key.
 */
namespace Lua.AutoWrap {
	using System;
	using Lua;
	using LuaInterface;
	
	public class UIMessageBoxButtonRiskWrap {
		public UIMessageBoxButtonRiskWrap() {
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}
		
		public static void Register(IntPtr L) {
			Lua.LuaEnum[] enums = new Lua.LuaEnum[]{
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831332), 0), 
			new Lua.LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(831348), 1), 
			};
			
			// Lua scripts then read these numbers by name under this library path.
			Lua.LuaManager.RegisterLib(L, "Client.UI.UIMessageBoxButtonRisk", enums);
		}
	}
}
