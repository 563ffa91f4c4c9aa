/*
 * Exposes Client.Spell to Lua scripts as a library named "Client.Spell". Register builds a table
 * of method callbacks and a table of field accessors, then hands both to LuaManager.RegisterLib.
 * After that, each Lua call lands in one of the private static callbacks below. A callback reads
 * its inputs from the Lua stack of state L, calls the matching Spell member and pushes the result
 * back. Instance callbacks take the Spell itself from stack slot 1, so their argument counts
 * include it; the int each returns is the number of values left on the stack for Lua, as in the
 * Lua C API.
 */
namespace Lua.AutoWrap
{
	using LuaInterface;
	using System;
	using Lua;
	using UnityEngine;
	using Metadata;
	using Client;
	using Object = UnityEngine.Object;

	/// <summary>
	/// Apart from the empty constructor, every member is static, so no instance of this wrapper is
	/// needed to serve Lua calls.
	/// </summary>
	public class SpellWrap
	{
        public SpellWrap()
        {
        }

        /// <summary>
        /// Needs a live Lua state; scripts can reach Client.Spell only through what this call
        /// registers.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The names on the left are what Lua code calls; each is paired with a callback of the
            // LuaCSFunction shape defined below.
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("CanAdvance", CanAdvance),
                new LuaMethod("GetDescriptionForPet", GetDescriptionForPet),
                new LuaMethod("GetDescriptionForRole", GetDescriptionForRole),
                new LuaMethod("GetPassiveSkillForPet", GetPassiveSkillForPet),
                new LuaMethod("GetPassiveSkillForRole", GetPassiveSkillForRole),
                new LuaMethod("GetStatsForPet", GetStatsForPet),
                new LuaMethod("GetStatsForRole", GetStatsForRole),
                new LuaMethod("NeedAdvance", NeedAdvance),
			};

            // Each LuaField gives a getter and an optional setter. The first seven pass null as
            // setter, so this wrapper gives Lua no way to assign MaxStar, ID, Name, Type, Quality,
            // TexturePath or isDefaultDisplay, while Count, Star, Slot, EquipType and IsNewGet are
            // writable.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("MaxStar", get_MaxStar, null),
                new LuaField("ID", get_ID, null),
                new LuaField("Name", get_Name, null),
                new LuaField("Type", get_Type, null),
                new LuaField("Quality", get_Quality, null),
                new LuaField("TexturePath", get_TexturePath, null),
                new LuaField("isDefaultDisplay", get_isDefaultDisplay, null),
                new LuaField("Count", get_Count, set_Count),
                new LuaField("Star", get_Star, set_Star),
                new LuaField("Slot", get_Slot, set_Slot),
                new LuaField("EquipType", get_EquipType, set_EquipType),
                new LuaField("IsNewGet", get_IsNewGet, set_IsNewGet),
			};

            // Registers under the dotted name "Client.Spell" with object passed as the base type;
            // the same Spell type is what GetClassType hands back.
            LuaManager.RegisterLib(L, "Client.Spell", typeof(global::Client.Spell), regs, fields, typeof(object));
        }

		/// <summary>
		/// MonoPInvokeCallback marks the method as callable from native Lua code, which
		/// AOT-compiled Mono builds require for static callbacks passed as function pointers.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop gives the number of values on the stack, that is, the arguments passed;
			// New accepts exactly one, the template object.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// A non-null object of another type in slot 1 makes this cast throw
				// InvalidCastException.
				Metadata.SpellBasicPropertyTemplate arg0 = (Metadata.SpellBasicPropertyTemplate)LuaManager.GetNetObject(L, 1);
				global::Client.Spell obj = new global::Client.Spell(arg0);
				LuaManager.Push(L, obj);
				// Returning 1 tells Lua that one result, the new Spell, is on the stack.
				return 1;
			}

			// Any other count raises a Lua error; per the Lua C API, luaL_error does not return
			// normally, so the return 0 below only satisfies the C# compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type of Spell without looking at the stack, so any arguments are
			// ignored.
			LuaManager.Push(L, typeof(global::Client.Spell));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int CanAdvance(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Called as spell:CanAdvance(a, b), Lua puts the spell in slot 1 and a and b in slots
			// 2 and 3, so gettop is 3.
			if (count == 3)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				// The first argument is read as a 64-bit long, while the second is narrowed to
				// int.
				long arg0 = (long)LuaManager.GetNumber(L, 2);
				int arg1 = (int)LuaManager.GetNumber(L, 3);
				bool o = obj.CanAdvance(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.CanAdvance" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetDescriptionForPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the spell itself is expected, so spell:GetDescriptionForPet() gives a count of
			// 1.
			if (count == 1)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				string o = obj.GetDescriptionForPet();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.GetDescriptionForPet" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetDescriptionForRole(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				string o = obj.GetDescriptionForRole();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.GetDescriptionForRole" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPassiveSkillForPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				int o = obj.GetPassiveSkillForPet();
				// The int result goes out through lua_pushnumber, so Lua sees it as a plain
				// number.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.GetPassiveSkillForPet" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPassiveSkillForRole(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				int o = obj.GetPassiveSkillForRole();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.GetPassiveSkillForRole" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetStatsForPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				Metadata.SpellAdvancePropertyTemplate.PropertyStat[] o = obj.GetStatsForPet();
				// The generic Push overload hands the whole PropertyStat array to Lua as one
				// result; how the elements are represented is left to LuaManager.
				LuaManager.Push<Metadata.SpellAdvancePropertyTemplate.PropertyStat>(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.GetStatsForPet" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetStatsForRole(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				Metadata.SpellAdvancePropertyTemplate.PropertyStat[] o = obj.GetStatsForRole();
				LuaManager.Push<Metadata.SpellAdvancePropertyTemplate.PropertyStat>(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.GetStatsForRole" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int NeedAdvance(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Self plus one int argument, so spell:NeedAdvance(n) gives a count of 2.
			if (count == 2)
			{
				global::Client.Spell obj = (global::Client.Spell)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				bool o = obj.NeedAdvance(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Spell.NeedAdvance" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_MaxStar(IntPtr L)
		{
			// Getters fetch the Spell from slot 1 with GetLuaObject; a nil there raises a Lua
			// error naming the field before the cast below is reached.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MaxStar on a nil value");
			}

			// Reaching this cast means slot 1 held a non-null object; if it is not a Spell, the
			// cast throws InvalidCastException.
			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.MaxStar);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_ID(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.ID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Name(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.Name);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Type(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			// Type is an enum and is pushed as its int value, so Lua code compares it with
			// numbers.
			LuaManager.Push(L, (int)obj.Type);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Quality(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, (int)obj.Quality);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_TexturePath(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index TexturePath on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.TexturePath);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_isDefaultDisplay(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index isDefaultDisplay on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.isDefaultDisplay);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Count(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.Count);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_Count(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			// Setters take the new value from slot 3 and ignore slot 2, with slot 1 holding the
			// object being assigned to. If GetNumber yields a fractional value, the (int) cast
			// truncates toward zero, so 2.9 stores 2.
			obj.Count = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Star(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.Star);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_Star(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			obj.Star = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Slot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Slot on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			// Slot is pushed as an int; set_Slot converts such a number back to the enum.
			LuaManager.Push(L, (int)obj.Slot);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_Slot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Slot on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			// The number is cast to int and then to SpellSlotType; C# does not check enum casts,
			// so an int matching no named member is stored as is.
			obj.Slot = (global::Client.SpellSlotType)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_EquipType(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipType on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, (int)obj.EquipType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_EquipType(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipType on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			// The same unchecked int-to-enum conversion as in set_Slot applies to SpellEquipType.
			obj.EquipType = (global::Client.SpellEquipType)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_IsNewGet(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsNewGet on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			LuaManager.Push(L, obj.IsNewGet);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_IsNewGet(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsNewGet on a nil value");
			}

			global::Client.Spell obj = (global::Client.Spell)o;
			// The flag is read from slot 3 with GetBoolean instead of GetNumber.
			obj.IsNewGet = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
