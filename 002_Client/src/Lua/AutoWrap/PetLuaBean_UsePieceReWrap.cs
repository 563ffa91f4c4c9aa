/*
 * Binds Client.PetLuaBean_UsePieceRe into Lua, letting scripts build it from a UsePieceRe object
 * and get or set its four integer fields. Register installs the static functions and the field
 * accessors under the name Client.PetLuaBean_UsePieceRe, with Client.PetLuaBeanBase as its base
 * type. Each accessor expects the target object in stack slot 1; setters take the value from slot
 * 3.
 */
namespace Lua.AutoWrap
{
	using System;
	using LanraRel.Bean;
	using Lua;
	using LuaInterface;
	using UnityEngine;

	public class PetLuaBean_UsePieceReWrap
	{
		public PetLuaBean_UsePieceReWrap()
		{
		}

		/// <summary>
		/// The funcs array supplies the callable statics; the fields array maps each field name to
		/// a getter and setter pair.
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
				new LuaField("petPiece", get_petPiece, set_petPiece),
				new LuaField("petVersion", get_petVersion, set_petVersion)
			};
			LuaManager.RegisterLib(L, "Client.PetLuaBean_UsePieceRe", typeof(Client.PetLuaBean_UsePieceRe), funcs, fields, typeof(Client.PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop gives the number of arguments passed. Only a count of 1 builds an object;
			// any other count raises an error naming the method.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// GetNetObject returns the object in slot 1 and the cast requires it to be a
				// UsePieceRe. The new wrapper is built around it and pushed as the single result.
				UsePieceRe arg0 = (UsePieceRe)LuaManager.GetNetObject(L, 1);
				Client.PetLuaBean_UsePieceRe obj = new Client.PetLuaBean_UsePieceRe(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetLuaBean_UsePieceRe.New" + count);
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Returns one value: the Type of Client.PetLuaBean_UsePieceRe.
			LuaManager.Push(L, typeof(Client.PetLuaBean_UsePieceRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_ret(IntPtr L)
		{
			// If slot 1 holds no object, luaL_error aborts the call, so the cast never sees null.
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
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

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
			// Slot 3 holds the assigned value. The (int) cast drops any fraction, so assigning 3.7
			// leaves ret at 3.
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

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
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

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
			// Same pattern: the object comes from slot 1 and the value from slot 3, truncated to
			// int.
			self.petId = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petPiece(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petPiece on a nil value");
			}

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
			LuaManager.Push(L, self.petPiece);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_petPiece(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petPiece on a nil value");
			}

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
			// A fractional piece count such as 12.5 is stored as 12.
			self.petPiece = (int)LuaManager.GetNumber(L, 3);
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

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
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

			Client.PetLuaBean_UsePieceRe self = (Client.PetLuaBean_UsePieceRe)obj;
			// Setters return 0 because an assignment pushes no result back to Lua.
			self.petVersion = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
