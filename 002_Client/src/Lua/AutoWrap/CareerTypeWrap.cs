namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using Lua;

	public class CareerTypeWrap
	{
		#if MONO_API_INTERNAL_REGISTER

		public CareerTypeWrap()
		{

        }

		#endif

		public static void Register(System.IntPtr L)
		{
            LuaEnum[] enums = new LuaEnum[]
            {

				new LuaEnum("None", (int)Assets.Scripts.GameSystem.CareerType.None),

				new LuaEnum("Tank", (int)Assets.Scripts.GameSystem.CareerType.Tank),

				new LuaEnum("Dps", (int)Assets.Scripts.GameSystem.CareerType.Dps),

				new LuaEnum("Heal", (int)Assets.Scripts.GameSystem.CareerType.Heal),

				new LuaEnum("Support", (int)Assets.Scripts.GameSystem.CareerType.Support),

				new LuaEnum("All", (int)Assets.Scripts.GameSystem.CareerType.All),
			};
            LuaManager.RegisterLib(L, "CareerType", enums);
		}
	}
}
