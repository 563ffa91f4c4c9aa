/*
 * Exposes the static PetDecomposeHelper methods to Lua scripts as a library registered under
 * "Client.PetDecomposeHelper". Register must run before scripts can call anything, because it
 * binds each Lua name to one of the private callbacks below. Each callback reads its arguments
 * from the Lua stack of state L, checks how many were passed, calls PetDecomposeHelper, and pushes
 * a single result. On a wrong argument count it raises a Lua error that includes the count
 * actually passed.
 */
using Client;
using JLSGUbWRWlHBPFk832;
using LuaInterface;
using System;

namespace Lua.AutoWrap
{
	public class PetDecomposeHelperWrap
	{
		public PetDecomposeHelperWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(PetDecomposeHelperWrap.New)),
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(PetDecomposeHelperWrap.GetClassType)),
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568328), new LuaCSFunction(PetDecomposeHelperWrap.CanDecompose)),
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568356), new LuaCSFunction(PetDecomposeHelperWrap.GetDecomposePetPiece2GenPieceRate)),
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568426), new LuaCSFunction(PetDecomposeHelperWrap.GetMoneyGenPiece))
			};
			// No fields or properties are exposed, only the five methods above.
			LuaField[] fields = new LuaField[0];
			LuaManager.RegisterLib(L, "Client.PetDecomposeHelper", typeof(PetDecomposeHelper), methods, fields, typeof(object));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int result;
			// Only a call with no arguments constructs an instance. A call with two arguments
			// raises an error that reports 2.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				PetDecomposeHelper petDecomposeHelper = new PetDecomposeHelper();
				LuaManager.Push(L, petDecomposeHelper);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568462) + LuaDLL.lua_gettop(L));
				result = 0;
			}
			return result;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(PetDecomposeHelper));
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int CanDecompose(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			// Overload dispatch runs in order: a SinglePetInfo argument is tried first, and any
			// other single argument is read as a number quality.
			if (num == 1 && LuaManager.CheckTypes(L, 1, typeof(SinglePetInfo)))
			{
				SinglePetInfo singlePet = (SinglePetInfo)LuaManager.GetNetObject(L, 1);
				DecomposeCondition d = PetDecomposeHelper.CanDecompose(singlePet);
				// The enum is pushed as its integer value, so Lua receives a plain number rather
				// than a name.
				LuaDLL.lua_pushnumber(L, (double)((int)d));
				result = 1;
			}
			else if (num == 1)
			{
				// Casting to int truncates the fraction, so 3.7 from Lua becomes quality 3.
				int quality = (int)LuaManager.GetNumber(L, 1);
				DecomposeCondition d2 = PetDecomposeHelper.CanDecompose(quality);
				LuaDLL.lua_pushnumber(L, (double)((int)d2));
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568584) + num);
				result = 0;
			}
			return result;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetDecomposePetPiece2GenPieceRate(IntPtr L)
		{
			int result;
			if (LuaDLL.lua_gettop(L) == 1)
			{
				int arg = (int)LuaManager.GetNumber(L, 1);
				float n = PetDecomposeHelper.GetDecomposePetPiece2GenPieceRate(arg);
				LuaDLL.lua_pushnumber(L, (double)n);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568724) + LuaDLL.lua_gettop(L));
				result = 0;
			}
			return result;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetMoneyGenPiece(IntPtr L)
		{
			int result;
			if (LuaDLL.lua_gettop(L) == 1)
			{
				int arg = (int)LuaManager.GetNumber(L, 1);
				Client.Stock.Money moneyGenPiece = PetDecomposeHelper.GetMoneyGenPiece(arg);
				// The Money result is pushed as an object, not as a number.
				LuaManager.Push(L, moneyGenPiece);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(568906) + LuaDLL.lua_gettop(L));
				result = 0;
			}
			return result;
		}
	}
}
