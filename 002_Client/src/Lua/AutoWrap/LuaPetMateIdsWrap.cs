/*
 * Lets Lua create and use Client.UI.Window.LuaPetMateIds objects, registered under that full name
 * with a constructor, the class type and two integer fields, pet_id1 and pet_id2. Every field
 * access has the same shape. The getter reads the object from slot 1 and pushes the field, and the
 * setter reads the object from slot 1 and the new number from slot 3, then stores it through an
 * int cast. Each setter stores what it reads without comparing pet_id1 and pet_id2.
 */
namespace Lua.AutoWrap
{
	using System;

	public class LuaPetMateIdsWrap
	{
		public LuaPetMateIdsWrap ()
		{
			// Avoid warning :Uninstantiated type could be variable
		}

		public static void Register (IntPtr L)
		{
			LuaMethod[] funcs = new LuaMethod[]{new LuaMethod(".ctor", New), new LuaMethod("GetClassType", GetClassType)};
			// pet_id1 and pet_id2 are the Lua keys, and each pairs its getter with its setter in
			// that order.
			LuaField[] fields = new LuaField[]{new LuaField("pet_id1", get_pet_id1, set_pet_id1), new LuaField("pet_id2", get_pet_id2, set_pet_id2)};
			LuaManager.RegisterLib (L, "Client.UI.Window.LuaPetMateIds", typeof(Client.UI.Window.LuaPetMateIds), funcs, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int New (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			// Only zero arguments are accepted, so LuaPetMateIds.New(1, 2) fails with "New object
			// failed.2" instead of setting the ids. Scripts create the object first and assign the
			// fields afterwards.
			if (count == 0) {
				Client.UI.Window.LuaPetMateIds obj = new Client.UI.Window.LuaPetMateIds ();
				LuaManager.Push (L, obj);
				return 1;
			}  else {
					LuaInterface.LuaDLL.luaL_error (L, "New object failed." + count);
					return 0;
				}
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType (IntPtr L)
		{
			LuaManager.Push (L, typeof(Client.UI.Window.LuaPetMateIds));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_pet_id1 (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument pet_id1");
			}
			// The cast throws if slot 1 holds a C# object of a different type.
			Client.UI.Window.LuaPetMateIds self = (Client.UI.Window.LuaPetMateIds)obj;
			LuaManager.Push (L, self.pet_id1);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_pet_id1 (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument pet_id1");
			}
			Client.UI.Window.LuaPetMateIds self = (Client.UI.Window.LuaPetMateIds)obj;
			// The value from slot 3 replaces pet_id1 outright, and the method returns 0 because
			// nothing is pushed.
			self.pet_id1 = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_pet_id2 (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument pet_id2");
			}
			Client.UI.Window.LuaPetMateIds self = (Client.UI.Window.LuaPetMateIds)obj;
			LuaManager.Push (L, self.pet_id2);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_pet_id2 (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument pet_id2");
			}
			Client.UI.Window.LuaPetMateIds self = (Client.UI.Window.LuaPetMateIds)obj;
			// pet_id2 is set the same way as pet_id1, independently of it.
			self.pet_id2 = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}
	}
}
