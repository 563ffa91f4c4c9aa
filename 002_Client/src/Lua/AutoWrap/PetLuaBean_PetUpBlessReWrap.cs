/*
 * Makes PetLuaBean_PetUpBlessRe usable from Lua. Register builds two callable methods and six
 * field accessors and hands them to LuaManager.RegisterLib under the name
 * Client.PetLuaBean_PetUpBlessRe, with PetLuaBeanBase as the base type. New takes a
 * LanraRel.Bean.PetUpBlessRe from the stack, wraps it in a new bean and pushes that bean back.
 * Each get_ function reads one member of the bean at stack slot 1 and pushes it. Each set_
 * function writes the value at slot 3 into that member. The callbacks are private, so Lua can
 * reach them only after Register has run on that state.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	using Client;

	public class PetLuaBean_PetUpBlessReWrap
	{
		public PetLuaBean_PetUpBlessReWrap()
		{
		}

		/// <summary>
		/// The string keys in both tables are the names Lua code uses, and they match the C# member
		/// names exactly, including case.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			var methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};


			var fields = new LuaField[]
			{
				new LuaField("ret", get_ret, set_ret),
				new LuaField("errorMsg", get_errorMsg, set_errorMsg),
				new LuaField("crit", get_crit, set_crit),
				new LuaField("blessLevel", get_blessLevel, set_blessLevel),
				new LuaField("petCareer", get_petCareer, set_petCareer),
				new LuaField("oldBlessLevel", get_oldBlessLevel, set_oldBlessLevel),
			};

			// The Lua-side name, the wrapped C# type and the base type are passed together, so the
			// name string and the typeof argument must be changed together.
			LuaManager.RegisterLib(L, "Client.PetLuaBean_PetUpBlessRe", typeof(PetLuaBean_PetUpBlessRe), methods, fields, typeof(PetLuaBeanBase));
		}




		/// <summary>
		/// Under the usual lua_CFunction contract, the return value is the number of results left
		/// on the stack: 1 for the new bean, 0 on the error path.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LanraRel.Bean.PetUpBlessRe arg0 = (LanraRel.Bean.PetUpBlessRe)LuaManager.GetNetObject(L, 1);
				var obj = new PetLuaBean_PetUpBlessRe(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}

			// The argument count is appended with no separator, so a call with two arguments
			// reports a message ending in "New2".
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetLuaBean_PetUpBlessRe.New" + count);
			return 0;
		}



		/// <summary>
		/// This pushes the System.Type of the bean class, not the type of this wrapper class.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(PetLuaBean_PetUpBlessRe));
			return 1;
		}


		/// <summary>
		/// The object is taken from slot 1 and the getter returns 1 because it pushes exactly one
		/// value.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ret(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				// A nil or non-bean receiver at slot 1 is reported as a Lua error that names the
				// member being read.
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			LuaManager.Push(L, self.ret);
			return 1;
		}

		/// <summary>
		/// Setters read the new value from slot 3, skip slot 2 and return 0 because they push
		/// nothing.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_ret(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			// The Lua number goes through an explicit Int32 cast before it is stored.
			self.ret = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_errorMsg(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index errorMsg on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			LuaManager.Push(L, self.errorMsg);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_errorMsg(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index errorMsg on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			// errorMsg is the only string member, so it is the only setter here that uses
			// GetString.
			self.errorMsg = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_crit(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index crit on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			LuaManager.Push(L, self.crit);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_crit(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index crit on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			// crit is the only boolean member and is read with GetBoolean, not GetNumber.
			self.crit = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_blessLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index blessLevel on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			LuaManager.Push(L, self.blessLevel);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_blessLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index blessLevel on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			self.blessLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_petCareer(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petCareer on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			LuaManager.Push(L, self.petCareer);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_petCareer(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petCareer on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			self.petCareer = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}


		/// <summary>
		/// oldBlessLevel uses the same slot 1 read and null check as the other getters, so only the
		/// member name differs.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_oldBlessLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index oldBlessLevel on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			LuaManager.Push(L, self.oldBlessLevel);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_oldBlessLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index oldBlessLevel on a nil value");
			}

			PetLuaBean_PetUpBlessRe self = (PetLuaBean_PetUpBlessRe)obj;
			// This follows the same Int32 path as blessLevel, so Lua code must send both values as
			// numbers.
			self.oldBlessLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
