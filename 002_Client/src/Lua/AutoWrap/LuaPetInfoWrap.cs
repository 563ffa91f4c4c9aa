/*
 * Publishes Client.LuaPetInfo to Lua with a no-argument constructor, its class type, and eight
 * read-write fields. Each field is registered as a getter and setter pair in the fields table.
 * Getters take the object from stack slot 1 and push the field's value, while setters take the
 * object from slot 1 and the new value from slot 3 and leave slot 2 unread. Six fields pass
 * through GetNumber with an int cast, while gradeFishes and petSkillBookDeploys travel as lists of
 * ints through GetList_Int32 and Push. A null object in slot 1 raises a Lua error naming the
 * field.
 */
namespace Lua.AutoWrap
{
	using System;

	public class LuaPetInfoWrap
	{
		public LuaPetInfoWrap ()
		{
			// Avoid warning :Uninstantiated type could be variable
		}

		public static void Register (IntPtr L)
		{
			LuaMethod[] funcs = new LuaMethod[]{new LuaMethod(".ctor", New), new LuaMethod("GetClassType", GetClassType)};
			// The first string of each LuaField is the key that Lua code reads and writes. The
			// accessors refer to the C# members directly, so renaming a member means changing its
			// getter and setter here as well.
			LuaField[] fields = new LuaField[]{new LuaField("petId", get_petId, set_petId), new LuaField("level", get_level, set_level), new LuaField("exp", get_exp, set_exp), new LuaField("quality", get_quality, set_quality), new LuaField("gradation", get_gradation, set_gradation), new LuaField("gradeFishes", get_gradeFishes, set_gradeFishes), new LuaField("petSkillBookDeploys", get_petSkillBookDeploys, set_petSkillBookDeploys), new LuaField("petFightingCapacity", get_petFightingCapacity, set_petFightingCapacity)};
			LuaManager.RegisterLib (L, "Client.LuaPetInfo", typeof(Client.LuaPetInfo), funcs, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int New (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			// Passing any argument fails, and one argument produces "New object failed.1" because
			// the count is appended without a space.
			if (count == 0) {
				Client.LuaPetInfo obj = new Client.LuaPetInfo ();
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
			LuaManager.Push (L, typeof(Client.LuaPetInfo));
			return 1;
		}

		/// <summary>
		/// MonoPInvokeCallback marks each method as a native Lua callback of the LuaCSFunction
		/// shape, so Mono ahead-of-time builds can call it from native code.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_petId (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			// A null result from GetLuaObject raises a Lua error that names the field, which tells
			// a script which access failed.
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument petId");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.petId);
			// Returns 1 because exactly one value, the field, was pushed for Lua to receive.
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_petId (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument petId");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			// The new value sits in slot 3, and GetNumber's result is cast to int before it is
			// stored.
			self.petId = (int)LuaManager.GetNumber (L, 3);
			// Returns 0 because a setter pushes nothing back to Lua.
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_level (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument level");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.level);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_level (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument level");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			self.level = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_exp (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument exp");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.exp);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_exp (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument exp");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			// Same pattern as the other numeric setters: the object comes from slot 1 and the
			// value from slot 3.
			self.exp = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_quality (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument quality");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.quality);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_quality (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument quality");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			self.quality = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_gradation (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument gradation");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.gradation);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_gradation (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument gradation");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			self.gradation = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_gradeFishes (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument gradeFishes");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			// Unlike the numeric fields, gradeFishes is pushed as a List<int> through the general
			// Push overload.
			LuaManager.Push (L, self.gradeFishes);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_gradeFishes (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument gradeFishes");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			// The setter replaces the whole field with the list that GetList_Int32 returns for
			// slot 3, rather than changing the items of the existing list.
			self.gradeFishes = LuaManager.GetList_Int32 (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_petSkillBookDeploys (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument petSkillBookDeploys");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.petSkillBookDeploys);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_petSkillBookDeploys (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument petSkillBookDeploys");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			// This field is replaced in the same whole-list way as gradeFishes.
			self.petSkillBookDeploys = LuaManager.GetList_Int32 (L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int get_petFightingCapacity (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument petFightingCapacity");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			LuaManager.Push (L, self.petFightingCapacity);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int set_petFightingCapacity (IntPtr L)
		{
			object obj = LuaManager.GetLuaObject (L, 1);

			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error (L, "invalid argument petFightingCapacity");
			}
			Client.LuaPetInfo self = (Client.LuaPetInfo)obj;
			// petFightingCapacity is converted like the other numeric fields, so the stored value
			// is the int cast of what GetNumber returns.
			self.petFightingCapacity = (int)LuaManager.GetNumber (L, 3);
			return 0;
		}
	}
}
