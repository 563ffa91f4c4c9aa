/*
 * Makes PetLuaBean_ReBirthPetRe usable from Lua as Client.PetLuaBean_ReBirthPetRe, with
 * PetLuaBeanBase as the base type. Register lists New, GetClassType and three numeric fields: ret,
 * petId and PetPieceNum. The getters push the member of the bean at slot 1, and the setters store
 * the number at slot 3 after an Int32 cast.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	using Client;

	public class PetLuaBean_ReBirthPetReWrap
	{
		public PetLuaBean_ReBirthPetReWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			var methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};


			// PetPieceNum starts with a capital letter, so Lua code must use that exact spelling.
			var fields = new LuaField[]
			{
				new LuaField("ret", get_ret, set_ret),
				new LuaField("petId", get_petId, set_petId),
				new LuaField("PetPieceNum", get_PetPieceNum, set_PetPieceNum),
			};

			LuaManager.RegisterLib(L, "Client.PetLuaBean_ReBirthPetRe", typeof(PetLuaBean_ReBirthPetRe), methods, fields, typeof(PetLuaBeanBase));
		}




		/// <summary>
		/// Only a single LanraRel.Bean.ReBirthPetRe argument is accepted. Any other count reaches the
		/// Lua error below.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LanraRel.Bean.ReBirthPetRe arg0 = (LanraRel.Bean.ReBirthPetRe)LuaManager.GetNetObject(L, 1);
				var obj = new PetLuaBean_ReBirthPetRe(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}

			// With three arguments the message ends in "New3" because the count is appended with
			// no separator.
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetLuaBean_ReBirthPetRe.New" + count);
			return 0;
		}



		/// <summary>
		/// This returns the bean class's System.Type, not that of the wrapper.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(PetLuaBean_ReBirthPetRe));
			return 1;
		}


		/// <summary>
		/// The getter pushes one value and returns 1. A nil receiver raises the Lua error that
		/// names ret.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ret(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			PetLuaBean_ReBirthPetRe self = (PetLuaBean_ReBirthPetRe)obj;
			LuaManager.Push(L, self.ret);
			return 1;
		}

		/// <summary>
		/// The setter takes the receiver from slot 1 and the value from slot 3, and returns 0
		/// because it pushes nothing.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_ret(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ret on a nil value");
			}

			PetLuaBean_ReBirthPetRe self = (PetLuaBean_ReBirthPetRe)obj;
			self.ret = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_petId(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petId on a nil value");
			}

			PetLuaBean_ReBirthPetRe self = (PetLuaBean_ReBirthPetRe)obj;
			LuaManager.Push(L, self.petId);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_petId(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petId on a nil value");
			}

			PetLuaBean_ReBirthPetRe self = (PetLuaBean_ReBirthPetRe)obj;
			// petId is written through the same Int32 cast as the other two members, so this bean
			// has no string or boolean member.
			self.petId = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_PetPieceNum(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetPieceNum on a nil value");
			}

			PetLuaBean_ReBirthPetRe self = (PetLuaBean_ReBirthPetRe)obj;
			LuaManager.Push(L, self.PetPieceNum);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_PetPieceNum(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetPieceNum on a nil value");
			}

			PetLuaBean_ReBirthPetRe self = (PetLuaBean_ReBirthPetRe)obj;
			// PetPieceNum follows the same read, check and cast steps as ret and petId.
			self.PetPieceNum = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
