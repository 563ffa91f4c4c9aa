/*
 * Exposes PetSkillGroup objects to Lua under the name Client.UI.Window.PetSkillGroup, with a
 * zero-argument constructor, the class type and a string conversion. Eleven fields are registered.
 * Of these, skill1_level, skill2_level and passive_skill1_level have setters and can be assigned
 * from Lua. The other eight are read-only, because their setter slot is null. Getters and setters
 * both take the object from stack slot 1. Setters take the new value from slot 3 and push nothing
 * back.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	using Metadata;

	public class PetSkillGroupWrap
	{
		public PetSkillGroupWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("skill1_id", get_skill1_id, null),
				new LuaField("skill1_display_level", get_skill1_display_level, null),
				new LuaField("skill2_id", get_skill2_id, null),
				new LuaField("skill2_display_level", get_skill2_display_level, null),
				new LuaField("passive_skill1_ids", get_passive_skill1_ids, null),
				new LuaField("passive_skill1_display_level", get_passive_skill1_display_level, null),
				new LuaField("skill1_level", get_skill1_level, set_skill1_level),
				new LuaField("skill2_level", get_skill2_level, set_skill2_level),
				new LuaField("passive_skill1_level", get_passive_skill1_level, set_passive_skill1_level),
				new LuaField("passive_skill1_id", get_passive_skill1_id, null),
				new LuaField("passive_skill1_id_list", get_passive_skill1_id_list, null),
			};
			// typeof(object) is passed as the parent type here, unlike the Template parent used
			// when registering PetResourceTemplate.
			LuaManager.RegisterLib(L, "Client.UI.Window.PetSkillGroup", typeof(PetSkillGroup), regs, fields, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only New() with no arguments builds an object; any argument count above zero reaches
			// the error.
			if (count == 0)
			{
				PetSkillGroup obj = new PetSkillGroup();
				LuaManager.Push(L, obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PetSkillGroup.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the Type for PetSkillGroup and ignores any arguments.
			LuaManager.Push(L, typeof(PetSkillGroup));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Lua passes the object as the sole argument to __tostring, so any other count is
			// treated as an error.
			if (count == 1)
			{
				PetSkillGroup obj = (PetSkillGroup)LuaManager.GetNetObject(L, 1);
				string str = obj.ToString();
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PetSkillGroup.__tostring" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_skill1_id(IntPtr L)
		{
			// This shows the pattern every get_ method here shares: the object comes from slot 1,
			// a nil object raises a Lua error naming the field, and the field value is pushed as
			// one result.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill1_id on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.skill1_id);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_skill1_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill1_display_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.skill1_display_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_skill2_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill2_id on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.skill2_id);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_skill2_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill2_display_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.skill2_display_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_passive_skill1_ids(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index passive_skill1_ids on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			// passive_skill1_ids, passive_skill1_id and passive_skill1_id_list are separate
			// fields. Each is pushed by the Push overload that matches its own type.
			LuaManager.Push(L, obj.passive_skill1_ids);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_passive_skill1_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index passive_skill1_display_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.passive_skill1_display_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_skill1_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill1_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.skill1_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_skill1_level(IntPtr L)
		{
			// Setters read the object from slot 1, skip slot 2 and take the assigned value from
			// slot 3. The nil check on the object works the same way as in the getters.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill1_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			// The (int) cast truncates a fractional Lua number toward zero, so assigning 2.7
			// stores 2 and assigning -1.5 stores -1.
			obj.skill1_level = (int)LuaManager.GetNumber(L, 3);
			// Returning 0 tells Lua the assignment leaves no results on the stack.
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_skill2_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill2_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.skill2_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_skill2_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index skill2_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			// This uses the same slot 3 read and truncating cast as skill1_level, so 3.9 would be
			// stored as 3.
			obj.skill2_level = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_passive_skill1_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index passive_skill1_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.passive_skill1_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_passive_skill1_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index passive_skill1_level on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			// passive_skill1_level is updated on its own; assigning it leaves skill1_level and
			// skill2_level unchanged.
			obj.passive_skill1_level = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_passive_skill1_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index passive_skill1_id on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			LuaManager.Push(L, obj.passive_skill1_id);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_passive_skill1_id_list(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index passive_skill1_id_list on a nil value");
			}

			PetSkillGroup obj = (PetSkillGroup)o;
			// passive_skill1_id_list has no setter, so scripts can read it but this wrapper gives
			// them no way to replace it.
			LuaManager.Push(L, obj.passive_skill1_id_list);
			return 1;
		}
	}
}
