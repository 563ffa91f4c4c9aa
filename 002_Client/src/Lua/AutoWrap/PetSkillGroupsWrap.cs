/*
 * Exposes PetSkillGroups to Lua as Client.UI.Window.PetSkillGroups, with a zero-argument
 * constructor, the class type and one read-write field, group_list. That field is a list of
 * Metadata.PetSkillGroup items. The getter and setter use the same stack layout as the other
 * wrappers: the object sits in slot 1 and an assigned value in slot 3.
 */
namespace Lua.AutoWrap
{
	using System;
	using System.Collections.Generic;
	using Lua;
	using LuaInterface;

	public class PetSkillGroupsWrap
	{
		public PetSkillGroupsWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("group_list", get_group_list, set_group_list),
			};
			LuaManager.RegisterLib(L, "Client.UI.Window.PetSkillGroups", typeof(Client.UI.Window.PetSkillGroups), regs, fields, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.UI.Window.PetSkillGroups obj = new Client.UI.Window.PetSkillGroups();
				LuaManager.Push(L, obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PetSkillGroups.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.UI.Window.PetSkillGroups));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_group_list(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index group_list on a nil value");
			}

			Client.UI.Window.PetSkillGroups obj = (Client.UI.Window.PetSkillGroups)o;
			// The explicit type argument selects the generic Push overload, using the list's
			// element type.
			LuaManager.Push<Metadata.PetSkillGroup>(L, obj.group_list);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_group_list(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index group_list on a nil value");
			}

			Client.UI.Window.PetSkillGroups obj = (Client.UI.Window.PetSkillGroups)o;
			// The value in slot 3 must wrap a List of Metadata.PetSkillGroup; any other object
			// makes this cast throw InvalidCastException.
			obj.group_list = (List<Metadata.PetSkillGroup>)LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
