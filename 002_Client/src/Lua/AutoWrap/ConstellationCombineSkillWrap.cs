/*
 * Lets Lua scripts create Client.ConstellationCombineSkill objects and read or write their eight
 * fields, registered under the name Client.ConstellationCombineSkill. Register pairs each field
 * name with a getter and a setter callback, then passes those pairs, together with New and
 * GetClassType, to LuaManager.RegisterLib. Getters take the object from stack slot 1 and push the
 * field's value. Setters take the object from slot 1 and the new value from slot 3. Both raise a
 * Lua error when slot 1 resolves to null.
 */
using System;
using Unique;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class ConstellationCombineSkillWrap
	{
		public ConstellationCombineSkillWrap()
		{

		}

		public static void Register(System.IntPtr L)
		{
			// Only two methods are exposed; all other access goes through the field table that
			// follows.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};

			// Each entry binds a Lua key to the getter and setter below, so the string here is the
			// name scripts must use for that field.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("star_sum", get_star_sum, set_star_sum),
				new LuaField("combine_skill_id", get_combine_skill_id, set_combine_skill_id),
				new LuaField("combine_skill_level", get_combine_skill_level, set_combine_skill_level),
				new LuaField("combine_skill_display_level", get_combine_skill_display_level, set_combine_skill_display_level),
				new LuaField("combine_skill_cooltime", get_combine_skill_cooltime, set_combine_skill_cooltime),
				new LuaField("combine_passive_skill_id", get_combine_passive_skill_id, set_combine_passive_skill_id),
				new LuaField("combine_passive_skill_level", get_combine_passive_skill_level, set_combine_passive_skill_level),
				new LuaField("combine_passive_skill_display_level", get_combine_passive_skill_display_level, set_combine_passive_skill_display_level),
			};

			LuaManager.RegisterLib(L, "Client.ConstellationCombineSkill", typeof(Client.ConstellationCombineSkill), methods, fields, typeof(System.Object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// New accepts one to three arguments: a Metadata.CombineSkill and up to two numbers
			// cast to Int32, with missing numbers passed as 0. For example, New(cs, 4) builds the
			// object with (cs, 4, 0).
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Metadata.CombineSkill arg0 = (Metadata.CombineSkill)LuaManager.GetNetObject(L, 1);
				Client.ConstellationCombineSkill obj = new Client.ConstellationCombineSkill(arg0, 0, 0);
				LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				Metadata.CombineSkill arg0 = (Metadata.CombineSkill)LuaManager.GetNetObject(L, 1);
				System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
				Client.ConstellationCombineSkill obj = new Client.ConstellationCombineSkill(arg0, arg1, 0);
				LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				Metadata.CombineSkill arg0 = (Metadata.CombineSkill)LuaManager.GetNetObject(L, 1);
				System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
				Client.ConstellationCombineSkill obj = new Client.ConstellationCombineSkill(arg0, arg1, arg2);
				LuaManager.Push(L, obj);
				return 1;
			}

			// Zero or more than three arguments end up here, and the count is appended directly to
			// the message, e.g. New0.
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.ConstellationCombineSkill.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type itself, so scripts get the .NET type object rather than an
			// instance.
			LuaManager.Push(L, typeof(Client.ConstellationCombineSkill));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_star_sum(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			// If slot 1 resolves to null, luaL_error raises a Lua error and does not return, so
			// the cast below only runs on a non-null object.
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index star_sum on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			LuaManager.Push(L, obj.star_sum);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_star_sum(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index star_sum on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// The new value comes from slot 3 and is cast to Int32; setters push nothing and
			// return 0.
			obj.star_sum = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_skill_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_id on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			LuaManager.Push(L, obj.combine_skill_id);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_skill_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_id on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			obj.combine_skill_id = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_skill_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// The level field is converted to Int32 before pushing, so Lua reads a plain number
			// here.
			LuaManager.Push(L, (System.Int32)obj.combine_skill_level);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_skill_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// Unlike the getter, the setter takes a .NET object from slot 3 and casts it to
			// Unique.AttributeValueInt32, so scripts must assign an AttributeValueInt32 instance
			// rather than the number the getter returns.
			obj.combine_skill_level = (Unique.AttributeValueInt32)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_skill_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_display_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			LuaManager.Push(L, obj.combine_skill_display_level);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_skill_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_display_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// Display levels are strings: the setter reads slot 3 with GetString, and the getter
			// pushes the string back.
			obj.combine_skill_display_level = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_skill_cooltime(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_cooltime on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			LuaManager.Push(L, obj.combine_skill_cooltime);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_skill_cooltime(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_skill_cooltime on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// The cooldown is the only Single field; the number from slot 3 is cast to Single.
			obj.combine_skill_cooltime = (System.Single)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_passive_skill_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_passive_skill_id on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			LuaManager.Push(L, obj.combine_passive_skill_id);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_passive_skill_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_passive_skill_id on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			obj.combine_passive_skill_id = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_passive_skill_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_passive_skill_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// Same conversion as combine_skill_level: reads give an Int32, while the setter below
			// expects an AttributeValueInt32 object.
			LuaManager.Push(L, (System.Int32)obj.combine_passive_skill_level);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_passive_skill_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_passive_skill_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			obj.combine_passive_skill_level = (Unique.AttributeValueInt32)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_combine_passive_skill_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_passive_skill_display_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			LuaManager.Push(L, obj.combine_passive_skill_display_level);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_combine_passive_skill_display_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combine_passive_skill_display_level on a nil value");
			}
			Client.ConstellationCombineSkill obj = (Client.ConstellationCombineSkill)o;
			// As with combine_skill_display_level, the new value is read from slot 3 as a string.
			obj.combine_passive_skill_display_level = LuaManager.GetString(L, 3);
			return 0;
		}

	}
}
