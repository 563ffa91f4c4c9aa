namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using Lua;
	using Client;

	public class CampIndicatorWrap
	{
		#if MONO_API_INTERNAL_REGISTER

		public CampIndicatorWrap()
		{

        }

		#endif

		public static void Register(System.IntPtr L)
		{
            LuaEnum[] enums = new LuaEnum[]
            {

				new LuaEnum("None", (int)CampIndicator.None),

				new LuaEnum("Hide", (int)CampIndicator.Hide),

				new LuaEnum("Green", (int)CampIndicator.Green),

				new LuaEnum("Red", (int)CampIndicator.Red),

				new LuaEnum("Yellow", (int)CampIndicator.Yellow),
			};
            LuaManager.RegisterLib(L, "CampIndicator", enums);
		}
	}
}
