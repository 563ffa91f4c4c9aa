/*
 * Registers the Client.StageResultType values with Lua as integer constants. Lua scripts see
 * Succeed as "Success" and Failed as "Fail", while TimeOut keeps its name.
 */
using LuaInterface;
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class StageResultTypeWrap
	{
		public StageResultTypeWrap()
		{
			
		}

		public static void Register(IntPtr L)
		{
			LuaEnum[] array = new LuaEnum[]
			{
				new LuaEnum("TimeOut", (int)Client.StageResultType.TimeOut),
				new LuaEnum("Success", (int)Client.StageResultType.Succeed),
				new LuaEnum("Fail", (int)Client.StageResultType.Failed),
			};

			LuaManager.RegisterLib(L, "Client.StageResultType", array);
		}
	}
}
