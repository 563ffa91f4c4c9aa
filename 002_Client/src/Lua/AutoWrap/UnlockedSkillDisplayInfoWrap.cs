/*
 * Lets Lua create Client.UnlockedSkillDisplayInfo objects and read or write their four string
 * members. Register binds New, GetClassType and four getter/setter pairs through
 * LuaManager.RegisterLib. Each accessor fetches its target from stack slot 1 with GetLuaObject and
 * casts it. Getters push the member's current value and return 1. Setters read the new value as a
 * string from slot 3 and return 0. Adding a member means writing another pair and growing the
 * fields array to match.
 */
using System;
using Lua;
using Client;

namespace Lua.AutoWrap
{
	public class UnlockedSkillDisplayInfoWrap
	{
		public UnlockedSkillDisplayInfoWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[2]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157220), new LuaInterface.LuaCSFunction(New)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157230), new LuaInterface.LuaCSFunction(GetClassType))
			};
			// Each entry pairs a getter with a setter, so all four members are writable from Lua.
			// The array length must equal the number of entries.
			Lua.LuaField[] fields = new Lua.LuaField[4]
			{
				new Lua.LuaField(StringDecryptor.Strings.Get(913912), new LuaInterface.LuaCSFunction(get_skillName), new LuaInterface.LuaCSFunction(set_skillName)), 
				new Lua.LuaField(StringDecryptor.Strings.Get(913934), new LuaInterface.LuaCSFunction(get_skillAtlas), new LuaInterface.LuaCSFunction(set_skillAtlas)), 
				new Lua.LuaField(StringDecryptor.Strings.Get(913958), new LuaInterface.LuaCSFunction(get_skillIcon), new LuaInterface.LuaCSFunction(set_skillIcon)), 
				new Lua.LuaField(StringDecryptor.Strings.Get(913980), new LuaInterface.LuaCSFunction(get_skillIconTexturePath), new LuaInterface.LuaCSFunction(set_skillIconTexturePath))
			};
			Lua.LuaManager.RegisterLib(L, "Client.UnlockedSkillDisplayInfo", typeof(global::Client.UnlockedSkillDisplayInfo), methods, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			global::Client.UnlockedSkillDisplayInfo obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted. The object is built with its
			// parameterless constructor and pushed as the single result.
			if (num == 0)
			{
				obj = new global::Client.UnlockedSkillDisplayInfo();
				Lua.LuaManager.Push(L, obj);

				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914024) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			// Pushes the System.Type for the class, not an instance.
			Lua.LuaManager.Push(L, typeof(global::Client.UnlockedSkillDisplayInfo));

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_skillName(System.IntPtr L)
		{
			// Slot 1 is the object whose member is read. When GetLuaObject yields null, a Lua
			// error is raised instead of reading the member.
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914158));
			}

			// This is a direct cast, so an object of another type in slot 1 throws
			// InvalidCastException rather than raising a Lua error.
			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;

			Lua.LuaManager.Push(L, info.skillName);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_skillName(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914240));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;
			// The assigned value is taken from slot 3. Slot 2 is not read here or in any other
			// setter in this wrapper.
			info.skillName = Lua.LuaManager.GetString(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_skillAtlas(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914322));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;

			Lua.LuaManager.Push(L, info.skillAtlas);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_skillAtlas(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914406));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;
			// GetString converts the slot-3 value, so the member only ever receives what GetString
			// returns.
			info.skillAtlas = Lua.LuaManager.GetString(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_skillIcon(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914490));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;

			Lua.LuaManager.Push(L, info.skillIcon);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_skillIcon(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914572));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;
			info.skillIcon = Lua.LuaManager.GetString(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_skillIconTexturePath(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914654));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;

			// Returning 1 hands the pushed path back as the field's value in Lua.
			Lua.LuaManager.Push(L, info.skillIconTexturePath);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_skillIconTexturePath(System.IntPtr L)
		{
			object LuaObject = Lua.LuaManager.GetLuaObject(L, 1);

			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914758));
			}

			global::Client.UnlockedSkillDisplayInfo info = (global::Client.UnlockedSkillDisplayInfo)LuaObject;
			info.skillIconTexturePath = Lua.LuaManager.GetString(L, 3);

			return 0;
		}
	}
}
