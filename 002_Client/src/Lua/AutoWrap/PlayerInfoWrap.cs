/*
 * Exposes the client's PlayerInfo class to Lua. Register passes LuaManager.RegisterLib two tables
 * under the name "Client.PlayerInfo": named callbacks for methods, and getter/setter pairs for
 * fields. Each callback reads its arguments from the Lua stack by position, with the PlayerInfo
 * instance in slot 1. It converts Lua numbers to the C# numeric or enum type the member expects,
 * calls the member, pushes any result and returns how many values it left for Lua. Events are
 * bridged in pairs: an add_ callback wraps a Lua function in a C# delegate, subscribes it and
 * hands the delegate back, and the matching remove_ callback needs that same delegate to
 * unsubscribe.
 */
using UnityEngine;
using System;
using Lua;
using LuaInterface;
using Client;
using Client.Character;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Has no fields; every callback is static and works only on the values it finds on the Lua
	/// stack during that call.
	/// </summary>
	public class PlayerInfoWrap
	{
		/// <summary>
		/// Empty constructor; no callback below needs an instance of this class.
		/// </summary>
		public PlayerInfoWrap()
		{
		}

		/// <summary>
		/// Must run against a Lua state before scripts use Client.PlayerInfo. The strings in both
		/// arrays are the keys Lua code calls, so renaming an entry changes the script-side API
		/// even if the C# member keeps its name.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry pairs a Lua-visible name with the static callback that serves it. "new"
			// maps to the constructor wrapper, and the add_/remove_ pairs stand in for C# event
			// subscription, since Lua has no += operator for events.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("new", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("add_OnEquipChanged", add_OnEquipChanged),
				new LuaMethod("add_OnGodStoneChanged", add_OnGodStoneChanged),
				new LuaMethod("add_OnGodStonesFinishedSync", add_OnGodStonesFinishedSync),
				new LuaMethod("add_OnGodStoneSympathy", add_OnGodStoneSympathy),
				new LuaMethod("add_OnGuildTechSkillChanged", add_OnGuildTechSkillChanged),
				new LuaMethod("add_OnRoleCombatPowerChanged", add_OnRoleCombatPowerChanged),
				new LuaMethod("add_OnRoleEXPChanged", add_OnRoleEXPChanged),
				new LuaMethod("add_OnRoleLevelChanged", add_OnRoleLevelChanged),
				new LuaMethod("add_OnRoleTitleChanged", add_OnRoleTitleChanged),
				new LuaMethod("add_OnRoleVipLevelChanged", add_OnRoleVipLevelChanged),
				new LuaMethod("remove_OnEquipChanged", remove_OnEquipChanged),
				new LuaMethod("remove_OnGodStoneChanged", remove_OnGodStoneChanged),
				new LuaMethod("remove_OnGodStonesFinishedSync", remove_OnGodStonesFinishedSync),
				new LuaMethod("remove_OnGodStoneSympathy", remove_OnGodStoneSympathy),
				new LuaMethod("remove_OnGuildTechSkillChanged", remove_OnGuildTechSkillChanged),
				new LuaMethod("remove_OnRoleCombatPowerChanged", remove_OnRoleCombatPowerChanged),
				new LuaMethod("remove_OnRoleEXPChanged", remove_OnRoleEXPChanged),
				new LuaMethod("remove_OnRoleLevelChanged", remove_OnRoleLevelChanged),
				new LuaMethod("remove_OnRoleTitleChanged", remove_OnRoleTitleChanged),
				new LuaMethod("remove_OnRoleVipLevelChanged", remove_OnRoleVipLevelChanged),
				new LuaMethod("ChangeEquip", ChangeEquip),
				new LuaMethod("CopyFrom", CopyFrom),
				new LuaMethod("Dispose", Dispose),
				new LuaMethod("FireEvent_OnGodStoneChanged", FireEvent_OnGodStoneChanged),
				new LuaMethod("FireEvent_OnGodStonesFinishedSync", FireEvent_OnGodStonesFinishedSync),
				new LuaMethod("FireEvent_OnGodStoneSympathy", FireEvent_OnGodStoneSympathy),
				new LuaMethod("FireEvent_OnGuildTechSkillChanged", FireEvent_OnGuildTechSkillChanged),
				new LuaMethod("GetEquip", GetEquip),
				new LuaMethod("GetEquipItem_Lua", GetEquipItem_Lua),
				new LuaMethod("GetItemsetCombatPowerForItem", GetItemsetCombatPowerForItem),
				new LuaMethod("RemoveEquip", RemoveEquip),
			};

			// A null setter makes a field read-only from Lua. Here that applies to RoleID, GSID,
			// SkillSynthesizer, SpellShelf, TitleHeight and Pets; the other fields have both
			// accessors.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("Name", get_Name, set_Name),
				new LuaField("severCharacterData", get_severCharacterData, set_severCharacterData),
				new LuaField("equippedFashionIds", get_equippedFashionIds, set_equippedFashionIds),
				new LuaField("showFashionAll", get_showFashionAll, set_showFashionAll),
				new LuaField("showFashionLocations", get_showFashionLocations, set_showFashionLocations),
				new LuaField("RoleID", get_RoleID, null),
				new LuaField("GSID", get_GSID, null),
				new LuaField("Level", get_Level, set_Level),
				new LuaField("VipLevel", get_VipLevel, set_VipLevel),
				new LuaField("EXP", get_EXP, set_EXP),
				new LuaField("CombatPower", get_CombatPower, set_CombatPower),
				new LuaField("TitleId", get_TitleId, set_TitleId),
				new LuaField("GuildId", get_GuildId, set_GuildId),
				new LuaField("SkillSynthesizer", get_SkillSynthesizer, null),
				new LuaField("SpellShelf", get_SpellShelf, null),
				new LuaField("TitleHeight", get_TitleHeight, null),
				new LuaField("Pets", get_Pets, null),
				new LuaField("Career", get_Career, set_Career),
				new LuaField("Gender", get_Gender, set_Gender),
				new LuaField("SkinStyle", get_SkinStyle, set_SkinStyle),
			};

			// Binds the library name to typeof(PlayerInfo) together with both tables, so scripts
			// reach every callback below through the Client.PlayerInfo name.
			LuaManager.RegisterLib(L, "Client.PlayerInfo", typeof(PlayerInfo), methods, fields, typeof(System.Object));
		}

		/// <summary>
		/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
		/// ahead-of-time compiled Unity builds need for reverse P/Invoke. Every wrapper below
		/// carries it for the same reason.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns how many values Lua passed, so it serves as the argument count
			// for choosing a branch.
			int count = LuaDLL.lua_gettop(L);

			// Only the two-argument form is accepted. Slot 1 becomes a long and slot 2 an int; the
			// casts drop any fraction, so a Lua value of 12.7 becomes 12.
			if (count == 2)
			{
				long arg0 = (long)LuaManager.GetNumber(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				PlayerInfo obj = new PlayerInfo(arg0,arg1);
				// The new object is the single value pushed, which is why this branch returns 1.
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// The count is appended with no separator, so a call with three arguments reports
				// "...Client.PlayerInfo.New3".
				LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PlayerInfo.New" + count);
				// C# needs a return value on this path too; 0 says nothing was pushed.
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Ignores the stack entirely; the value pushed is the System.Type object for
			// PlayerInfo, not an instance.
			LuaManager.Push(L, typeof(PlayerInfo));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnEquipChanged(IntPtr L)
		{
			// Slot 1 must hold the PlayerInfo and slot 2 the Lua function. There is no count
			// check, so extra arguments are ignored.
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// A nil or missing function gives a null delegate; adding null to the event changes
			// nothing, and null is what gets pushed back. Otherwise the closure forwards the
			// player and the equip location to Lua each time the event fires.
			Action<PlayerInfo, EquipLocation> del = arg1 == null ? null : (p1,p2)=>{ arg1.CallAction(p1,p2); };
            obj.OnEquipChanged += del;
			// The returned delegate is the only handle remove_OnEquipChanged can use. C# removes a
			// handler by delegate equality, and a fresh closure around the same Lua function has a
			// different target, so Lua must keep this value to unsubscribe.
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnGodStoneChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Forwards the single int the event supplies; the null-function rule from
			// add_OnEquipChanged applies here too.
			Action<int> del = arg1 == null ? null : (p1)=>{ arg1.CallAction(p1); };
            obj.OnGodStoneChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnGodStonesFinishedSync(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// The event is a parameterless Action, so the Lua function is called with no
			// arguments.
			Action del = arg1 == null ? null : ()=>{ arg1.CallAction(); };
            obj.OnGodStonesFinishedSync += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnGodStoneSympathy(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Same shape as the OnGodStoneChanged hookup, but subscribed to OnGodStoneSympathy, so
			// its delegate must go back through remove_OnGodStoneSympathy.
			Action<int> del = arg1 == null ? null : (p1)=>{ arg1.CallAction(p1); };
            obj.OnGodStoneSympathy += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnGuildTechSkillChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Parameterless like OnGodStonesFinishedSync; Lua receives no values when this fires.
			Action del = arg1 == null ? null : ()=>{ arg1.CallAction(); };
            obj.OnGuildTechSkillChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnRoleCombatPowerChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// The event passes two longs, and Lua receives them as numbers in the order the event
			// supplies them.
			Action<long, long> del = arg1 == null ? null : (p1,p2)=>{ arg1.CallAction(p1,p2); };
            obj.OnRoleCombatPowerChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnRoleEXPChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Lua receives only the PlayerInfo; the event itself carries no numeric value, so the
			// handler must read what it needs from that object.
			Action<PlayerInfo> del = arg1 == null ? null : (p1)=>{ arg1.CallAction(p1); };
            obj.OnRoleEXPChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnRoleLevelChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Lua receives the PlayerInfo followed by two ints, in the order the event raises
			// them.
			Action<PlayerInfo, int, int> del = arg1 == null ? null : (p1,p2,p3)=>{ arg1.CallAction(p1,p2,p3); };
            obj.OnRoleLevelChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnRoleTitleChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Same single-PlayerInfo forwarding as the EXP hookup.
			Action<PlayerInfo> del = arg1 == null ? null : (p1)=>{ arg1.CallAction(p1); };
            obj.OnRoleTitleChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnRoleVipLevelChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// Same single-PlayerInfo forwarding, subscribed to OnRoleVipLevelChanged.
			Action<PlayerInfo> del = arg1 == null ? null : (p1)=>{ arg1.CallAction(p1); };
            obj.OnRoleVipLevelChanged += del;
			LuaManager.Push(L, del);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnEquipChanged(IntPtr L)
		{
			// Unlike the add_ side, slot 2 here must be the delegate returned earlier, not the Lua
			// function.
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// The cast accepts only an object of this exact delegate type, so a delegate with
			// another signature throws InvalidCastException. A null value passes the cast, and
			// removing null does nothing.
			Action<PlayerInfo, EquipLocation> del = (Action<PlayerInfo, EquipLocation>)LuaManager.GetNetObject(L, 2);
            obj.OnEquipChanged -= del;
			// Returns 0 because unsubscribing pushes nothing.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnGodStoneChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Must receive the Action<int> pushed by add_OnGodStoneChanged.
			Action<int> del = (Action<int>)LuaManager.GetNetObject(L, 2);
            obj.OnGodStoneChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnGodStonesFinishedSync(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Action and Action<int> are distinct types, so a delegate from the GodStoneChanged
			// hookup fails this cast.
			Action del = (Action)LuaManager.GetNetObject(L, 2);
            obj.OnGodStonesFinishedSync -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnGodStoneSympathy(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// The same Action<int> type is used by OnGodStoneChanged, so a delegate from that
			// hookup passes this cast; the removal then finds nothing on OnGodStoneSympathy.
			Action<int> del = (Action<int>)LuaManager.GetNetObject(L, 2);
            obj.OnGodStoneSympathy -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnGuildTechSkillChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Expects the plain Action pushed by add_OnGuildTechSkillChanged.
			Action del = (Action)LuaManager.GetNetObject(L, 2);
            obj.OnGuildTechSkillChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnRoleCombatPowerChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Must be the Action<long, long> that add_OnRoleCombatPowerChanged pushed.
			Action<long, long> del = (Action<long, long>)LuaManager.GetNetObject(L, 2);
            obj.OnRoleCombatPowerChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnRoleEXPChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			Action<PlayerInfo> del = (Action<PlayerInfo>)LuaManager.GetNetObject(L, 2);
            obj.OnRoleEXPChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnRoleLevelChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Three-parameter Action; only the delegate from add_OnRoleLevelChanged has this type.
			Action<PlayerInfo, int, int> del = (Action<PlayerInfo, int, int>)LuaManager.GetNetObject(L, 2);
            obj.OnRoleLevelChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnRoleTitleChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Action<PlayerInfo> is shared by the EXP, title and VIP hookups, so the cast cannot
			// tell them apart; only the delegate subscribed to OnRoleTitleChanged is actually
			// removed.
			Action<PlayerInfo> del = (Action<PlayerInfo>)LuaManager.GetNetObject(L, 2);
            obj.OnRoleTitleChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnRoleVipLevelChanged(IntPtr L)
		{
			PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
			// Same Action<PlayerInfo> rule as the title removal, applied to OnRoleVipLevelChanged.
			Action<PlayerInfo> del = (Action<PlayerInfo>)LuaManager.GetNetObject(L, 2);
            obj.OnRoleVipLevelChanged -= del;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ChangeEquip(IntPtr L)
		{
			// The count alone cannot tell the two three-argument forms apart, so the typed check
			// below must come first.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes tests the slots starting at 1 against the listed types, so this overload
			// runs only when slot 3 holds a PlayerEquipInfo. Moving this branch after the next one
			// would send every three-argument call to the BagItem form.
			if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(PlayerInfo), typeof(int), typeof(PlayerEquipInfo)))
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				// The location arrives as a Lua number and is cast to EquipLocation without a
				// range check, so an integer with no named member is passed along unchanged.
				EquipLocation arg0 = (EquipLocation)LuaManager.GetNumber(L, 2);
				PlayerEquipInfo arg1 = (PlayerEquipInfo)LuaManager.GetNetObject(L, 3);
				obj.ChangeEquip(arg0,arg1);
				return 0;
			}
			else if (count == 3)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				EquipLocation arg0 = (EquipLocation)LuaManager.GetNumber(L, 2);
				LanraRel.Bean.BagItem arg1 = (LanraRel.Bean.BagItem)LuaManager.GetNetObject(L, 3);
				// Supplies true as the third parameter, so this call acts like the four-argument
				// form with true in slot 4.
				obj.ChangeEquip(arg0,arg1,true);
				return 0;
			}
			else if (count == 4)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				EquipLocation arg0 = (EquipLocation)LuaManager.GetNumber(L, 2);
				LanraRel.Bean.BagItem arg1 = (LanraRel.Bean.BagItem)LuaManager.GetNetObject(L, 3);
				// Only the four-argument form lets Lua pass false for this flag.
				bool arg2 = LuaManager.GetBoolean(L, 4);
				obj.ChangeEquip(arg0,arg1,arg2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.ChangeEquip" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CopyFrom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// A Lua call written as target:CopyFrom(source) puts the receiver in slot 1 and
				// the argument in slot 2.
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				PlayerInfo arg0 = (PlayerInfo)LuaManager.GetNetObject(L, 2);
				obj.CopyFrom(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.CopyFrom" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Dispose(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Accepts only the receiver; any extra argument is rejected by the count check, not
			// ignored.
			if (count == 1)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.Dispose" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FireEvent_OnGodStoneChanged(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The FireEvent_ wrappers let Lua trigger these PlayerInfo methods directly. Unlike
			// the add_ callbacks they check the count, so a wrong number of arguments raises a Lua
			// error instead of reading unexpected slots.
			if (count == 2)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				// The cast drops any fraction, so 4.5 becomes 4.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.FireEvent_OnGodStoneChanged(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.FireEvent_OnGodStoneChanged" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FireEvent_OnGodStonesFinishedSync(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes nothing besides the receiver, matching the parameterless
			// FireEvent_OnGodStonesFinishedSync method.
			if (count == 1)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				obj.FireEvent_OnGodStonesFinishedSync();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.FireEvent_OnGodStonesFinishedSync" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FireEvent_OnGodStoneSympathy(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Same two-slot layout as FireEvent_OnGodStoneChanged.
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.FireEvent_OnGodStoneSympathy(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.FireEvent_OnGodStoneSympathy" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FireEvent_OnGuildTechSkillChanged(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Receiver only, like the other parameterless FireEvent_ wrapper.
			if (count == 1)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				obj.FireEvent_OnGuildTechSkillChanged();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.FireEvent_OnGuildTechSkillChanged" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquip(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				// Same unchecked number-to-EquipLocation cast as in ChangeEquip.
				EquipLocation arg0 = (EquipLocation)LuaManager.GetNumber(L, 2);
				// The result is pushed as returned, and 1 is reported whatever GetEquip gave back.
				PlayerEquipInfo o = obj.GetEquip(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.GetEquip" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquipItem_Lua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				EquipLocation arg0 = (EquipLocation)LuaManager.GetNumber(L, 2);
				// Returns a Client.Stock.EquipItem, not the PlayerEquipInfo that GetEquip gives
				// for the same location number.
				Client.Stock.EquipItem o = obj.GetEquipItem_Lua(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.GetEquipItem_Lua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetItemsetCombatPowerForItem(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				// The int result is pushed with lua_pushnumber directly, so Lua receives a plain
				// number.
				int ret = obj.GetItemsetCombatPowerForItem();
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.GetItemsetCombatPowerForItem" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RemoveEquip(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PlayerInfo obj = (PlayerInfo)LuaManager.GetNetObject(L, 1);
				EquipLocation arg0 = (EquipLocation)LuaManager.GetNumber(L, 2);
				// Nothing is pushed after the removal, so the Lua caller gets no result.
				obj.RemoveEquip(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfo.RemoveEquip" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Name(IntPtr L)
		{
			// Field accessors fetch the receiver with GetLuaObject, while the method wrappers use
			// GetNetObject; slot 1 holds the object whose field is read.
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				// luaL_error raises a Lua error when GetLuaObject yields null for slot 1, so the
				// message names the field even though the missing value is the receiver.
				LuaDLL.luaL_error(L, "unknown Name");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.Name);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Name(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Name");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// The new value comes from slot 3, not slot 2. Slot 1 is the object and slot 2 is left
			// for the field key, matching the table, key, value order of a Lua __newindex call.
			o.Name = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_severCharacterData(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown severCharacterData");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.severCharacterData);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_severCharacterData(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown severCharacterData");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Whatever slot 3 yields is cast to CharacterData; an object of another type throws
			// InvalidCastException.
			o.severCharacterData = (CharacterData)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_equippedFashionIds(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown equippedFashionIds");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Pushes the list object the PlayerInfo holds, not a Lua table built from its items.
			LuaManager.Push(L, o.equippedFashionIds);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_equippedFashionIds(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown equippedFashionIds");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// The field is reassigned to what GetList_Int32 returns for slot 3, so this field no
			// longer references the list it held before.
			o.equippedFashionIds = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_showFashionAll(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown showFashionAll");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.showFashionAll);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_showFashionAll(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown showFashionAll");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Read with GetBoolean, using the same slot-3 convention as every setter.
			o.showFashionAll = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_showFashionLocations(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown showFashionLocations");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.showFashionLocations);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_showFashionLocations(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown showFashionLocations");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Same reassignment as equippedFashionIds.
			o.showFashionLocations = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_RoleID(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown RoleID");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// RoleID has a getter only; Register gives it no setter, so Lua assignments to it
			// never reach this class.
			LuaManager.Push(L, o.RoleID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_GSID(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown GSID");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Also getter-only, like RoleID.
			LuaManager.Push(L, o.GSID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Level(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Level");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.Level);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Level(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Level");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// The cast truncates, so 10.9 stores 10.
			o.Level = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_VipLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown VipLevel");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.VipLevel);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_VipLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown VipLevel");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Same int truncation as Level.
			o.VipLevel = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_EXP(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown EXP");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.EXP);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_EXP(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown EXP");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Stored through an int cast, so a fractional Lua value loses its fraction.
			o.EXP = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CombatPower(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown CombatPower");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.CombatPower);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CombatPower(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown CombatPower");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// CombatPower goes through a long cast, unlike Level, VipLevel, EXP, TitleId and
			// GuildId, which use int.
			o.CombatPower = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_TitleId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown TitleId");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.TitleId);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_TitleId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown TitleId");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Int truncation, the same as the other id setters.
			o.TitleId = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_GuildId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown GuildId");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.GuildId);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_GuildId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown GuildId");
			}

			PlayerInfo o = (PlayerInfo)obj;
			o.GuildId = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SkillSynthesizer(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown SkillSynthesizer");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Read-only field; Lua receives whatever object SkillSynthesizer holds.
			LuaManager.Push(L, o.SkillSynthesizer);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SpellShelf(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown SpellShelf");
			}

			PlayerInfo o = (PlayerInfo)obj;
			LuaManager.Push(L, o.SpellShelf);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_TitleHeight(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown TitleHeight");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Read-only; Register gives TitleHeight no setter.
			LuaManager.Push(L, o.TitleHeight);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Pets(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Pets");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Read-only; Lua gets the Pets value as is and cannot replace it through this binding.
			LuaManager.Push(L, o.Pets);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Career(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Career");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// The enum is pushed as its int value, so Lua sees Career as a number, not a name.
			LuaManager.Push(L, (int)o.Career);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Career(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Career");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Casting a number to CareerType has no range check, so a value with no named member
			// is stored as is.
			o.Career = (CareerType)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Gender(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Gender");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Same int conversion as Career.
			LuaManager.Push(L, (int)o.Gender);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Gender(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown Gender");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// No range check here either; any integer becomes a GenderType.
			o.Gender = (GenderType)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SkinStyle(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown SkinStyle");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// SkinStyle is a plain int on both sides, so no enum conversion happens.
			LuaManager.Push(L, o.SkinStyle);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_SkinStyle(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "unknown SkinStyle");
			}

			PlayerInfo o = (PlayerInfo)obj;
			// Last setter; like the others it reads slot 3, truncates to int and pushes nothing
			// back.
			o.SkinStyle = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
