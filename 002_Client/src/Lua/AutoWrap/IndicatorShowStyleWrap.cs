/*
 * Registers Client.IndicatorShowStyle with Lua as seven enum constants valued 0 through 6, with no
 * methods or fields.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	/// <summary>
	/// 菊花显示控制
	/// </summary>
	public class IndicatorShowStyleWrap
	{
		public IndicatorShowStyleWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaEnum[] enums = new LuaEnum[]
			{
				new LuaEnum("", 0),
				new LuaEnum("", 1),
				new LuaEnum("", 2),
				new LuaEnum("", 3),
				new LuaEnum("", 4),
				new LuaEnum("", 5),
				new LuaEnum("", 6),
			};
			LuaManager.RegisterLib(L, "Client.IndicatorShowStyle", enums);
		}
	}
}
