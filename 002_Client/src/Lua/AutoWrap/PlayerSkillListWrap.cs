/*
 * Exposes Client.Character.PlayerSkillList to Lua scripts as a library of static callbacks, one
 * per method name. Register pairs each Lua name with its handler and hands the table to
 * LuaManager.RegisterLib. After that, each Lua call lands in a handler. The handler counts the
 * arguments on the Lua stack, reads the target instance from slot 1 and any further arguments from
 * slots 2 to 4. It calls the matching instance method and pushes any result back. The handlers
 * share no state; everything they read or write lives on the Lua stack or in the PlayerSkillList
 * instance passed in.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;

	/// <summary>
	/// Holds only static members reached through Register, so instances of this class carry nothing
	/// and are not needed for the binding to work.
	/// </summary>
	public class PlayerSkillListWrap
	{
		/// <summary>
		/// Empty constructor; nothing in the binding creates or uses a PlayerSkillList wrapper
		/// instance.
		/// </summary>
		public PlayerSkillListWrap() {
		}

		/// <summary>
		/// Must run against a Lua state before any script touches the PlayerSkillList library. A
		/// Lua name only reaches its handler if it appears in the table below, so a new handler
		/// needs an entry here too.
		/// </summary>
		public static void Register(IntPtr L) {
			// Each entry maps the name a script calls to a static handler; the string and the
			// handler are matched only by this table, not by reflection, so renaming one side
			// alone breaks the call from Lua.
			Lua.LuaMethod[] instancemethods_pars = {
             new LuaMethod("New", New),
             new LuaMethod("GetClassType", GetClassType),
             new LuaMethod("AddEquipmentPassiveSkill", AddEquipmentPassiveSkill),
             new LuaMethod("ClearEquipmentPassiveSkills", ClearEquipmentPassiveSkills),
             new LuaMethod("ClearNormalAttackSkills", ClearNormalAttackSkills),
             new LuaMethod("ClearProfessionalPassiveSkills", ClearProfessionalPassiveSkills),
             new LuaMethod("ClearProfessionalSkills", ClearProfessionalSkills),
             new LuaMethod("ClearSpellPassiveSkills", ClearSpellPassiveSkills),
             new LuaMethod("ClearTransSkills", ClearTransSkills),
             new LuaMethod("ClearWeaponPowerSkills", ClearWeaponPowerSkills),
             new LuaMethod("EquipNormalAttackSkill", EquipNormalAttackSkill),
             new LuaMethod("EquipProfessionalPassiveSkill", EquipProfessionalPassiveSkill),
             new LuaMethod("EquipProfessionalSkill", EquipProfessionalSkill),
             new LuaMethod("EquipSpellPassiveSkill", EquipSpellPassiveSkill),
             new LuaMethod("EquipTransAttackSkills", EquipTransAttackSkills),
             new LuaMethod("EquipTransPassiveSkills", EquipTransPassiveSkills),
             new LuaMethod("EquipTransSkills", EquipTransSkills),
             new LuaMethod("EquipTransStopSkill", EquipTransStopSkill),
             new LuaMethod("EquipWeaponPowerSkill", EquipWeaponPowerSkill),
             new LuaMethod("GetEquippedEquipmentPassiveSkills", GetEquippedEquipmentPassiveSkills),
             new LuaMethod("GetEquippedNormalAttackSkillLevel", GetEquippedNormalAttackSkillLevel),
             new LuaMethod("GetEquippedNormalAttackSkills", GetEquippedNormalAttackSkills),
             new LuaMethod("GetEquippedProfessionalPassiveSkills", GetEquippedProfessionalPassiveSkills),
             new LuaMethod("GetEquippedProfessionalSkill", GetEquippedProfessionalSkill),
             new LuaMethod("GetEquippedProfessionalSkillLevel", GetEquippedProfessionalSkillLevel),
             new LuaMethod("GetEquippedProfessionalSkillLevels", GetEquippedProfessionalSkillLevels),
             new LuaMethod("GetEquippedProfessionalSkills", GetEquippedProfessionalSkills),
             new LuaMethod("GetEquippedSpellPassiveSkills", GetEquippedSpellPassiveSkills),
             new LuaMethod("GetEquippedWeaponPowerSkill", GetEquippedWeaponPowerSkill),
             new LuaMethod("GetEquippedWeaponPowerSkillLevel", GetEquippedWeaponPowerSkillLevel),
             new LuaMethod("GetEquippedWeaponPowerSkills", GetEquippedWeaponPowerSkills),
             new LuaMethod("GetStopTransSkill", GetStopTransSkill),
             new LuaMethod("GetStopTransSkillLevel", GetStopTransSkillLevel),
             new LuaMethod("GetTransAttackSkills", GetTransAttackSkills),
             new LuaMethod("GetTransPassiveSkills", GetTransPassiveSkills),
             new LuaMethod("GetTransSkill", GetTransSkill),
             new LuaMethod("GetTransSkillLevel", GetTransSkillLevel),
             new LuaMethod("GetTransSkillLevels", GetTransSkillLevels),
             new LuaMethod("GetTransSkills", GetTransSkills),
             new LuaMethod("RemoveEquipmentPassiveSkill", RemoveEquipmentPassiveSkill),
			};

			// No fields or properties of PlayerSkillList are bound, so scripts can only reach its
			// state through the methods listed above.
			LuaField[] fields = {
			};

			// Registers the table under the full type name with object as the base type, so
			// scripts address it by that dotted name and the Type lets LuaManager associate pushed
			// PlayerSkillList instances with these methods.
			LuaManager.RegisterLib(L, "Client.Character.PlayerSkillList", typeof(Client.Character.PlayerSkillList), instancemethods_pars, fields, typeof(object));
		}

		/// <summary>
		/// Creates a PlayerSkillList from Lua and returns it as one result. The attribute marks the
		/// static method so it can be handed to native Lua as a callback on ahead-of-time compiled
		/// platforms. The integer each handler returns is the number of values it left on the Lua
		/// stack for the caller.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // lua_gettop gives the number of values on the stack, which at entry is the number of
            // arguments the script passed.
            int count = LuaDLL.lua_gettop(L);

            // Only a zero-argument call is accepted, so scripts must call it with a dot, as New();
            // calling it with a colon passes the library table as an argument, making count 1 and
            // taking the error branch.
            if (count == 0)
            {
                Client.Character.PlayerSkillList obj = new Client.Character.PlayerSkillList();
                LuaManager.Push(L, obj);
                return 1;
            }
            else 
            {
               // Raises a Lua error whose message ends with the argument count appended directly,
               // e.g. "invalid arguments to ctor method1" for one argument.
               LuaDLL.luaL_error(L, "invalid arguments to ctor method" + count);
               return 0;
            }
        }

        /// <summary>
        /// Pushes the System.Type of PlayerSkillList so scripts can obtain it; it never reads the
        /// stack, so any number of arguments is accepted and ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.Character.PlayerSkillList));
            return 1;
        }

		/// <summary>
		/// Forwards one integer to AddEquipmentPassiveSkill and returns nothing to Lua. Like every
		/// instance handler here, it expects a colon call, so slot 1 holds the PlayerSkillList and
		/// the real arguments start at slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int AddEquipmentPassiveSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			// The count includes the instance in slot 1, so 2 means exactly one real argument;
			// passing none or more than one reaches the error branch rather than being ignored or
			// defaulted.
			if (count == 2)
			{
				// Slot 1 must hold a pushed PlayerSkillList; if GetNetObject yields an object of
				// another type the cast throws InvalidCastException, and a null result would fail
				// on the call below.
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				// The value in slot 2 is read through LuaManager.GetNumber and explicitly cast to
				// Int32 before the call.
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				obj.AddEquipmentPassiveSkill(a1);
				// Returning 0 tells Lua the call produced no results, so a script reading its
				// value gets nil.
				return 0;
			}
			else
			{
				// The error message ends with the argument count appended directly after the
				// method name, e.g. "...AddEquipmentPassiveSkill3" when three values were on the
				// stack.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.AddEquipmentPassiveSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes only the instance, calls ClearEquipmentPassiveSkills on it and returns no values;
		/// any extra argument makes count differ from 1 and raises a Lua error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearEquipmentPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearEquipmentPassiveSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearEquipmentPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Same shape as the other clear handlers: exactly the instance in slot 1, a call to
		/// ClearNormalAttackSkills, and no values returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearNormalAttackSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearNormalAttackSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearNormalAttackSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Clears the professional passive skills on the instance in slot 1; requires a colon call
		/// with no other arguments.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearProfessionalPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearProfessionalPassiveSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearProfessionalPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Calls ClearProfessionalSkills on the instance in slot 1 and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearProfessionalSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearProfessionalSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearProfessionalSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Calls ClearSpellPassiveSkills on the instance in slot 1 and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearSpellPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearSpellPassiveSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearSpellPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Calls ClearTransSkills on the instance in slot 1 and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearTransSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearTransSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearTransSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Calls ClearWeaponPowerSkills on the instance in slot 1 and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClearWeaponPowerSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				obj.ClearWeaponPowerSkills();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.ClearWeaponPowerSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Accepts one or two real arguments and supplies a default for the missing second one, so
		/// the Lua side sees an optional trailing integer.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipNormalAttackSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			// With two values on the stack only the array is given. For example,
			// skills:EquipNormalAttackSkill(arr) has count 2 and ends up as
			// EquipNormalAttackSkill(arr, 0).
			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				// Slot 2 is cast straight to Int32[], so it must hold a .NET Int32 array that was
				// pushed into Lua; a non-null object of another type makes the cast throw.
				System.Int32[] a1 = (System.Int32[])LuaManager.GetNetObject(L, 2);
				obj.EquipNormalAttackSkill(a1, 0);
				return 0;
			}
			else if (count == 3)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] a1 = (System.Int32[])LuaManager.GetNetObject(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				obj.EquipNormalAttackSkill(a1,a2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipNormalAttackSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Reads two integers from slots 2 and 3 and passes them in that order to
		/// EquipProfessionalPassiveSkill; both are required.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipProfessionalPassiveSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				obj.EquipProfessionalPassiveSkill(a1,a2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipProfessionalPassiveSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes two or three integers; when the third is omitted the handler passes 0 in its
		/// place.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipProfessionalSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				// Three values on the stack means only two integers were given, so 0 fills the
				// third parameter: skills:EquipProfessionalSkill(a, b) becomes
				// EquipProfessionalSkill(a, b, 0).
				obj.EquipProfessionalSkill(a1,a2, 0);
				return 0;
			}
			else if (count == 4)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				System.Int32 a3 = (System.Int32)LuaManager.GetNumber(L, 4);
				obj.EquipProfessionalSkill(a1,a2,a3);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipProfessionalSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Forwards two required integers from slots 2 and 3 to EquipSpellPassiveSkill and returns
		/// no values.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipSpellPassiveSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				obj.EquipSpellPassiveSkill(a1,a2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipSpellPassiveSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes one Int32 array from slot 2 and forwards it to EquipTransAttackSkills; there is no
		/// optional argument.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipTransAttackSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				// As with the other array arguments, slot 2 must hold a pushed Int32[]; a non-null
				// value of another type makes the cast throw.
				System.Int32[] a1 = (System.Int32[])LuaManager.GetNetObject(L, 2);
				obj.EquipTransAttackSkills(a1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipTransAttackSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes one Int32 array from slot 2 and forwards it to EquipTransPassiveSkills; the slot
		/// carries the same type requirement as in the handler above.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipTransPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] a1 = (System.Int32[])LuaManager.GetNetObject(L, 2);
				obj.EquipTransPassiveSkills(a1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipTransPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Requires exactly three integers after the instance, unlike EquipProfessionalSkill, which
		/// lets the third one default.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipTransSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			// Four values: the instance plus three integers read from slots 2, 3 and 4 in that
			// order.
			if (count == 4)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				System.Int32 a3 = (System.Int32)LuaManager.GetNumber(L, 4);
				obj.EquipTransSkills(a1,a2,a3);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipTransSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Forwards two required integers from slots 2 and 3 to EquipTransStopSkill and returns no
		/// values.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipTransStopSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				obj.EquipTransStopSkill(a1,a2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipTransStopSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes two or three integers; when the third is omitted the handler passes 0 in its
		/// place.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EquipWeaponPowerSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				// With count 3 only two integers were given, so skills:EquipWeaponPowerSkill(a, b)
				// becomes EquipWeaponPowerSkill(a, b, 0).
				obj.EquipWeaponPowerSkill(a1,a2, 0);
				return 0;
			}
			else if (count == 4)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 a2 = (System.Int32)LuaManager.GetNumber(L, 3);
				System.Int32 a3 = (System.Int32)LuaManager.GetNumber(L, 4);
				obj.EquipWeaponPowerSkill(a1,a2,a3);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.EquipWeaponPowerSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns one value: the Int32 array from GetEquippedEquipmentPassiveSkills, pushed
		/// through LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedEquipmentPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedEquipmentPassiveSkills();
				// Pushing the array and returning 1 hands exactly this one value back to the
				// script as the call's result.
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedEquipmentPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 from GetEquippedNormalAttackSkillLevel as a single Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedNormalAttackSkillLevel(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 o = obj.GetEquippedNormalAttackSkillLevel();
				// lua_pushnumber places the integer on the stack as a Lua number, and the return
				// of 1 makes it the call's only result.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedNormalAttackSkillLevel" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetEquippedNormalAttackSkills as one value through
		/// LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedNormalAttackSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedNormalAttackSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedNormalAttackSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetEquippedProfessionalPassiveSkills as one value through
		/// LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedProfessionalPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedProfessionalPassiveSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedProfessionalPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Looks up one integer result by the integer key in slot 2 and returns it as a Lua number.
		/// A call without that argument has count 1 and raises a Lua error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedProfessionalSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = obj.GetEquippedProfessionalSkill(a1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedProfessionalSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Same pattern as GetEquippedProfessionalSkill: the integer in slot 2 is passed in and the
		/// level comes back as one Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedProfessionalSkillLevel(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = obj.GetEquippedProfessionalSkillLevel(a1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedProfessionalSkillLevel" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the full Int32 array from GetEquippedProfessionalSkillLevels, pushed as one
		/// value; it takes no key, unlike the single-level getter above.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedProfessionalSkillLevels(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedProfessionalSkillLevels();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedProfessionalSkillLevels" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetEquippedProfessionalSkills as one value through
		/// LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedProfessionalSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedProfessionalSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedProfessionalSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetEquippedSpellPassiveSkills as one value through
		/// LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedSpellPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedSpellPassiveSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedSpellPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes one integer from slot 2, passes it to GetEquippedWeaponPowerSkill and returns the
		/// Int32 result as a Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedWeaponPowerSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = obj.GetEquippedWeaponPowerSkill(a1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedWeaponPowerSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes no key, unlike GetEquippedWeaponPowerSkill: count must be 1, and the single Int32
		/// level is returned as a Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedWeaponPowerSkillLevel(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 o = obj.GetEquippedWeaponPowerSkillLevel();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedWeaponPowerSkillLevel" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetEquippedWeaponPowerSkills as one value through
		/// LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquippedWeaponPowerSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetEquippedWeaponPowerSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetEquippedWeaponPowerSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 from GetStopTransSkill as one Lua number; only the instance argument
		/// is accepted.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetStopTransSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 o = obj.GetStopTransSkill();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetStopTransSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 from GetStopTransSkillLevel as one Lua number; only the instance
		/// argument is accepted.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetStopTransSkillLevel(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 o = obj.GetStopTransSkillLevel();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetStopTransSkillLevel" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetTransAttackSkills as one value through LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTransAttackSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetTransAttackSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetTransAttackSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetTransPassiveSkills as one value through LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTransPassiveSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetTransPassiveSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetTransPassiveSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes one integer from slot 2, passes it to GetTransSkill and returns the Int32 result
		/// as one Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTransSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = obj.GetTransSkill(a1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetTransSkill" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes one integer from slot 2, passes it to GetTransSkillLevel and returns the Int32
		/// result as one Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTransSkillLevel(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = obj.GetTransSkillLevel(a1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetTransSkillLevel" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the whole Int32 array from GetTransSkillLevels as one value; it takes no key
		/// argument.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTransSkillLevels(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetTransSkillLevels();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetTransSkillLevels" + count);
				return 0;
			}
		}

		/// <summary>
		/// Returns the Int32 array from GetTransSkills as one value through LuaManager.Push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTransSkills(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32[] o = obj.GetTransSkills();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.GetTransSkills" + count);
				return 0;
			}
		}

		/// <summary>
		/// The only handler here that returns a boolean. It takes one integer from slot 2 and
		/// reports the Boolean result of RemoveEquipmentPassiveSkill back to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RemoveEquipmentPassiveSkill(IntPtr L)
		{
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerSkillList obj = (Client.Character.PlayerSkillList)LuaManager.GetNetObject(L, 1);
				System.Int32 a1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Boolean o = obj.RemoveEquipmentPassiveSkill(a1);
				// lua_pushboolean turns the result into a Lua true or false, so the script gets a
				// boolean rather than a number or a wrapped object.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerSkillList.RemoveEquipmentPassiveSkill" + count);
				return 0;
			}
		}
	}
}
