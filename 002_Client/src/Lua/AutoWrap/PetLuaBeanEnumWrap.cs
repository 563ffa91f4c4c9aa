/*
 * Publishes PetLuaBeanEnum to Lua as a table of twenty named integer constants, 0 through 19,
 * under the name Client.PetLuaBeanEnum. Unlike the class wraps, it registers no methods or fields.
 * It registers only name and value pairs, through the enum overload of RegisterLib.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class PetLuaBeanEnumWrap
	{
		public PetLuaBeanEnumWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}

		public static void Register(IntPtr L)
		{
			// Scripts receive BeanEnum as the bare int pushed by PetLuaBeanBaseWrap, so these
			// numbers are what such values get compared with; changing one changes which name a
			// stored value matches.
			LuaEnum[] enums = new LuaEnum[]
			{
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(140404), 0),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577536), 1),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577562), 2),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577588), 3),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577624), 4),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577646), 5),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577678), 6),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577710), 7),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577736), 8),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577766), 9),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577806), 10),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577830), 11),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577878), 12),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577906), 13),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577938), 14),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577970), 15),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577998), 16),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578028), 17),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578066), 18),
				new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578108), 19)
			};
			LuaManager.RegisterLib(L, "Client.PetLuaBeanEnum", enums);
		}
	}
}
