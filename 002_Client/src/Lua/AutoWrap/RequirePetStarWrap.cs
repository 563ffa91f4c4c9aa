/*
 * Exposes Metadata.RequirePetStar to Lua through a zero-argument constructor, a type query, a
 * string conversion and five field getters, registered with object as the base type. Method
 * callbacks check the exact argument count with lua_gettop and report a mismatch through
 * luaL_error with the count appended. The getters pull the target from stack slot 1 and push one
 * member value each.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class RequirePetStarWrap
	{
		public RequirePetStarWrap() => ModuleInitializer.Runtime.Initialize();

		public static void Register(IntPtr L)
		{
			// The three method names use the same Strings.Decrypt keys as the New, GetClassType
			// and __tostring entries in RecipeTemplateWrap.
			var luaMethod = new Lua.LuaMethod[3]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(157220), New),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(157230), GetClassType),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(54038), __tostring)
			};
			// Five fields, each with a get_ callback and null as the third argument; the array
			// length must equal the number of entries.
			var luaField = new Lua.LuaField[5]
			{
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(685562), get_require_id, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(685586), get_friend_stat_description, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(685636), get_friend_stat_name, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(685672), get_detailed_description, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(685716), get_stat_up, null)
			};
			// Registered under the name from Strings.Decrypt(685734), with object passed as the
			// base type.
			Lua.LuaManager.RegisterLib(L, StringDecryptor.Strings.Decrypt(685734), typeof(Metadata.RequirePetStar), luaMethod, luaField, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RequirePetStar requirePetStar;
			if (num == 0)
			{
				// Only a zero-argument call builds an object; the new instance is pushed as the
				// single result.
				requirePetStar = new Metadata.RequirePetStar();
				Lua.LuaManager.Push(L, requirePetStar);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(685784) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Ignores any arguments and pushes the System.Type of RequirePetStar.
			Lua.LuaManager.Push(L, typeof(Metadata.RequirePetStar));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RequirePetStar requirePetStar;
			if (num == 1)
			{
				// The cast throws InvalidCastException if slot 1 holds a different .NET type.
				requirePetStar = (Metadata.RequirePetStar)Lua.LuaManager.GetNetObject(L, 1);
				string str = requirePetStar.ToString();
				LuaInterface.LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(685898) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_require_id(IntPtr L)
		{
			// A null target from slot 1 sends a fixed message to luaL_error, with no count
			// appended.
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(686026));
			}
			var requirePetStar = (Metadata.RequirePetStar)luaObject;
			Lua.LuaManager.Push(L, requirePetStar.require_id);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_friend_stat_description(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(686110));
			}
			var requirePetStar = (Metadata.RequirePetStar)luaObject;
			Lua.LuaManager.Push(L, requirePetStar.friend_stat_description);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_friend_stat_name(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(686220));
			}
			var requirePetStar = (Metadata.RequirePetStar)luaObject;
			Lua.LuaManager.Push(L, requirePetStar.friend_stat_name);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_detailed_description(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(686316));
			}
			var requirePetStar = (Metadata.RequirePetStar)luaObject;
			Lua.LuaManager.Push(L, requirePetStar.detailed_description);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_stat_up(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(686420));
			}
			var requirePetStar = (Metadata.RequirePetStar)luaObject;
			// stat_up goes through the generic Push<Metadata.StatUp> overload and is returned as
			// one Lua value.
			Lua.LuaManager.Push<Metadata.StatUp>(L, requirePetStar.stat_up);
			return 1;
		}
	}
}
