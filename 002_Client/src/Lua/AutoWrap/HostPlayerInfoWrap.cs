/*
 * Makes Client.HostPlayerInfo usable from Lua as the library "Client.HostPlayerInfo". It binds a
 * constructor, paired subscribe and unsubscribe calls for change events, a disposal call, a money
 * lookup, and a set of numeric and collection properties, each to a static callback. Register
 * builds name-to-callback tables and passes them to LuaManager.RegisterLib, with Client.PlayerInfo
 * named as the base type. Each callback works on the Lua stack: it reads the target object and
 * arguments by slot, calls the real member, pushes any result and returns how many values it
 * pushed. Each add_ callback returns the delegate it subscribed, and the matching remove_ callback
 * needs that same delegate object to unsubscribe.
 */
using System;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// The class declares no fields. All binding work is done by static methods that take the Lua
	/// state handle L and act only on that state's stack.
	/// </summary>
	public class HostPlayerInfoWrap
	{
		/// <summary>
		/// The constructor does nothing. Register and every callback are static, so no instance is
		/// needed to use them.
		/// </summary>
		public HostPlayerInfoWrap()
		{
		}

		/// <summary>
		/// Builds the method and field tables and binds them within the Lua state passed as L. A
		/// different Lua state gets none of these bindings unless Register is also called for it.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry pairs the string that Lua code calls with the static callback that serves
			// it. Only the string is visible to scripts, so renaming a C# callback is harmless as
			// long as the delegate here follows it. The add_ and remove_ entries come in pairs per
			// event, so a handler subscribed through one can be removed through the other.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("new", new LuaInterface.LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
				new LuaMethod("add_OnActionPointChanged", new LuaInterface.LuaCSFunction(add_OnActionPointChanged)),
				new LuaMethod("add_OnArenaBadgeChanged", new LuaInterface.LuaCSFunction(add_OnArenaBadgeChanged)),
				new LuaMethod("add_OnArenaPresentTimesChanged", new LuaInterface.LuaCSFunction(add_OnArenaPresentTimesChanged)),
				new LuaMethod("add_OnArsenalChanged", new LuaInterface.LuaCSFunction(add_OnArsenalChanged)),
				new LuaMethod("add_OnAshChanged", new LuaInterface.LuaCSFunction(add_OnAshChanged)),
				new LuaMethod("add_OnChampionBadgeChanged", new LuaInterface.LuaCSFunction(add_OnChampionBadgeChanged)),
				new LuaMethod("add_OnCommonPetPieceChanged", new LuaInterface.LuaCSFunction(add_OnCommonPetPieceChanged)),
				new LuaMethod("add_OnCommonSpellPieceChanged", new LuaInterface.LuaCSFunction(add_OnCommonSpellPieceChanged)),
				new LuaMethod("add_OnEquipEnhanceGradeUpMaterialChanged", new LuaInterface.LuaCSFunction(add_OnEquipEnhanceGradeUpMaterialChanged)),
				new LuaMethod("add_OnEquipEnhanceLevelUpMaterialChanged", new LuaInterface.LuaCSFunction(add_OnEquipEnhanceLevelUpMaterialChanged)),
				new LuaMethod("add_OnEquipEnhanceSelectSkillMaterialChanged", new LuaInterface.LuaCSFunction(add_OnEquipEnhanceSelectSkillMaterialChanged)),
				new LuaMethod("add_OnEquipMergeChanged", new LuaInterface.LuaCSFunction(add_OnEquipMergeChanged)),
				new LuaMethod("add_OnFashionEssenseChanged", new LuaInterface.LuaCSFunction(add_OnFashionEssenseChanged)),
				new LuaMethod("add_OnFireParticleChanged", new LuaInterface.LuaCSFunction(add_OnFireParticleChanged)),
				new LuaMethod("add_OnFishingPointChanged", new LuaInterface.LuaCSFunction(add_OnFishingPointChanged)),
				new LuaMethod("add_OnGoldEquipPiece2Changed", new LuaInterface.LuaCSFunction(add_OnGoldEquipPiece2Changed)),
				new LuaMethod("add_OnGoldEquipPieceChanged", new LuaInterface.LuaCSFunction(add_OnGoldEquipPieceChanged)),
				new LuaMethod("add_OnGuildHonorChanged", new LuaInterface.LuaCSFunction(add_OnGuildHonorChanged)),
				new LuaMethod("add_OnIceParticleChanged", new LuaInterface.LuaCSFunction(add_OnIceParticleChanged)),
				new LuaMethod("add_OnLadderHonorChanged", new LuaInterface.LuaCSFunction(add_OnLadderHonorChanged)),
				new LuaMethod("add_OnMapExpChanged", new LuaInterface.LuaCSFunction(add_OnMapExpChanged)),
				new LuaMethod("add_OnMoneyDiamondChanged", new LuaInterface.LuaCSFunction(add_OnMoneyDiamondChanged)),
				new LuaMethod("add_OnMoneyGoldChanged", new LuaInterface.LuaCSFunction(add_OnMoneyGoldChanged)),
				new LuaMethod("add_OnOrangeEquipPiece2Changed", new LuaInterface.LuaCSFunction(add_OnOrangeEquipPiece2Changed)),
				new LuaMethod("add_OnOrangeEquipPieceChanged", new LuaInterface.LuaCSFunction(add_OnOrangeEquipPieceChanged)),
				new LuaMethod("add_OnOriginalEmbersChanged", new LuaInterface.LuaCSFunction(add_OnOriginalEmbersChanged)),
				new LuaMethod("add_OnPetReputationChanged", new LuaInterface.LuaCSFunction(add_OnPetReputationChanged)),
				new LuaMethod("add_OnSpellExpChanged", new LuaInterface.LuaCSFunction(add_OnSpellExpChanged)),
				new LuaMethod("add_OnTaskPointChanged", new LuaInterface.LuaCSFunction(add_OnTaskPointChanged)),
				new LuaMethod("add_OnThunderParticleChanged", new LuaInterface.LuaCSFunction(add_OnThunderParticleChanged)),
				new LuaMethod("remove_OnActionPointChanged", new LuaInterface.LuaCSFunction(remove_OnActionPointChanged)),
				new LuaMethod("remove_OnArenaBadgeChanged", new LuaInterface.LuaCSFunction(remove_OnArenaBadgeChanged)),
				new LuaMethod("remove_OnArenaPresentTimesChanged", new LuaInterface.LuaCSFunction(remove_OnArenaPresentTimesChanged)),
				new LuaMethod("remove_OnArsenalChanged", new LuaInterface.LuaCSFunction(remove_OnArsenalChanged)),
				new LuaMethod("remove_OnAshChanged", new LuaInterface.LuaCSFunction(remove_OnAshChanged)),
				new LuaMethod("remove_OnChampionBadgeChanged", new LuaInterface.LuaCSFunction(remove_OnChampionBadgeChanged)),
				new LuaMethod("remove_OnCommonPetPieceChanged", new LuaInterface.LuaCSFunction(remove_OnCommonPetPieceChanged)),
				new LuaMethod("remove_OnCommonSpellPieceChanged", new LuaInterface.LuaCSFunction(remove_OnCommonSpellPieceChanged)),
				new LuaMethod("remove_OnEquipEnhanceGradeUpMaterialChanged", new LuaInterface.LuaCSFunction(remove_OnEquipEnhanceGradeUpMaterialChanged)),
				new LuaMethod("remove_OnEquipEnhanceLevelUpMaterialChanged", new LuaInterface.LuaCSFunction(remove_OnEquipEnhanceLevelUpMaterialChanged)),
				new LuaMethod("remove_OnEquipEnhanceSelectSkillMaterialChanged", new LuaInterface.LuaCSFunction(remove_OnEquipEnhanceSelectSkillMaterialChanged)),
				new LuaMethod("remove_OnEquipMergeChanged", new LuaInterface.LuaCSFunction(remove_OnEquipMergeChanged)),
				new LuaMethod("remove_OnFashionEssenseChanged", new LuaInterface.LuaCSFunction(remove_OnFashionEssenseChanged)),
				new LuaMethod("remove_OnFireParticleChanged", new LuaInterface.LuaCSFunction(remove_OnFireParticleChanged)),
				new LuaMethod("remove_OnFishingPointChanged", new LuaInterface.LuaCSFunction(remove_OnFishingPointChanged)),
				new LuaMethod("remove_OnGoldEquipPiece2Changed", new LuaInterface.LuaCSFunction(remove_OnGoldEquipPiece2Changed)),
				new LuaMethod("remove_OnGoldEquipPieceChanged", new LuaInterface.LuaCSFunction(remove_OnGoldEquipPieceChanged)),
				new LuaMethod("remove_OnGuildHonorChanged", new LuaInterface.LuaCSFunction(remove_OnGuildHonorChanged)),
				new LuaMethod("remove_OnIceParticleChanged", new LuaInterface.LuaCSFunction(remove_OnIceParticleChanged)),
				new LuaMethod("remove_OnLadderHonorChanged", new LuaInterface.LuaCSFunction(remove_OnLadderHonorChanged)),
				new LuaMethod("remove_OnMapExpChanged", new LuaInterface.LuaCSFunction(remove_OnMapExpChanged)),
				new LuaMethod("remove_OnMoneyDiamondChanged", new LuaInterface.LuaCSFunction(remove_OnMoneyDiamondChanged)),
				new LuaMethod("remove_OnMoneyGoldChanged", new LuaInterface.LuaCSFunction(remove_OnMoneyGoldChanged)),
				new LuaMethod("remove_OnOrangeEquipPiece2Changed", new LuaInterface.LuaCSFunction(remove_OnOrangeEquipPiece2Changed)),
				new LuaMethod("remove_OnOrangeEquipPieceChanged", new LuaInterface.LuaCSFunction(remove_OnOrangeEquipPieceChanged)),
				new LuaMethod("remove_OnOriginalEmbersChanged", new LuaInterface.LuaCSFunction(remove_OnOriginalEmbersChanged)),
				new LuaMethod("remove_OnPetReputationChanged", new LuaInterface.LuaCSFunction(remove_OnPetReputationChanged)),
				new LuaMethod("remove_OnSpellExpChanged", new LuaInterface.LuaCSFunction(remove_OnSpellExpChanged)),
				new LuaMethod("remove_OnTaskPointChanged", new LuaInterface.LuaCSFunction(remove_OnTaskPointChanged)),
				new LuaMethod("remove_OnThunderParticleChanged", new LuaInterface.LuaCSFunction(remove_OnThunderParticleChanged)),
				new LuaMethod("Dispose", new LuaInterface.LuaCSFunction(Dispose)),
				new LuaMethod("GetMoneyValue", new LuaInterface.LuaCSFunction(GetMoneyValue))
			};
			// Each field entry supplies a getter callback and a setter callback. MoneyDiamond,
			// APRestoreMaxValue, FPMaxValue, FPRestoreOnceValue, APMaxValue, APRestoreOnceValue,
			// APRestoreGapMinute and Pets are registered with a null setter, so this binding gives
			// Lua no write path for them.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("MoneyGold", new LuaInterface.LuaCSFunction(get_MoneyGold), new LuaInterface.LuaCSFunction(set_MoneyGold)),
				new LuaField("BoughtDiamond", new LuaInterface.LuaCSFunction(get_BoughtDiamond), new LuaInterface.LuaCSFunction(set_BoughtDiamond)),
				new LuaField("FreeDiamond", new LuaInterface.LuaCSFunction(get_FreeDiamond), new LuaInterface.LuaCSFunction(set_FreeDiamond)),
				new LuaField("MoneyDiamond", new LuaInterface.LuaCSFunction(get_MoneyDiamond), null),
				new LuaField("GuildHonor", new LuaInterface.LuaCSFunction(get_GuildHonor), new LuaInterface.LuaCSFunction(set_GuildHonor)),
				new LuaField("ArenaBadge", new LuaInterface.LuaCSFunction(get_ArenaBadge), new LuaInterface.LuaCSFunction(set_ArenaBadge)),
				new LuaField("EquipMerge", new LuaInterface.LuaCSFunction(get_EquipMerge), new LuaInterface.LuaCSFunction(set_EquipMerge)),
				new LuaField("Ash", new LuaInterface.LuaCSFunction(get_Ash), new LuaInterface.LuaCSFunction(set_Ash)),
				new LuaField("IceRuneParticle", new LuaInterface.LuaCSFunction(get_IceRuneParticle), new LuaInterface.LuaCSFunction(set_IceRuneParticle)),
				new LuaField("FireRuneParticle", new LuaInterface.LuaCSFunction(get_FireRuneParticle), new LuaInterface.LuaCSFunction(set_FireRuneParticle)),
				new LuaField("ThunderRuneParticle", new LuaInterface.LuaCSFunction(get_ThunderRuneParticle), new LuaInterface.LuaCSFunction(set_ThunderRuneParticle)),
				new LuaField("FashionEssense", new LuaInterface.LuaCSFunction(get_FashionEssense), new LuaInterface.LuaCSFunction(set_FashionEssense)),
				new LuaField("EquipEnhanceLevelUpMaterial", new LuaInterface.LuaCSFunction(get_EquipEnhanceLevelUpMaterial), new LuaInterface.LuaCSFunction(set_EquipEnhanceLevelUpMaterial)),
				new LuaField("EquipEnhanceGradeUpMaterial", new LuaInterface.LuaCSFunction(get_EquipEnhanceGradeUpMaterial), new LuaInterface.LuaCSFunction(set_EquipEnhanceGradeUpMaterial)),
				new LuaField("EquipEnhanceSelectSkillMaterial", new LuaInterface.LuaCSFunction(get_EquipEnhanceSelectSkillMaterial), new LuaInterface.LuaCSFunction(set_EquipEnhanceSelectSkillMaterial)),
				new LuaField("SpellExp", new LuaInterface.LuaCSFunction(get_SpellExp), new LuaInterface.LuaCSFunction(set_SpellExp)),
				new LuaField("MapExp", new LuaInterface.LuaCSFunction(get_MapExp), new LuaInterface.LuaCSFunction(set_MapExp)),
				new LuaField("TaskPoint", new LuaInterface.LuaCSFunction(get_TaskPoint), new LuaInterface.LuaCSFunction(set_TaskPoint)),
				new LuaField("LadderHonor", new LuaInterface.LuaCSFunction(get_LadderHonor), new LuaInterface.LuaCSFunction(set_LadderHonor)),
				new LuaField("CommonSpellPiece", new LuaInterface.LuaCSFunction(get_CommonSpellPiece), new LuaInterface.LuaCSFunction(set_CommonSpellPiece)),
				new LuaField("CommonPetPiece", new LuaInterface.LuaCSFunction(get_CommonPetPiece), new LuaInterface.LuaCSFunction(set_CommonPetPiece)),
				new LuaField("GoldEquipPiece", new LuaInterface.LuaCSFunction(get_GoldEquipPiece), new LuaInterface.LuaCSFunction(set_GoldEquipPiece)),
				new LuaField("OrangeEquipPiece", new LuaInterface.LuaCSFunction(get_OrangeEquipPiece), new LuaInterface.LuaCSFunction(set_OrangeEquipPiece)),
				new LuaField("PetReputation", new LuaInterface.LuaCSFunction(get_PetReputation), new LuaInterface.LuaCSFunction(set_PetReputation)),
				new LuaField("ChampionBadge", new LuaInterface.LuaCSFunction(get_ChampionBadge), new LuaInterface.LuaCSFunction(set_ChampionBadge)),
				new LuaField("GoldEquipPiece2", new LuaInterface.LuaCSFunction(get_GoldEquipPiece2), new LuaInterface.LuaCSFunction(set_GoldEquipPiece2)),
				new LuaField("OrangeEquipPiece2", new LuaInterface.LuaCSFunction(get_OrangeEquipPiece2), new LuaInterface.LuaCSFunction(set_OrangeEquipPiece2)),
				new LuaField("APRestoreMaxValue", new LuaInterface.LuaCSFunction(get_APRestoreMaxValue), null),
				new LuaField("ActionPoint", new LuaInterface.LuaCSFunction(get_ActionPoint), new LuaInterface.LuaCSFunction(set_ActionPoint)),
				new LuaField("FishingPoint", new LuaInterface.LuaCSFunction(get_FishingPoint), new LuaInterface.LuaCSFunction(set_FishingPoint)),
				new LuaField("Arsenal", new LuaInterface.LuaCSFunction(get_Arsenal), new LuaInterface.LuaCSFunction(set_Arsenal)),
				new LuaField("ArenaPresentTimes", new LuaInterface.LuaCSFunction(get_ArenaPresentTimes), new LuaInterface.LuaCSFunction(set_ArenaPresentTimes)),
				new LuaField("OriginalEmbers", new LuaInterface.LuaCSFunction(get_OriginalEmbers), new LuaInterface.LuaCSFunction(set_OriginalEmbers)),
				new LuaField("FPMaxValue", new LuaInterface.LuaCSFunction(get_FPMaxValue), null),
				new LuaField("FPRestoreOnceValue", new LuaInterface.LuaCSFunction(get_FPRestoreOnceValue), null),
				new LuaField("APMaxValue", new LuaInterface.LuaCSFunction(get_APMaxValue), null),
				new LuaField("APRestoreOnceValue", new LuaInterface.LuaCSFunction(get_APRestoreOnceValue), null),
				new LuaField("APRestoreGapMinute", new LuaInterface.LuaCSFunction(get_APRestoreGapMinute), null),
				new LuaField("APBuyCount", new LuaInterface.LuaCSFunction(get_APBuyCount), new LuaInterface.LuaCSFunction(set_APBuyCount)),
				new LuaField("Pets", new LuaInterface.LuaCSFunction(get_Pets), null)
			};
			// The last argument names Client.PlayerInfo as the base type for this library. The two
			// arrays above list only the members bound in this class.
			LuaManager.RegisterLib(L, "Client.HostPlayerInfo", typeof(Client.HostPlayerInfo), methods, fields, typeof(Client.PlayerInfo));
			return;
		}

		/// <summary>
		/// MonoPInvokeCallback marks a static method as callable from native Lua, which
		/// ahead-of-time compiled Mono targets require; every callback below carries it. New builds
		/// a HostPlayerInfo from exactly two Lua arguments and returns it as one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// On entry to a Lua C function, lua_gettop equals the number of arguments passed, so
			// this count decides which branch runs.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				// Slot 1 is cast to long and slot 2 to int, and both casts drop any fraction. For
				// example, new(42, 3.7) constructs the object with 42 and 3.
				long arg0 = (long)LuaManager.GetNumber(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				Client.HostPlayerInfo obj = new Client.HostPlayerInfo(arg0, arg1);
				// Push places the new object on the stack. Returning 1 tells Lua that exactly one
				// result is on top.
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// Any other argument count, such as 1 or 3, raises a Lua error. The count is
				// appended directly to the text, so three arguments give a message ending in
				// "New3".
				LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.HostPlayerInfo.New" + count);
			}
			// C# requires every path to return a value; 0 reports no results.
			return 0;
		}

		/// <summary>
		/// Pushes the System.Type of HostPlayerInfo, not an instance. Any arguments on the stack
		/// are ignored and one result is returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.HostPlayerInfo));
			return 1;
		}

		/// <summary>
		/// Reads the player object from slot 1 and a Lua function from slot 2. It wraps the
		/// function in a closure of the event's Action&lt;HostPlayerInfo&gt; type and subscribes
		/// that closure. The closure is pushed back as the only result, and Lua must keep it,
		/// because remove_OnActionPointChanged can only unsubscribe this exact delegate object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnActionPointChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			// cb stays null when slot 2 yields no Lua function. In that case the += and the Push
			// below both receive null instead of a wrapper.
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				// The anonymous delegate captures arg1, so C# keeps the Lua function referenced
				// for as long as the delegate stays subscribed. Each call builds a new closure, so
				// subscribing the same Lua function twice gives two distinct delegates that both
				// fire and must be removed separately.
				cb = delegate(Client.HostPlayerInfo param0)
				{
					// The event passes only the HostPlayerInfo, and CallAction forwards it to Lua.
					// To see a new ActionPoint value, the Lua function has to read it from that
					// object.
					arg1.CallAction(param0);
				};
			}

			// Subscription happens before the push, so the delegate handed back to Lua is already
			// live when the script receives it.
			arg0.OnActionPointChanged += cb;
			// Returning the delegate is the only route Lua gets to a handle that
			// remove_OnActionPointChanged can match later.
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Uses the same slot layout for OnArenaBadgeChanged: the player object in slot 1 and the
		/// Lua function in slot 2. The single result is the delegate to keep for
		/// remove_OnArenaBadgeChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnArenaBadgeChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnArenaBadgeChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes a Lua function to OnArenaPresentTimesChanged. The handler receives the player
		/// object but no count, so the Lua side reads ArenaPresentTimes from it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnArenaPresentTimesChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnArenaPresentTimesChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Wraps the Lua function for OnArsenalChanged. Calling this twice with one function
		/// subscribes two separate closures, and each returned delegate needs its own
		/// remove_OnArsenalChanged call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnArsenalChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnArsenalChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnAshChanged and pushes the subscribed delegate. That delegate, not the
		/// original Lua function, is what remove_OnAshChanged expects in its second slot.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnAshChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnAshChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnChampionBadgeChanged. The closure keeps the Lua function referenced
		/// until the returned delegate is removed from the event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnChampionBadgeChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnChampionBadgeChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnCommonPetPieceChanged with a one-argument closure matching
		/// Action&lt;HostPlayerInfo&gt;. The single result is that closure.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnCommonPetPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnCommonPetPieceChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnCommonSpellPieceChanged. The subscription is made before the push, so
		/// the event may fire into Lua as soon as HostPlayerInfo raises it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnCommonSpellPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnCommonSpellPieceChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnEquipEnhanceGradeUpMaterialChanged. The Lua function runs with the
		/// player object as its only argument each time the event is raised.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnEquipEnhanceGradeUpMaterialChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnEquipEnhanceGradeUpMaterialChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnEquipEnhanceLevelUpMaterialChanged. The returned delegate must be stored
		/// on the Lua side for remove_OnEquipEnhanceLevelUpMaterialChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnEquipEnhanceLevelUpMaterialChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnEquipEnhanceLevelUpMaterialChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnEquipEnhanceSelectSkillMaterialChanged. The stack reads and the closure
		/// shape match the other single-argument events here.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnEquipEnhanceSelectSkillMaterialChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnEquipEnhanceSelectSkillMaterialChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnEquipMergeChanged. The handler gets only the player object, so
		/// EquipMerge has to be read from it inside Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnEquipMergeChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnEquipMergeChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnFashionEssenseChanged, with the event name spelled as HostPlayerInfo
		/// declares it. The result is the delegate for remove_OnFashionEssenseChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnFashionEssenseChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnFashionEssenseChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnFireParticleChanged. This event has no matching add method under the
		/// FireRuneParticle field name, so scripts must use this exact string.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnFireParticleChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnFireParticleChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnFishingPointChanged. FishingPoint itself is an int property, but the
		/// event still carries only the player object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnFishingPointChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnFishingPointChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnGoldEquipPiece2Changed. This is a separate event from
		/// OnGoldEquipPieceChanged, and each keeps its own list of subscribers.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnGoldEquipPiece2Changed(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnGoldEquipPiece2Changed += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnGoldEquipPieceChanged. A delegate returned here cannot be removed
		/// through the GoldEquipPiece2 remover, because the two events hold separate lists.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnGoldEquipPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnGoldEquipPieceChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnGuildHonorChanged and returns the live delegate as the only result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnGuildHonorChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnGuildHonorChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnIceParticleChanged. As with the fire variant, the event name differs
		/// from the IceRuneParticle field name.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnIceParticleChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnIceParticleChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnLadderHonorChanged. The Lua function stays reachable from C# until
		/// remove_OnLadderHonorChanged drops the returned delegate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnLadderHonorChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnLadderHonorChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnMapExpChanged with the usual slot 1 object and slot 2 function layout.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnMapExpChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnMapExpChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnMoneyDiamondChanged, which takes a single argument. Unlike the gold
		/// event below, it passes no amount to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnMoneyDiamondChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnMoneyDiamondChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// OnMoneyGoldChanged is the one event here typed Action&lt;HostPlayerInfo, long&gt;. Its
		/// wrapper takes two parameters, and remove_OnMoneyGoldChanged must cast to the same
		/// two-argument type.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnMoneyGoldChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo, long> cb = null;

			if (arg1 != null)
			{
				// Both event arguments reach Lua: the player object first and the long second.
				// What the long holds is defined by whoever raises OnMoneyGoldChanged.
				cb = delegate(Client.HostPlayerInfo param0, long param1)
				{
					arg1.CallAction(param0, param1);
				};
			}

			arg0.OnMoneyGoldChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnOrangeEquipPiece2Changed. This event is kept apart from
		/// OnOrangeEquipPieceChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnOrangeEquipPiece2Changed(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnOrangeEquipPiece2Changed += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnOrangeEquipPieceChanged and returns the delegate that
		/// remove_OnOrangeEquipPieceChanged will need.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnOrangeEquipPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnOrangeEquipPieceChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnOriginalEmbersChanged. The callback receives the player object only.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnOriginalEmbersChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnOriginalEmbersChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnPetReputationChanged. Each call creates a new closure, even for a Lua
		/// function already subscribed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnPetReputationChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnPetReputationChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnSpellExpChanged and hands the subscribed delegate back to Lua as one
		/// result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnSpellExpChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnSpellExpChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnTaskPointChanged. The delegate is pushed only after subscribing, so the
		/// value Lua receives is already on the event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnTaskPointChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}

			arg0.OnTaskPointChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}


		/// <summary>
		/// Subscribes to OnThunderParticleChanged, whose name differs from the ThunderRuneParticle
		/// field. The returned delegate pairs with remove_OnThunderParticleChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnThunderParticleChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaManager.GetFunction(L, 2);
			System.Action<Client.HostPlayerInfo> cb = null;

			if (arg1 != null)
			{
				cb = delegate(Client.HostPlayerInfo param0)
				{
					arg1.CallAction(param0);
				};
			}
			
			arg0.OnThunderParticleChanged += cb;
			LuaManager.Push(L, cb);
			return 1;
		}

		/// <summary>
		/// Casts slot 2 back to Action&lt;HostPlayerInfo&gt; and unsubscribes it, returning no
		/// results. A non-null value of any other type, such as the original Lua function wrapper,
		/// makes the cast throw InvalidCastException.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnActionPointChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			// Delegate removal matches on target and method. A fresh closure around the same Lua
			// function has a different target, so only the object returned by
			// add_OnActionPointChanged removes that subscription.
			arg0.OnActionPointChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes a delegate previously returned by add_OnArenaBadgeChanged. The slot 1
		/// object must be the same player it was added to.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnArenaBadgeChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnArenaBadgeChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnArenaPresentTimesChanged. Slot 2 must hold the delegate from the
		/// matching add call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnArenaPresentTimesChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnArenaPresentTimesChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnArsenalChanged. If the same function was added twice, each returned
		/// delegate has to be removed on its own.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnArsenalChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnArsenalChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnAshChanged. No value is pushed, so the Lua call returns nothing.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnAshChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnAshChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnChampionBadgeChanged. Once removed, the closure no longer holds the
		/// Lua function on behalf of this event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnChampionBadgeChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnChampionBadgeChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnCommonPetPieceChanged by casting slot 2 to the one-argument Action
		/// type.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnCommonPetPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnCommonPetPieceChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnCommonSpellPieceChanged with the same cast and removal as the other
		/// single-argument events.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnCommonSpellPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnCommonSpellPieceChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnEquipEnhanceGradeUpMaterialChanged. Pass the delegate from
		/// add_OnEquipEnhanceGradeUpMaterialChanged, not the one from a different enhance event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnEquipEnhanceGradeUpMaterialChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnEquipEnhanceGradeUpMaterialChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnEquipEnhanceLevelUpMaterialChanged and returns zero results.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnEquipEnhanceLevelUpMaterialChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnEquipEnhanceLevelUpMaterialChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnEquipEnhanceSelectSkillMaterialChanged. The slot layout is object
		/// first, delegate second.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnEquipEnhanceSelectSkillMaterialChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnEquipEnhanceSelectSkillMaterialChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnEquipMergeChanged. Only the delegate object handed out by its add
		/// call matches.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnEquipMergeChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnEquipMergeChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnFashionEssenseChanged, using the same spelling as the add entry.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnFashionEssenseChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnFashionEssenseChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnFireParticleChanged. This uses the event name, not the
		/// FireRuneParticle field name.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnFireParticleChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnFireParticleChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnFishingPointChanged by removing the stored delegate from that event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnFishingPointChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnFishingPointChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnGoldEquipPiece2Changed. A delegate from add_OnGoldEquipPieceChanged
		/// belongs to the other event and is not matched here.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnGoldEquipPiece2Changed(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnGoldEquipPiece2Changed -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnGoldEquipPieceChanged and pushes nothing.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnGoldEquipPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnGoldEquipPieceChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnGuildHonorChanged with slot 2 cast to Action&lt;HostPlayerInfo&gt;.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnGuildHonorChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnGuildHonorChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnIceParticleChanged, using the delegate returned by
		/// add_OnIceParticleChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnIceParticleChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnIceParticleChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnLadderHonorChanged. Once removed, the Lua function is no longer
		/// referenced through this subscription.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnLadderHonorChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnLadderHonorChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnMapExpChanged and returns no results.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnMapExpChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnMapExpChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnMoneyDiamondChanged, which uses the single-argument Action type,
		/// unlike the gold event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnMoneyDiamondChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnMoneyDiamondChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// The cast here is to Action&lt;HostPlayerInfo, long&gt;. A one-argument delegate taken
		/// from another add_ call would fail that cast instead of being removed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnMoneyGoldChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo, long> arg1 = (System.Action<Client.HostPlayerInfo, long>)LuaManager.GetNetObject(L, 2);
			arg0.OnMoneyGoldChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnOrangeEquipPiece2Changed. This list is kept apart from the
		/// OnOrangeEquipPieceChanged list.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnOrangeEquipPiece2Changed(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnOrangeEquipPiece2Changed -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnOrangeEquipPieceChanged, using the delegate returned by its add
		/// call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnOrangeEquipPieceChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnOrangeEquipPieceChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnOriginalEmbersChanged and reports zero results to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnOriginalEmbersChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnOriginalEmbersChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnPetReputationChanged. Slot 2 must be the exact closure that
		/// add_OnPetReputationChanged returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnPetReputationChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnPetReputationChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnSpellExpChanged by casting and removing the stored delegate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnSpellExpChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnSpellExpChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnTaskPointChanged. No value is pushed back.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnTaskPointChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnTaskPointChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Unsubscribes from OnThunderParticleChanged, using the event name rather than the
		/// ThunderRuneParticle field name.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnThunderParticleChanged(IntPtr L)
		{
			Client.HostPlayerInfo arg0 = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
			System.Action<Client.HostPlayerInfo> arg1 = (System.Action<Client.HostPlayerInfo>)LuaManager.GetNetObject(L, 2);
			arg0.OnThunderParticleChanged -= arg1;
			return 0;
		}

		/// <summary>
		/// Accepts exactly one stack value, the player object, calls its Dispose and returns no
		/// results. What Dispose releases is decided by HostPlayerInfo itself.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int Dispose(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.HostPlayerInfo obj = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				return 0;
			}
			else
			{
				// Any count other than 1 raises a Lua error with the count appended to the text;
				// passing an extra argument gives a message ending in "Dispose2".
				LuaDLL.luaL_error(L, "invalid arguments to method: MELNEZA.IPlayerInfo.Dispose" + count);
			}
			return 0;
		}

		/// <summary>
		/// Expects the player object and a money type number, calls HostPlayerInfo.GetMoneyValue
		/// and returns its long as one Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetMoneyValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerInfo obj = (Client.HostPlayerInfo)LuaManager.GetNetObject(L, 1);
				// The Lua number is truncated to int and then cast to MoneyType, so 2.0 becomes
				// the MoneyType with value 2. C# enum casts do not check membership, so a number
				// with no named member is passed on as is.
				Client.Stock.MoneyType arg0 = (Client.Stock.MoneyType)(int)LuaManager.GetNumber(L, 2);
				long o = obj.GetMoneyValue(arg0);
				// lua_pushnumber takes the long as a double. Values are exact up to 2^53, which is
				// 9,007,199,254,740,992; larger amounts may come back rounded.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				// A call with any other count, such as the object alone, raises a Lua error ending
				// in the count, for example "GetMoneyValue1".
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerInfo.GetMoneyValue" + count);
			}
			return 0;

		}

		/// <summary>
		/// Property getter pattern used by every get_ callback below. The object comes from slot 1
		/// via GetLuaObject, the property value is pushed, and one result is returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_MoneyGold(IntPtr L)
		{
			// GetLuaObject is used here, while the methods above use GetNetObject. The nil check
			// that follows depends on its result.
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				// A nil self raises a Lua error that names the property, before the cast and the
				// property read are reached.
				LuaDLL.luaL_error(L, "attempt to index MoneyGold on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			// MoneyGold is pushed as a long through LuaManager.Push, which picks the Lua
			// representation.
			LuaManager.Push(L, obj.MoneyGold);
			return 1;
		}

		/// <summary>
		/// Property setter pattern used by every set_ callback below. The object is in slot 1 and
		/// the new value in slot 3; slot 2 is left unread.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_MoneyGold(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MoneyGold on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			// The value is truncated to long before assignment, so a Lua value of 7.9 stores 7 and
			// -1.5 stores -1.
			obj.MoneyGold = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads BoughtDiamond from the object in slot 1 and pushes it as one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_BoughtDiamond(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index BoughtDiamond on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.BoughtDiamond);
			return 1;
		}

		/// <summary>
		/// Writes BoughtDiamond from slot 3, dropping any fractional part through the long cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_BoughtDiamond(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index BoughtDiamond on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.BoughtDiamond = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads FreeDiamond. A nil self errors with a message naming FreeDiamond.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_FreeDiamond(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FreeDiamond on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.FreeDiamond);
			return 1;
		}

		/// <summary>
		/// Writes FreeDiamond from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_FreeDiamond(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FreeDiamond on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.FreeDiamond = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads MoneyDiamond. Register gives this field no setter, so Lua can read it but this
		/// binding offers no way to assign it, unlike BoughtDiamond and FreeDiamond.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_MoneyDiamond(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MoneyDiamond on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.MoneyDiamond);
			return 1;
		}

		/// <summary>
		/// Reads GuildHonor and returns it as a single value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_GuildHonor(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index GuildHonor on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.GuildHonor);
			return 1;
		}

		/// <summary>
		/// Writes GuildHonor. The value at slot 3 is truncated to long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_GuildHonor(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index GuildHonor on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.GuildHonor = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads ArenaBadge from the player object in slot 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ArenaBadge(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ArenaBadge on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.ArenaBadge);
			return 1;
		}

		/// <summary>
		/// Writes ArenaBadge from slot 3 after a long cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_ArenaBadge(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ArenaBadge on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.ArenaBadge = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads EquipMerge and pushes the long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_EquipMerge(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipMerge on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.EquipMerge);
			return 1;
		}

		/// <summary>
		/// Writes EquipMerge. A nil self raises an error that names EquipMerge.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_EquipMerge(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipMerge on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.EquipMerge = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads Ash from the object at slot 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Ash(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Ash on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.Ash);
			return 1;
		}

		/// <summary>
		/// Writes Ash from slot 3, truncated toward zero.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_Ash(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Ash on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.Ash = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads IceRuneParticle. Its change event is registered as OnIceParticleChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_IceRuneParticle(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IceRuneParticle on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.IceRuneParticle);
			return 1;
		}

		/// <summary>
		/// Writes IceRuneParticle as a long from slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_IceRuneParticle(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IceRuneParticle on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.IceRuneParticle = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads FireRuneParticle. Its change event is registered as OnFireParticleChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_FireRuneParticle(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FireRuneParticle on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.FireRuneParticle);
			return 1;
		}

		/// <summary>
		/// Writes FireRuneParticle from slot 3 after the long cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_FireRuneParticle(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FireRuneParticle on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.FireRuneParticle = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads ThunderRuneParticle. Its change event is registered as OnThunderParticleChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ThunderRuneParticle(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ThunderRuneParticle on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.ThunderRuneParticle);
			return 1;
		}

		/// <summary>
		/// Writes ThunderRuneParticle from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_ThunderRuneParticle(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ThunderRuneParticle on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.ThunderRuneParticle = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads FashionEssense, with the member spelled as HostPlayerInfo declares it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_FashionEssense(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FashionEssense on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.FashionEssense);
			return 1;
		}

		/// <summary>
		/// Writes FashionEssense from slot 3, truncated to long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_FashionEssense(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FashionEssense on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.FashionEssense = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads EquipEnhanceLevelUpMaterial and pushes one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_EquipEnhanceLevelUpMaterial(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipEnhanceLevelUpMaterial on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.EquipEnhanceLevelUpMaterial);
			return 1;
		}

		/// <summary>
		/// Writes EquipEnhanceLevelUpMaterial from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_EquipEnhanceLevelUpMaterial(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipEnhanceLevelUpMaterial on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.EquipEnhanceLevelUpMaterial = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads EquipEnhanceGradeUpMaterial from the slot 1 object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_EquipEnhanceGradeUpMaterial(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipEnhanceGradeUpMaterial on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.EquipEnhanceGradeUpMaterial);
			return 1;
		}

		/// <summary>
		/// Writes EquipEnhanceGradeUpMaterial, dropping any fraction of the Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_EquipEnhanceGradeUpMaterial(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipEnhanceGradeUpMaterial on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.EquipEnhanceGradeUpMaterial = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads EquipEnhanceSelectSkillMaterial and returns it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_EquipEnhanceSelectSkillMaterial(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipEnhanceSelectSkillMaterial on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.EquipEnhanceSelectSkillMaterial);
			return 1;
		}

		/// <summary>
		/// Writes EquipEnhanceSelectSkillMaterial from slot 3 after the long cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_EquipEnhanceSelectSkillMaterial(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EquipEnhanceSelectSkillMaterial on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.EquipEnhanceSelectSkillMaterial = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads SpellExp from the player object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_SpellExp(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index SpellExp on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.SpellExp);
			return 1;
		}

		/// <summary>
		/// Writes SpellExp as a long taken from slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_SpellExp(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index SpellExp on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.SpellExp = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads MapExp and pushes it as one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_MapExp(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MapExp on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.MapExp);
			return 1;
		}

		/// <summary>
		/// Writes MapExp from slot 3, truncating toward zero.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_MapExp(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MapExp on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.MapExp = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads TaskPoint from slot 1's object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_TaskPoint(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index TaskPoint on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.TaskPoint);
			return 1;
		}

		/// <summary>
		/// Writes TaskPoint from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_TaskPoint(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index TaskPoint on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.TaskPoint = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads LadderHonor and returns one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_LadderHonor(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index LadderHonor on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.LadderHonor);
			return 1;
		}

		/// <summary>
		/// Writes LadderHonor after casting the slot 3 number to long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_LadderHonor(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index LadderHonor on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.LadderHonor = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads CommonSpellPiece from the player object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_CommonSpellPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CommonSpellPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.CommonSpellPiece);
			return 1;
		}

		/// <summary>
		/// Writes CommonSpellPiece from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_CommonSpellPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CommonSpellPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.CommonSpellPiece = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads CommonPetPiece and pushes it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_CommonPetPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CommonPetPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.CommonPetPiece);
			return 1;
		}

		/// <summary>
		/// Writes CommonPetPiece, dropping any fractional part.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_CommonPetPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CommonPetPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.CommonPetPiece = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads GoldEquipPiece. It is a separate member from GoldEquipPiece2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_GoldEquipPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index GoldEquipPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.GoldEquipPiece);
			return 1;
		}

		/// <summary>
		/// Writes GoldEquipPiece from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_GoldEquipPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index GoldEquipPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.GoldEquipPiece = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads OrangeEquipPiece. It is distinct from OrangeEquipPiece2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_OrangeEquipPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index OrangeEquipPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.OrangeEquipPiece);
			return 1;
		}

		/// <summary>
		/// Writes OrangeEquipPiece from slot 3 after truncation.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_OrangeEquipPiece(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index OrangeEquipPiece on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.OrangeEquipPiece = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads PetReputation from the player object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_PetReputation(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetReputation on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.PetReputation);
			return 1;
		}

		/// <summary>
		/// Writes PetReputation as a long from slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_PetReputation(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetReputation on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.PetReputation = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads ChampionBadge and returns it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ChampionBadge(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ChampionBadge on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.ChampionBadge);
			return 1;
		}

		/// <summary>
		/// Writes ChampionBadge from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_ChampionBadge(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ChampionBadge on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.ChampionBadge = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads GoldEquipPiece2 from the slot 1 object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_GoldEquipPiece2(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index GoldEquipPiece2 on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.GoldEquipPiece2);
			return 1;
		}

		/// <summary>
		/// Writes GoldEquipPiece2 from slot 3, truncated to long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_GoldEquipPiece2(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index GoldEquipPiece2 on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.GoldEquipPiece2 = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads OrangeEquipPiece2 and pushes one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_OrangeEquipPiece2(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index OrangeEquipPiece2 on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.OrangeEquipPiece2);
			return 1;
		}

		/// <summary>
		/// Writes OrangeEquipPiece2 from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_OrangeEquipPiece2(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index OrangeEquipPiece2 on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.OrangeEquipPiece2 = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads APRestoreMaxValue. Register gives this field a null setter, so it is read-only
		/// through this binding.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_APRestoreMaxValue(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index APRestoreMaxValue on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.APRestoreMaxValue);
			return 1;
		}

		/// <summary>
		/// Reads ActionPoint and pushes the value in whatever type the property returns.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ActionPoint(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ActionPoint on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.ActionPoint);
			return 1;
		}

		/// <summary>
		/// Unlike most setters, this one casts to int, so ActionPoint gets a truncated 32-bit
		/// value; 12.6 stores 12.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_ActionPoint(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ActionPoint on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.ActionPoint = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads FishingPoint from the player object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_FishingPoint(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FishingPoint on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.FishingPoint);
			return 1;
		}

		/// <summary>
		/// Writes FishingPoint through an int cast rather than a long cast, so any fraction is
		/// dropped.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_FishingPoint(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FishingPoint on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.FishingPoint = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads Arsenal and returns it as one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Arsenal(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Arsenal on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.Arsenal);
			return 1;
		}

		/// <summary>
		/// Writes Arsenal from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_Arsenal(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Arsenal on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.Arsenal = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads ArenaPresentTimes from the object at slot 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ArenaPresentTimes(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ArenaPresentTimes on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.ArenaPresentTimes);
			return 1;
		}

		/// <summary>
		/// Writes ArenaPresentTimes from slot 3, truncated to long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_ArenaPresentTimes(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ArenaPresentTimes on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.ArenaPresentTimes = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads OriginalEmbers and pushes it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_OriginalEmbers(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index OriginalEmbers on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.OriginalEmbers);
			return 1;
		}

		/// <summary>
		/// Writes OriginalEmbers from slot 3 as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_OriginalEmbers(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index OriginalEmbers on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.OriginalEmbers = (long)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads FPMaxValue. Register gives it no setter, so it is read-only from Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_FPMaxValue(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FPMaxValue on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.FPMaxValue);
			return 1;
		}

		/// <summary>
		/// Reads FPRestoreOnceValue, which also has no setter entry.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_FPRestoreOnceValue(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FPRestoreOnceValue on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.FPRestoreOnceValue);
			return 1;
		}

		/// <summary>
		/// Reads APMaxValue, which is registered without a setter.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_APMaxValue(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index APMaxValue on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.APMaxValue);
			return 1;
		}

		/// <summary>
		/// Reads APRestoreOnceValue, which has no setter entry in Register.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_APRestoreOnceValue(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index APRestoreOnceValue on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.APRestoreOnceValue);
			return 1;
		}

		/// <summary>
		/// Reads APRestoreGapMinute, which is read-only through this binding.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_APRestoreGapMinute(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index APRestoreGapMinute on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.APRestoreGapMinute);
			return 1;
		}

		/// <summary>
		/// Reads APBuyCount from the player object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_APBuyCount(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index APBuyCount on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.APBuyCount);
			return 1;
		}

		/// <summary>
		/// Writes APBuyCount through an int cast, so 2.9 stores 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_APBuyCount(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index APBuyCount on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			obj.APBuyCount = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Pushes the Pets member as it is returned, as a single result. Register gives it a null
		/// setter, so Lua cannot assign a new Pets value through this binding.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Pets(IntPtr L)
		{
			object arg0 = LuaManager.GetLuaObject(L, 1);
			if (arg0 == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Pets on a nil value");
			}

			Client.HostPlayerInfo obj = (Client.HostPlayerInfo)arg0;
			LuaManager.Push(L, obj.Pets);
			return 1;
		}

	}
}
