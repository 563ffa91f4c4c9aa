/*
 * Makes PetLuaBean_PetUpSpiritRe usable from Lua as Client.PetLuaBean_PetUpSpiritRe. Register
 * gives LuaManager.RegisterLib two static methods and seven field accessors, with PetLuaBeanBase
 * as the base type. New builds the bean from a single LanraRel.Bean.PetUpSpiritRe on the stack and
 * pushes it. The getters push one member of the bean at slot 1. The setters copy the value at slot
 * 3 into that member. The members are ret, errorMsg, crit, spiritLevel, spiritType, petCareer and
 * oldSpiritLevel. Each accessor works only on the instance passed to it and keeps no state of its
 * own.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	using Client;

	public class PetLuaBean_PetUpSpiritReWrap
	{
		public PetLuaBean_PetUpSpiritReWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			var methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};


			// This table has one more entry than the bless reply, spiritType, so the field list
			// differs between the two wrappers and must not be copied between them.
			var fields = new LuaField[]
			{
				new LuaField("ret", get_ret, set_ret),
				new LuaField("errorMsg", get_errorMsg, set_errorMsg),
				new LuaField("crit", get_crit, set_crit),
				new LuaField("spiritLevel", get_spiritLevel, set_spiritLevel),
				new LuaField("spiritType", get_spiritType, set_spiritType),
				new LuaField("petCareer", get_petCareer, set_petCareer),
				new LuaField("oldSpiritLevel", get_oldSpiritLevel, set_oldSpiritLevel),
			};

			// RegisterLib gets the bean type, not this wrapper's type, so the methods and fields
			// above are attached to PetLuaBean_PetUpSpiritRe.
			LuaManager.RegisterLib(L, "Client.PetLuaBean_PetUpSpiritRe", typeof(PetLuaBean_PetUpSpiritRe), methods, fields, typeof(PetLuaBeanBase));
		}




		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// lua_gettop gives the number of arguments Lua passed. Only exactly one is accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Slot 1 must hold a LanraRel.Bean.PetUpSpiritRe. Any other reply type makes the cast
				// throw before a wrapper is created.
				LanraRel.Bean.PetUpSpiritRe arg0 = (LanraRel.Bean.PetUpSpiritRe)LuaManager.GetNetObject(L, 1);
				var obj = new PetLuaBean_PetUpSpiritRe(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}

			// The count is appended directly to the method name, so a call with no arguments
			// produces a message ending in "New0".
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetLuaBean_PetUpSpiritRe.New" + count);
			return 0;
		}



		/// <summary>
		/// This lets Lua code get the System.Type of the bean class itself, for example to compare
		/// it against other types through LuaManager.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(PetLuaBean_PetUpSpiritRe));
			return 1;
		}


		/// <summary>
		/// The receiver must be at slot 1. The getter returns 1 to tell Lua that one value was
		/// pushed.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ret(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				// The error text names the member, which shows which access hit a nil receiver.
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			LuaManager.Push(L, self.ret);
			return 1;
		}

		/// <summary>
		/// The assigned value is taken from slot 3 and slot 2 is skipped. The setter returns 0
		/// because nothing is pushed back.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_ret(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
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

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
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

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			// GetString is used here because errorMsg is the only text member of this bean.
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

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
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

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			// The boolean read is kept separate from the numeric members, which all go through
			// GetNumber.
			self.crit = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_spiritLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index spiritLevel on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			LuaManager.Push(L, self.spiritLevel);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_spiritLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index spiritLevel on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			// The number from Lua is narrowed with an explicit Int32 cast before it is stored.
			self.spiritLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_spiritType(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index spiritType on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			LuaManager.Push(L, self.spiritType);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_spiritType(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index spiritType on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			// spiritType is stored as an Int32 like the level members, so Lua has to send a number
			// here.
			self.spiritType = (System.Int32)LuaManager.GetNumber(L, 3);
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

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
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

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			self.petCareer = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}


		/// <summary>
		/// oldSpiritLevel and spiritLevel are separate members with separate accessors. Reading one
		/// never touches the other.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_oldSpiritLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index oldSpiritLevel on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			LuaManager.Push(L, self.oldSpiritLevel);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_oldSpiritLevel(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index oldSpiritLevel on a nil value");
			}

			PetLuaBean_PetUpSpiritRe self = (PetLuaBean_PetUpSpiritRe)obj;
			// This uses the same Int32 path as spiritLevel, so both old and new levels arrive with
			// matching types.
			self.oldSpiritLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
