/*
 * Registers the four UnityEngine.LightType names with their integer values as the Lua library
 * UnityEngine.LightType; these are the numbers that LightWrap's type field reads and writes.
 */
namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using Lua;

	public class LightTypeWrap
	{
		public static void Register(System.IntPtr L)
		{
            LuaEnum[] enums = new LuaEnum[]
            {

				new LuaEnum("Spot", (int)UnityEngine.LightType.Spot),

				new LuaEnum("Directional", (int)UnityEngine.LightType.Directional),

				new LuaEnum("Point", (int)UnityEngine.LightType.Point),

				new LuaEnum("Area", (int)UnityEngine.LightType.Area),
			};
            LuaManager.RegisterLib(L, "UnityEngine.LightType", enums);
		}
	}
}
