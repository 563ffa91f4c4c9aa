/*
 * Registers Client.SynthSkillType with Lua as an enum-only library. Six names, each fetched
 * through the string lookup, are bound in order to the integers 0 through 5; there is no
 * constructor, method or field.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class SynthSkillTypeWrap
	{
        public SynthSkillTypeWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
		{
			LuaEnum[] luaEnums = new LuaEnum[] {
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739274), 0),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739290), 1),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739306), 2),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739322), 3),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739342), 4),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739362), 5),
			};

			// This RegisterLib overload takes only the name and the enum table.
			LuaManager.RegisterLib(L, "Client.SynthSkillType", luaEnums);
		}
	}
}
