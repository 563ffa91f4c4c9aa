/*
 * Exposes the game's SpellShelf class to Lua scripts by registering it with LuaManager as the
 * library "Client.SpellShelf". Each Lua call lands in a static callback that reads the Lua stack,
 * with position 1 holding the SpellShelf instance and later positions holding the arguments. The
 * callback checks the argument count, converts numbers to ints or enum values, forwards the call
 * to the C# object, and pushes any result back. Event subscription goes through add_ and remove_
 * pairs. The delegate returned by an add_ call is the handle that must later be passed to the
 * matching remove_ call. Two static slot-count values are exposed as Lua fields with getter and
 * setter callbacks.
 */
using Client;
using Lua;
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state of its own: every callback is static and works only on what is on the Lua
	/// stack it receives.
	/// </summary>
	public class SpellShelfWrap
	{
		public SpellShelfWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			// Binds each Lua-visible name to its callback; a name left out of this array cannot be
			// called from Lua even if the callback exists below.
			LuaMethod[] luaMethodArray = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(SpellShelfWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(SpellShelfWrap.GetClassType)), new LuaMethod("add_onPetEquipSpellChanged", new LuaCSFunction(SpellShelfWrap.add_onPetEquipSpellChanged)), new LuaMethod("add_onPlayerEquipSpellChanged", new LuaCSFunction(SpellShelfWrap.add_onPlayerEquipSpellChanged)), new LuaMethod("remove_onPetEquipSpellChanged", new LuaCSFunction(SpellShelfWrap.remove_onPetEquipSpellChanged)), new LuaMethod("remove_onPlayerEquipSpellChanged", new LuaCSFunction(SpellShelfWrap.remove_onPlayerEquipSpellChanged)), new LuaMethod("Clear", new LuaCSFunction(SpellShelfWrap.Clear)), new LuaMethod("ClearPetSlots", new LuaCSFunction(SpellShelfWrap.ClearPetSlots)), new LuaMethod("ClearPlayerSlots", new LuaCSFunction(SpellShelfWrap.ClearPlayerSlots)), new LuaMethod("CopyFrom", new LuaCSFunction(SpellShelfWrap.CopyFrom)), new LuaMethod("DecomposeSpell", new LuaCSFunction(SpellShelfWrap.DecomposeSpell)), new LuaMethod("DecomposeSpellsForLua", new LuaCSFunction(SpellShelfWrap.DecomposeSpellsForLua)), new LuaMethod("EquipPetSpell", new LuaCSFunction(SpellShelfWrap.EquipPetSpell)), new LuaMethod("EquipPlayerSpell", new LuaCSFunction(SpellShelfWrap.EquipPlayerSpell)), new LuaMethod("EquipPlayerSpells", new LuaCSFunction(SpellShelfWrap.EquipPlayerSpells)), new LuaMethod("GetNewGetCountByType", new LuaCSFunction(SpellShelfWrap.GetNewGetCountByType)), new LuaMethod("GetPetSpellBySlot", new LuaCSFunction(SpellShelfWrap.GetPetSpellBySlot)), new LuaMethod("GetPlayerSpellBySlot", new LuaCSFunction(SpellShelfWrap.GetPlayerSpellBySlot)), new LuaMethod("GetSpellByID", new LuaCSFunction(SpellShelfWrap.GetSpellByID)), new LuaMethod("GetSpellCount", new LuaCSFunction(SpellShelfWrap.GetSpellCount)), new LuaMethod("GetSpellIDs", new LuaCSFunction(SpellShelfWrap.GetSpellIDs)), new LuaMethod("GetSpellsByType", new LuaCSFunction(SpellShelfWrap.GetSpellsByType)), new LuaMethod("GetSpellSkill", new LuaCSFunction(SpellShelfWrap.GetSpellSkill)), new LuaMethod("IsEquipedSpell", new LuaCSFunction(SpellShelfWrap.IsEquipedSpell)), new LuaMethod("RebuildPetSlots", new LuaCSFunction(SpellShelfWrap.RebuildPetSlots)), new LuaMethod("RebuildPlayerSlots", new LuaCSFunction(SpellShelfWrap.RebuildPlayerSlots)), new LuaMethod("SetSpell", new LuaCSFunction(SpellShelfWrap.SetSpell)), new LuaMethod("UnEquipPetSpell", new LuaCSFunction(SpellShelfWrap.UnEquipPetSpell)), new LuaMethod("UnEquipPlayerSpell", new LuaCSFunction(SpellShelfWrap.UnEquipPlayerSpell)) };
			// Each field pairs a getter and a setter callback, so Lua can both read and assign
			// MaxPlayerSlotCount and MaxPetSlotCount.
			LuaField[] luaField = new LuaField[] { new LuaField("MaxPlayerSlotCount", new LuaCSFunction(SpellShelfWrap.get_MaxPlayerSlotCount), new LuaCSFunction(SpellShelfWrap.set_MaxPlayerSlotCount)), new LuaField("MaxPetSlotCount", new LuaCSFunction(SpellShelfWrap.get_MaxPetSlotCount), new LuaCSFunction(SpellShelfWrap.set_MaxPetSlotCount)) };
			// typeof(object) is passed as the base type, so no other wrapped class is named here
			// as a parent of Client.SpellShelf.
			LuaManager.RegisterLib(L, "Client.SpellShelf", typeof(SpellShelf), luaMethodArray, luaField, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop gives the number of values on the stack; for New this is the argument
			// count, since no instance is passed.
			int num = LuaDLL.lua_gettop(L);
			int num1 = num;
			// Only a call with no arguments is accepted; for example SpellShelf.New() gives 0 and
			// pushes a fresh shelf, while New(5) gives 1 and goes to the error below.
			if (num1 == 0)
			{
				LuaManager.Push(L, new SpellShelf());
				return 1;
			}
			// Raises a Lua error that includes the received count, for example "invalid arguments
			// to method: 1".
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_onPetEquipSpellChanged(IntPtr L)
		{
			// The add_ callbacks do not check the argument count; position 1 must be the shelf and
			// position 2 the Lua function.
			SpellShelf netObject = (SpellShelf)LuaManager.GetNetObject(L, 1);

            LuaFunction function = LuaManager.GetFunction(L, 2);

            // When no function is given, action stays null; combining null into the event leaves
            // its handler list as it was, and null is pushed back to Lua.
            Action<SpellShelf> action = function==null ? null : new Action<SpellShelf>(spellShelf => function.CallAction(spellShelf));

            netObject.onPetEquipSpellChanged += action;
			// Each call builds a new wrapper delegate, so Lua must keep this returned value and
			// pass it to remove_onPetEquipSpellChanged; passing the original Lua function there
			// would not match.
			LuaManager.Push(L, action);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_onPlayerEquipSpellChanged(IntPtr L)
		{
			SpellShelf netObject = (SpellShelf)LuaManager.GetNetObject(L, 1);

			LuaFunction function = LuaManager.GetFunction(L, 2);

            // As with the pet event, the lambda keeps the LuaFunction alive while it stays
            // subscribed, and invokes it with the shelf that raised the event.
            Action<SpellShelf> action = function==null ? null : new Action<SpellShelf>(spellShelf => function.CallAction(spellShelf));

            netObject.onPlayerEquipSpellChanged += action;
			// Pushes the same delegate object that was added, so Lua can later unsubscribe with
			// it.
			LuaManager.Push(L, action);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Clear(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// The count includes the instance at position 1, so a parameterless method such as
			// Clear expects exactly 1, for example shelf:Clear().
			if (num == 1)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).Clear();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ClearPetSlots(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).ClearPetSlots();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ClearPlayerSlots(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).ClearPlayerSlots();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int CopyFrom(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Two values are expected: the target shelf at position 1 and the source shelf at
			// position 2 that it copies from.
			if (num == 2)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).CopyFrom((SpellShelf)LuaManager.GetNetObject(L, 2));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DecomposeSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Expects the shelf plus one numeric argument.
			if (num == 2)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).DecomposeSpell((int)LuaManager.GetNumber(L, 2));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DecomposeSpellsForLua(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).DecomposeSpellsForLua((LuaTable)LuaManager.GetNetObject(L, 2));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int EquipPetSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Expects the shelf, a spell id and a slot number, three values in all.
			if (num == 3)
			{
				// The slot number is cast straight to SpellSlotType with no range check in this
				// wrapper, so any value out of the enum's range reaches EquipPetSpell unchanged.
				bool flag = ((SpellShelf)LuaManager.GetNetObject(L, 1)).EquipPetSpell((int)LuaManager.GetNumber(L, 2), (SpellSlotType)((int)LuaManager.GetNumber(L, 3)));
				// The bool result of the equip attempt is returned to Lua as a boolean.
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int EquipPlayerSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				// Same argument layout as EquipPetSpell: the id at position 2 and the slot at
				// position 3.
				bool flag = ((SpellShelf)LuaManager.GetNetObject(L, 1)).EquipPlayerSpell((int)LuaManager.GetNumber(L, 2), (SpellSlotType)((int)LuaManager.GetNumber(L, 3)));
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int EquipPlayerSpells(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).EquipPlayerSpells(LuaManager.GetList_Int32(L, 2));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetNewGetCountByType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// The numeric argument is cast to SpellType, and the returned count goes back to
				// Lua as a number.
				int newGetCountByType = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetNewGetCountByType((SpellType)((int)LuaManager.GetNumber(L, 2)));
				LuaDLL.lua_pushnumber(L, newGetCountByType);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPetSpellBySlot(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// The slot argument is converted the same way as in the equip calls, then the
				// Spell found for that slot is pushed.
				Spell petSpellBySlot = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetPetSpellBySlot((SpellSlotType)((int)LuaManager.GetNumber(L, 2)));
				LuaManager.Push(L, petSpellBySlot);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPlayerSpellBySlot(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Spell playerSpellBySlot = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetPlayerSpellBySlot((SpellSlotType)((int)LuaManager.GetNumber(L, 2)));
				LuaManager.Push(L, playerSpellBySlot);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpellByID(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Looks up by numeric id after truncating it to int.
				Spell spellByID = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetSpellByID((int)LuaManager.GetNumber(L, 2));
				LuaManager.Push(L, spellByID);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpellCount(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Takes only the instance and returns the count as a Lua number.
				int spellCount = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetSpellCount();
				LuaDLL.lua_pushnumber(L, spellCount);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpellIDs(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The int array is handed to LuaManager.Push, which converts it for the Lua side.
				int[] spellIDs = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetSpellIDs();
				LuaManager.Push(L, spellIDs);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpellsByType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// The List<Spell> is pushed with the generic Push<Spell> overload.
				List<Spell> spellsByType = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetSpellsByType((SpellType)((int)LuaManager.GetNumber(L, 2)));
				LuaManager.Push<Spell>(L, spellsByType);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpellSkill(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// With two values the optional flag defaults to false, so
				// shelf:GetSpellSkill(slot) behaves like shelf:GetSpellSkill(slot, false).
				int spellSkill = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetSpellSkill((SpellSlotType)((int)LuaManager.GetNumber(L, 2)), false);
				LuaDLL.lua_pushnumber(L, spellSkill);
				return 1;
			}
			// With three values the flag comes from position 3, read as a Lua boolean.
			if (num == 3)
			{
				int obj = ((SpellShelf)LuaManager.GetNetObject(L, 1)).GetSpellSkill((SpellSlotType)((int)LuaManager.GetNumber(L, 2)), LuaManager.GetBoolean(L, 3));
				LuaDLL.lua_pushnumber(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsEquipedSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Returns whether the spell id is currently equipped as a Lua boolean.
				bool flag = ((SpellShelf)LuaManager.GetNetObject(L, 1)).IsEquipedSpell((int)LuaManager.GetNumber(L, 2));
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int RebuildPetSlots(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Like the clear calls, the rebuild calls accept only the instance.
			if (num == 1)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).RebuildPetSlots();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int RebuildPlayerSlots(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				((SpellShelf)LuaManager.GetNetObject(L, 1)).RebuildPlayerSlots();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		/// <summary>
		/// Position 2 must hold the delegate returned by add_onPetEquipSpellChanged; the cast to
		/// Action&lt;SpellShelf&gt; requires that exact kind of value, and no argument count is
		/// checked.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_onPetEquipSpellChanged(IntPtr L)
		{
			((SpellShelf)LuaManager.GetNetObject(L, 1)).onPetEquipSpellChanged -= (Action<SpellShelf>)LuaManager.GetNetObject(L, 2);
			return 0;
		}

		/// <summary>
		/// Unsubscribes using the delegate handle from add_onPlayerEquipSpellChanged; the callback
		/// pushes no result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_onPlayerEquipSpellChanged(IntPtr L)
		{
			((SpellShelf)LuaManager.GetNetObject(L, 1)).onPlayerEquipSpellChanged -= (Action<SpellShelf>)LuaManager.GetNetObject(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Four values means the caller left out the trailing flag, which then defaults to
			// false.
			if (num == 4)
			{
				// Positions 2 to 4 are three numbers, each truncated to int, and the Spell that
				// SetSpell returns is pushed back.
				Spell spell = ((SpellShelf)LuaManager.GetNetObject(L, 1)).SetSpell((int)LuaManager.GetNumber(L, 2), (int)LuaManager.GetNumber(L, 3), (int)LuaManager.GetNumber(L, 4), false);
				LuaManager.Push(L, spell);
				return 1;
			}
			// Five values supply the flag explicitly at position 5.
			if (num == 5)
			{
				Spell obj = ((SpellShelf)LuaManager.GetNetObject(L, 1)).SetSpell((int)LuaManager.GetNumber(L, 2), (int)LuaManager.GetNumber(L, 3), (int)LuaManager.GetNumber(L, 4), LuaManager.GetBoolean(L, 5));
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int UnEquipPetSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				bool flag = ((SpellShelf)LuaManager.GetNetObject(L, 1)).UnEquipPetSpell((SpellSlotType)((int)LuaManager.GetNumber(L, 2)));
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int UnEquipPlayerSpell(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Frees a player slot and reports the result as a boolean.
				bool flag = ((SpellShelf)LuaManager.GetNetObject(L, 1)).UnEquipPlayerSpell((SpellSlotType)((int)LuaManager.GetNumber(L, 2)));
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: ", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the Type object for SpellShelf, not an instance.
			LuaManager.Push(L, typeof(SpellShelf));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_MaxPetSlotCount(IntPtr L)
		{
			// SpellShelf.MaxPetSlotCount is read through the type, so the value is static and the
			// same for every shelf.
			LuaManager.Push(L, SpellShelf.MaxPetSlotCount);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_MaxPlayerSlotCount(IntPtr L)
		{
			LuaManager.Push(L, SpellShelf.MaxPlayerSlotCount);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_MaxPetSlotCount(IntPtr L)
		{
			// The new value is read from stack position 3 and truncated to int; assigning it
			// changes the static count seen by all shelves.
			SpellShelf.MaxPetSlotCount = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_MaxPlayerSlotCount(IntPtr L)
		{
			// Works like the pet setter: the value at position 3 is truncated, then stored in the
			// shared static MaxPlayerSlotCount.
			SpellShelf.MaxPlayerSlotCount = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
