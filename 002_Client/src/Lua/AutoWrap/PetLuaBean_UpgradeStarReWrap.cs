/*
 * Exposes the C# type Client.PetLuaBean_UpgradeStarRe to Lua scripts: Lua can construct one from
 * an UpgradeStarRe object and read or write its five integer fields. Register must run on a Lua
 * state before any of the callbacks are used, because it installs them by name. After that, Lua
 * calls New, GetClassType and the getter/setter pairs directly. Each getter and setter finds the
 * target object in stack slot 1.
 */
namespace Lua.AutoWrap
{
	using System;
	using LanraRel.Bean;
	using Lua;
	using LuaInterface;
	using UnityEngine;

	public class PetLuaBean_UpgradeStarReWrap
	{
		public PetLuaBean_UpgradeStarReWrap()
		{
		}

		/// <summary>
		/// Builds two tables and hands them to LuaManager.RegisterLib. One table lists the static
		/// functions callable as Client.PetLuaBean_UpgradeStarRe.New and .GetClassType. The other
		/// pairs each field name with its getter and setter.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] funcs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType)
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("ret", get_ret, set_ret),
				new LuaField("petId", get_petId, set_petId),
				new LuaField("newStar", get_newStar, set_newStar),
				new LuaField("pieceNum", get_pieceNum, set_pieceNum),
				new LuaField("petVersion", get_petVersion, set_petVersion)
			};
			// Passing typeof(Client.PetLuaBeanBase) as the last argument names the base type
			// registered alongside this one.
			LuaManager.RegisterLib(L, "Client.PetLuaBean_UpgradeStarRe", typeof(Client.PetLuaBean_UpgradeStarRe), funcs, fields, typeof(Client.PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// The constructor path accepts exactly one argument. Calling New() with zero or two
			// arguments goes to the luaL_error branch, and the count is appended to the message.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The cast to UpgradeStarRe throws if slot 1 holds an object of another type.
				UpgradeStarRe arg0 = (UpgradeStarRe)LuaManager.GetNetObject(L, 1);
				Client.PetLuaBean_UpgradeStarRe obj = new Client.PetLuaBean_UpgradeStarRe(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// luaL_error raises a Lua error and does not return normally, so the return 0
				// below is not the usual exit.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetLuaBean_UpgradeStarRe.New" + count);
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object itself, so Lua receives a type handle rather than an
			// instance.
			LuaManager.Push(L, typeof(Client.PetLuaBean_UpgradeStarRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_ret(IntPtr L)
		{
			// Slot 1 is the object being indexed. A nil there is reported as a Lua error before
			// the cast below can run.
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			// Pushing one value and returning 1 tells Lua that this getter produced a single
			// result.
			LuaManager.Push(L, self.ret);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_ret(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			// The new value is read from slot 3, so slot 2 is left for the field key. The double
			// is cast to int, which truncates toward zero: 7.9 stores 7 and -2.5 stores -2.
			self.ret = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petId on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			LuaManager.Push(L, self.petId);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_petId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petId on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			// Same slot-3 read and truncation as set_ret. Returning 0 means the assignment pushes
			// no result back to Lua.
			self.petId = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_newStar(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index newStar on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			LuaManager.Push(L, self.newStar);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_newStar(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index newStar on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			// A fractional star value such as 4.99 is stored as 4.
			self.newStar = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_pieceNum(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pieceNum on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			LuaManager.Push(L, self.pieceNum);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_pieceNum(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pieceNum on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			// A Lua number 10.0 stores 10, and 10.6 also stores 10.
			self.pieceNum = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petVersion(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petVersion on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			LuaManager.Push(L, self.petVersion);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_petVersion(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petVersion on a nil value");
			}

			Client.PetLuaBean_UpgradeStarRe self = (Client.PetLuaBean_UpgradeStarRe)obj;
			// Same conversion as the other setters: petVersion takes the truncated integer from
			// slot 3.
			self.petVersion = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
