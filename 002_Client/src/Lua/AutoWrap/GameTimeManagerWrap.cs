/*
 * Exposes Client.GameTimeManager to Lua as "Client.GameTimeManager": Register binds a table of
 * static callbacks plus an Instance field to the Lua state. Each callback counts its stack
 * arguments with lua_gettop, casts them to the C# parameter types, forwards the call to the
 * managed object and pushes any result back. Instance methods expect the object itself in stack
 * slot 1, as Lua's colon syntax supplies it, so every count includes that extra slot. A callback
 * returns the number of results it pushed: 0 for void calls, 1 otherwise.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state; apart from the empty constructor, every member is static and reached from
	/// Lua only through Register.
	/// </summary>
	public class GameTimeManagerWrap
	{       
		public GameTimeManagerWrap()
		{

		}


		/// <summary>
		/// Must run against a live Lua state before any script uses Client.GameTimeManager, since
		/// the callbacks are only reachable through the names bound here.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry maps a Lua-visible name to its callback; a callback left out of this
			// array cannot be called from Lua.
			LuaMethod[] rMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("ClearRoleTime", ClearRoleTime),
				new LuaMethod("ClearServerTime", ClearServerTime),
				new LuaMethod("GetCurLocalTimeInfo", GetCurLocalTimeInfo),
				new LuaMethod("GetCurServerTimeInfo", GetCurServerTimeInfo),
				new LuaMethod("GetCurServerTimeOff", GetCurServerTimeOff),
				new LuaMethod("GetCurUTCTimeMS", GetCurUTCTimeMS),
				new LuaMethod("GetLocalTimeInfoByServerMS", GetLocalTimeInfoByServerMS),
				new LuaMethod("GetLocalTimeInfoByUTCMS", GetLocalTimeInfoByUTCMS),
				new LuaMethod("GetRoleCreateUTCForCalculateMs", GetRoleCreateUTCForCalculateMs),
				new LuaMethod("GetServerStartUTCForCalculateMs", GetServerStartUTCForCalculateMs),
				new LuaMethod("GetUTCMSByTimeInfoContainServerZone", GetUTCMSByTimeInfoContainServerZone),
				
				new LuaMethod("SyncServerTime", SyncServerTime),
				new LuaMethod("Tick", Tick),
			};

			// Reads of Instance go to get_Instance and writes go to set_Instance, so Lua reaches
			// the static property on each access.
			LuaField[] rFields = new LuaField[]
			{
				new LuaField("Instance", get_Instance, set_Instance),
			};

			LuaManager.RegisterLib(L, "Client.GameTimeManager", typeof(Client.GameTimeManager), rMethods, rFields, typeof(System.Object));            
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// The argument count is the only check made before arguments are read; their types are
			// not checked here.
			int iParamCount = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments, so New() succeeds and any argument leads to the
			// error below.
			if (iParamCount == 0)
			{
				var vRealObj = new Client.GameTimeManager();
				LuaManager.Push(L, vRealObj);

				return 1;
			}

			// Raises a Lua error that names the received count; for example, New(5) reports "param
			// count =1".
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameTimeManager.New, param count =" + iParamCount);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object for the class, not an instance, and reads no
			// arguments.
			LuaManager.Push(L, typeof(Client.GameTimeManager));
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearRoleTime(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			// A count of 1 is just the object, as in mgr:ClearRoleTime(); calling it with a dot
			// and no object gives 0 and the error below.
			if (iParamCount == 1)
			{
				// If slot 1 yields an object of another type, this cast throws
				// InvalidCastException.
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				vThis.ClearRoleTime();
				
				// Void call, so nothing is pushed and Lua receives 0 results.
				return 0;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: ClearRoleTime, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearServerTime(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				vThis.ClearServerTime();
				
				return 0;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: ClearServerTime, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCurLocalTimeInfo(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				int[] ret = vThis.GetCurLocalTimeInfo();
				LuaManager.Push(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetCurLocalTimeInfo, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCurServerTimeInfo(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				int[] ret = vThis.GetCurServerTimeInfo();
				LuaManager.Push(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetCurServerTimeInfo, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCurServerTimeOff(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				// The result type comes from GetCurServerTimeOff and goes through the general
				// LuaManager.Push, not lua_pushnumber.
				var ret = vThis.GetCurServerTimeOff();
				LuaManager.Push(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetCurServerTimeOff, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCurUTCTimeMS(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				long ret = vThis.GetCurUTCTimeMS();
				// lua_pushnumber takes a double, so the long becomes a Lua number; millisecond
				// values stay exact up to 2^53 ms, which is over 285,000 years.
				LuaDLL.lua_pushnumber(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetCurUTCTimeMS, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetLocalTimeInfoByServerMS(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			// Two slots: the object and a timestamp in milliseconds.
			if (iParamCount == 2)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				long vTimeStampMs;
				// The cast truncates toward zero, so 1700000000000.9 is passed as 1700000000000.
				vTimeStampMs = (long)LuaManager.GetNumber(L, 2);
				int[] ret = vThis.GetLocalTimeInfoByServerMS(vTimeStampMs);
				LuaManager.Push(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetLocalTimeInfoByServerMS, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetLocalTimeInfoByUTCMS(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 2)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				long vTimeStampMs;
				vTimeStampMs = (long)LuaManager.GetNumber(L, 2);
				int[] ret = vThis.GetLocalTimeInfoByUTCMS(vTimeStampMs);
				LuaManager.Push(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetLocalTimeInfoByUTCMS, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetRoleCreateUTCForCalculateMs(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				long ret = vThis.GetRoleCreateUTCForCalculateMs();
				LuaDLL.lua_pushnumber(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetRoleCreateUTCForCalculateMs, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetServerStartUTCForCalculateMs(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 1)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				long ret = vThis.GetServerStartUTCForCalculateMs();
				LuaDLL.lua_pushnumber(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetServerStartUTCForCalculateMs, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetUTCMSByTimeInfoContainServerZone(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			// Six slots: the object, then year, month, day, hour and minute in that order; there
			// is no seconds argument.
			if (iParamCount == 6)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				int vYear;
				// Each field is cast from double to int, dropping any fraction; for example, a
				// month of 3.7 becomes 3.
				vYear = (int)LuaManager.GetNumber(L, 2);
				int vMonth;
				vMonth = (int)LuaManager.GetNumber(L, 3);
				int vDay;
				vDay = (int)LuaManager.GetNumber(L, 4);
				int vHour;
				vHour = (int)LuaManager.GetNumber(L, 5);
				int vMinute;
				vMinute = (int)LuaManager.GetNumber(L, 6);
				long ret = vThis.GetUTCMSByTimeInfoContainServerZone(vYear, vMonth, vDay, vHour, vMinute);
				LuaDLL.lua_pushnumber(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GetUTCMSByTimeInfoContainServerZone, param count =" + iParamCount);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SyncServerTime(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			// Five slots: the object, the UTC time in ms, an int offset, then the role-creation
			// and server-start timestamps in ms; the Lua arguments must follow this order.
			if (iParamCount == 5)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				long vUTCMs;
				vUTCMs = (long)LuaManager.GetNumber(L, 2);
				int vOffset;
				// The offset is truncated to an int, so fractional values are lost.
				vOffset = (int)LuaManager.GetNumber(L, 3);
				long vRoleCreateServerTimestampMS;
				vRoleCreateServerTimestampMS = (long)LuaManager.GetNumber(L, 4);
				long vServerStartTimestampMS;
				vServerStartTimestampMS = (long)LuaManager.GetNumber(L, 5);
				vThis.SyncServerTime(vUTCMs, vOffset, vRoleCreateServerTimestampMS, vServerStartTimestampMS);
				
				return 0;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: SyncServerTime, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Tick(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 2)
			{
				Client.GameTimeManager vThis = (Client.GameTimeManager)LuaManager.GetNetObject(L, 1);
				float vDeltaTime;
				// The delta is narrowed from double to float, which keeps about seven significant
				// digits.
				vDeltaTime = (float)LuaManager.GetNumber(L, 2);
				vThis.Tick(vDeltaTime);
				
				return 0;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Tick, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Instance(IntPtr L)
		{
			// Reads the static property at call time, so the next read sees a value stored by
			// set_Instance.
			LuaManager.Push(L, Client.GameTimeManager.Instance);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Instance(IntPtr L)
		{
			// Reads the new value from stack slot 3, not slot 1; slots 1 and 2 are not read.
			Client.GameTimeManager.Instance = (Client.GameTimeManager)LuaManager.GetNetObject(L, 3);
			return 0;
		}

	}
}
