/*
 * Exposes the static helpers of Client.GameTimeTool to Lua under "Client.GameTimeTool". No object
 * is passed, so arguments start at stack slot 1. Each callback converts Lua numbers to the C#
 * types and pushes its result back as a Lua number. No fields are registered.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameTimeToolWrap
	{       
		public GameTimeToolWrap()
		{

		}


		public static void Register(IntPtr L)
		{
			LuaMethod[] rMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("CalculateUTCTime", CalculateUTCTime),
				new LuaMethod("GetOneDayZeroHourUTCMsByTimeOff", GetOneDayZeroHourUTCMsByTimeOff),
				new LuaMethod("GetOneDayZeroHourUTCMsByUTCMS", GetOneDayZeroHourUTCMsByUTCMS),
			};

			LuaField[] rFields = new LuaField[]
			{
			};

			LuaManager.RegisterLib(L, "Client.GameTimeTool", typeof(Client.GameTimeTool), rMethods, rFields, typeof(System.Object));            
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);

			if (iParamCount == 0)
			{
				var vRealObj = new Client.GameTimeTool();
				LuaManager.Push(L, vRealObj);

				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameTimeTool.New, param count =" + iParamCount);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.GameTimeTool));
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalculateUTCTime(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			// Four arguments select the overload without an offset, as in CalculateUTCTime(start,
			// y, m, d); five select the one with an int offset; any other count raises the error
			// below.
			if (iParamCount == 4)
			{
				long vServerStartTimestampMS;
				// Slot 1 holds the first real argument because the call is static; the start
				// timestamp is truncated to whole milliseconds.
				vServerStartTimestampMS = (long)LuaManager.GetNumber(L, 1);
				int vYear;
				vYear = (int)LuaManager.GetNumber(L, 2);
				int vMonth;
				vMonth = (int)LuaManager.GetNumber(L, 3);
				int vDay;
				vDay = (int)LuaManager.GetNumber(L, 4);
				double ret = Client.GameTimeTool.CalculateUTCTime(vServerStartTimestampMS, vYear, vMonth, vDay);
				// The result is already a double, so it is pushed unchanged.
				LuaDLL.lua_pushnumber(L, (double)ret);
				
				return 1;                
			}
			if (iParamCount == 5)
			{
				long vServerStartTimestampMS;
				vServerStartTimestampMS = (long)LuaManager.GetNumber(L, 1);
				int vYear;
				vYear = (int)LuaManager.GetNumber(L, 2);
				int vMonth;
				vMonth = (int)LuaManager.GetNumber(L, 3);
				int vDay;
				vDay = (int)LuaManager.GetNumber(L, 4);
				int vOffset;
				vOffset = (int)LuaManager.GetNumber(L, 5);
				double ret = Client.GameTimeTool.CalculateUTCTime(vServerStartTimestampMS, vYear, vMonth, vDay, vOffset);
				LuaDLL.lua_pushnumber(L, (double)ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: CalculateUTCTime, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetOneDayZeroHourUTCMsByTimeOff(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				// Unboxes the object in slot 1 to DateTimeOffset; null or any other type makes
				// this cast throw instead of raising the Lua error below.
				var vUTCMS = (DateTimeOffset)LuaManager.GetNetObject(L, 1);
				var ret = Client.GameTimeTool.GetOneDayZeroHourUTCMsByTimeOff(vUTCMS);
				LuaDLL.lua_pushnumber(L, (double)ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetOneDayZeroHourUTCMsByTimeOff, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetOneDayZeroHourUTCMsByUTCMS(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				long vUTCMS;
				// Fractional milliseconds are cut off, so 1500.8 is passed as 1500.
				vUTCMS = (long)LuaManager.GetNumber(L, 1);
				var ret = Client.GameTimeTool.GetOneDayZeroHourUTCMsByUTCMS(vUTCMS);
				// The result is converted to double for lua_pushnumber.
				LuaDLL.lua_pushnumber(L, (double)ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetOneDayZeroHourUTCMsByUTCMS, param count =" + iParamCount);
			return 0;
		}

	}
}
