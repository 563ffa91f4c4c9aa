/*
 * Exposes Client.HostPlayerPetsInfo to Lua scripts through static callbacks that Register binds by
 * name under "Client.HostPlayerPetsInfo", with Client.PlayerPetsInfo passed as the base type. Each
 * callback reads its arguments from the Lua stack, where index 1 is the instance except in New and
 * GetClassType. It converts them with LuaManager helpers, calls the matching C# member, pushes any
 * result and returns the number of values it pushed. Each C# event appears as an add_/remove_
 * pair: add_ wraps a Lua function in a new delegate, subscribes it and pushes it back, and Lua
 * must pass that same delegate to remove_ to unsubscribe. Methods with overloads pick a C#
 * overload from the argument count that lua_gettop reports, and raise a Lua error for any other
 * count.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Has no fields, so the only state these callbacks touch is the Client.HostPlayerPetsInfo
	/// instance that Lua passes in and the event subscriptions made on it.
	/// </summary>
	public class HostPlayerPetsInfoWrap
	{
		/// <summary>
		/// The public constructor does nothing. Every member used from Lua is static, and Lua
		/// creates pets-info objects through New, not through this wrapper type.
		/// </summary>
		public HostPlayerPetsInfoWrap()
		{
		}

		/// <summary>
		/// Must run on a given Lua state before scripts can reach "Client.HostPlayerPetsInfo";
		/// until then none of the names below exist for that state. Each call builds new method and
		/// field arrays and passes them to LuaManager.RegisterLib.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry pairs the name that scripts use with the static callback below. Lua
			// compares names case-sensitively, so scripts must use the exact spelling written
			// here: for example SetReBirthPetRe has a capital B, while remove_OnRebirthPetRe has a
			// lower-case b. __tostring is the name Lua uses for its tostring metamethod.
			LuaMethod[] method = new LuaMethod[] {
				new LuaMethod("New", New), 
				new LuaMethod("GetClassType", GetClassType), 
				new LuaMethod("add_OnChangePetEquipRe", add_OnChangePetEquipRe), 
				new LuaMethod("add_OnChangePetEquipReLua", add_OnChangePetEquipReLua), 
				new LuaMethod("add_OnChangePetRe", add_OnChangePetRe), 
				new LuaMethod("add_OnChangePetReLua", add_OnChangePetReLua), 
				new LuaMethod("add_OnDecomposePetRe", add_OnDecomposePetRe), 
				new LuaMethod("add_OnDecomposePetReLua", add_OnDecomposePetReLua), 
				new LuaMethod("add_OnEatFish", add_OnEatFish), 
				new LuaMethod("add_OnEatFishLua", add_OnEatFishLua), 
				new LuaMethod("add_OnFishItemChanged", add_OnFishItemChanged), 
				new LuaMethod("add_OnFishItemRemoved", add_OnFishItemRemoved), 
				new LuaMethod("add_OnGetNewPetRe", add_OnGetNewPetRe), 
				new LuaMethod("add_OnGetNewPetReLua", add_OnGetNewPetReLua), 
				new LuaMethod("add_OnPetActiveBlessLuaRe", add_OnPetActiveBlessLuaRe), 
				new LuaMethod("add_OnPetActiveBlessRe", add_OnPetActiveBlessRe), 
				new LuaMethod("add_OnPetActiveSpiritRe", add_OnPetActiveSpiritRe), 
				new LuaMethod("add_OnPetActiveSpiritReLua", add_OnPetActiveSpiritReLua), 
				new LuaMethod("add_OnPetConstellationClearRe", add_OnPetConstellationClearRe), 
				new LuaMethod("add_OnPetConstellationClearReLua", add_OnPetConstellationClearReLua), 
				new LuaMethod("add_OnPetExchangeSpiritRe", add_OnPetExchangeSpiritRe), 
				new LuaMethod("add_OnPetExchangeSpiritReLua", add_OnPetExchangeSpiritReLua), 
				new LuaMethod("add_OnPetUpBlessRe", add_OnPetUpBlessRe), 
				new LuaMethod("add_OnPetUpBlessReLua", add_OnPetUpBlessReLua), 
				new LuaMethod("add_OnPetUpSpiritRe", add_OnPetUpSpiritRe), 
				new LuaMethod("add_OnPetUpSpiritReLua", add_OnPetUpSpiritReLua), 
				new LuaMethod("add_OnRebirthPetRe", add_OnRebirthPetRe), 
				new LuaMethod("add_OnRebirthPetReLua", add_OnRebirthPetReLua), 
				new LuaMethod("add_OnSyncPetExp", add_OnSyncPetExp), 
				new LuaMethod("add_OnSyncPetExpLua", add_OnSyncPetExpLua), 
				new LuaMethod("add_OnSyncPetInfo", add_OnSyncPetInfo), 
				new LuaMethod("add_OnSyncPetInfoLua", add_OnSyncPetInfoLua), 
				new LuaMethod("add_OnSyncRolePetCombatPower", add_OnSyncRolePetCombatPower), 
				new LuaMethod("add_OnSyncRolePetCombatPowerLua", add_OnSyncRolePetCombatPowerLua), 
				new LuaMethod("add_OnUpgradeGradationRe", add_OnUpgradeGradationRe), 
				new LuaMethod("add_OnUpgradeGradationReLua", add_OnUpgradeGradationReLua), 
				new LuaMethod("add_OnUpgradeLevelRe", add_OnUpgradeLevelRe), 
				new LuaMethod("add_OnUpgradeLevelReLua", add_OnUpgradeLevelReLua), 
				new LuaMethod("add_OnUpgradeStarRe", add_OnUpgradeStarRe), 
				new LuaMethod("add_OnUpgradeStarReLua", add_OnUpgradeStarReLua), 
				new LuaMethod("add_OnUsePiecesRe", add_OnUsePiecesRe), 
				new LuaMethod("add_OnUsePiecesReLua", add_OnUsePiecesReLua), 
				new LuaMethod("remove_OnChangePetEquipRe", remove_OnChangePetEquipRe), 
				new LuaMethod("remove_OnChangePetEquipReLua", remove_OnChangePetEquipReLua), 
				new LuaMethod("remove_OnChangePetRe", remove_OnChangePetRe), 
				new LuaMethod("remove_OnChangePetReLua", remove_OnChangePetReLua), 
				new LuaMethod("remove_OnDecomposePetRe", remove_OnDecomposePetRe), 
				new LuaMethod("remove_OnDecomposePetReLua", remove_OnDecomposePetReLua), 
				new LuaMethod("remove_OnEatFish", remove_OnEatFish), 
				new LuaMethod("remove_OnEatFishLua", remove_OnEatFishLua), 
				new LuaMethod("remove_OnFishItemChanged", remove_OnFishItemChanged), 
				new LuaMethod("remove_OnFishItemRemoved", remove_OnFishItemRemoved), 
				new LuaMethod("remove_OnGetNewPetRe", remove_OnGetNewPetRe), 
				new LuaMethod("remove_OnGetNewPetReLua", remove_OnGetNewPetReLua), 
				new LuaMethod("remove_OnPetActiveBlessLuaRe", remove_OnPetActiveBlessLuaRe), 
				new LuaMethod("remove_OnPetActiveBlessRe", remove_OnPetActiveBlessRe), 
				new LuaMethod("remove_OnPetActiveSpiritRe", remove_OnPetActiveSpiritRe), 
				new LuaMethod("remove_OnPetActiveSpiritReLua", remove_OnPetActiveSpiritReLua), 
				new LuaMethod("remove_OnPetConstellationClearRe", remove_OnPetConstellationClearRe), 
				new LuaMethod("remove_OnPetConstellationClearReLua", remove_OnPetConstellationClearReLua), 
				new LuaMethod("remove_OnPetExchangeSpiritRe", remove_OnPetExchangeSpiritRe), 
				new LuaMethod("remove_OnPetExchangeSpiritReLua", remove_OnPetExchangeSpiritReLua), 
				new LuaMethod("remove_OnPetUpBlessRe", remove_OnPetUpBlessRe), 
				new LuaMethod("remove_OnPetUpBlessReLua", remove_OnPetUpBlessReLua), 
				new LuaMethod("remove_OnPetUpSpiritRe", remove_OnPetUpSpiritRe), 
				new LuaMethod("remove_OnPetUpSpiritReLua", remove_OnPetUpSpiritReLua), 
				new LuaMethod("remove_OnRebirthPetRe", remove_OnRebirthPetRe), 
				new LuaMethod("remove_OnRebirthPetReLua", remove_OnRebirthPetReLua), 
				new LuaMethod("remove_OnSyncPetExp", remove_OnSyncPetExp), 
				new LuaMethod("remove_OnSyncPetExpLua", remove_OnSyncPetExpLua), 
				new LuaMethod("remove_OnSyncPetInfo", remove_OnSyncPetInfo), 
				new LuaMethod("remove_OnSyncPetInfoLua", remove_OnSyncPetInfoLua), 
				new LuaMethod("remove_OnSyncRolePetCombatPower", remove_OnSyncRolePetCombatPower), 
				new LuaMethod("remove_OnSyncRolePetCombatPowerLua", remove_OnSyncRolePetCombatPowerLua), 
				new LuaMethod("remove_OnUpgradeGradationRe", remove_OnUpgradeGradationRe), 
				new LuaMethod("remove_OnUpgradeGradationReLua", remove_OnUpgradeGradationReLua), 
				new LuaMethod("remove_OnUpgradeLevelRe", remove_OnUpgradeLevelRe), 
				new LuaMethod("remove_OnUpgradeLevelReLua", remove_OnUpgradeLevelReLua), 
				new LuaMethod("remove_OnUpgradeStarRe", remove_OnUpgradeStarRe), 
				new LuaMethod("remove_OnUpgradeStarReLua", remove_OnUpgradeStarReLua), 
				new LuaMethod("remove_OnUsePiecesRe", remove_OnUsePiecesRe), 
				new LuaMethod("remove_OnUsePiecesReLua", remove_OnUsePiecesReLua), 
				new LuaMethod("__tostring", __tostring), 
				new LuaMethod("Dispose", Dispose), 
				new LuaMethod("GetPetIds", GetPetIds), 
				new LuaMethod("GetPetNum", GetPetNum), 
				new LuaMethod("GetSinglePetInfo", GetSinglePetInfo), 
				new LuaMethod("MinusHostFishRestTimes", MinusHostFishRestTimes), 
				new LuaMethod("SetChangePetEquipRe", SetChangePetEquipRe), 
				new LuaMethod("SetChangePetRe", SetChangePetRe), 
				new LuaMethod("SetDecomposePetRe", SetDecomposePetRe), 
				new LuaMethod("SetEatFishRe", SetEatFishRe), 
				new LuaMethod("SetLoginShowInfo", SetLoginShowInfo), 
				new LuaMethod("SetPetActiveBlessRe", SetPetActiveBlessRe), 
				new LuaMethod("SetPetActiveSpiritRe", SetPetActiveSpiritRe), 
				new LuaMethod("SetPetConstellationClearRe", SetPetConstellationClearRe), 
				new LuaMethod("SetPetExchangeSpiritRe", SetPetExchangeSpiritRe), 
				new LuaMethod("SetPetUpBlessRe", SetPetUpBlessRe), 
				new LuaMethod("SetPetUpSpiritRe", SetPetUpSpiritRe), 
				new LuaMethod("SetReBirthPetRe", SetReBirthPetRe), 
				new LuaMethod("SetSyncPetInfo", SetSyncPetInfo), 
				new LuaMethod("SetSyncRolePetCombatPower", SetSyncRolePetCombatPower), 
				new LuaMethod("SetSyncRolePetExp", SetSyncRolePetExp), 
				new LuaMethod("SetUpgradeGradationRe", SetUpgradeGradationRe), 
				new LuaMethod("SetUpgradeStarRe", SetUpgradeStarRe), 
				new LuaMethod("SetUsePieceRe", SetUsePieceRe)
			};
			// Each field entry gives a getter and null for the setter. Lua can read these five
			// members through the get_ callbacks at the end of the class, and no write callback is
			// supplied.
			LuaField[] field = new LuaField[] {
				new LuaField("HasPetCanSummon", get_HasPetCanSummon, null), 
				new LuaField("HasPetCanUpEvolve", get_HasPetCanUpEvolve, null), 
				new LuaField("HasPetCanUpGradation", get_HasPetCanUpGradation, null), 
				new LuaField("HasPetHasUpgradationFishEat", get_HasPetHasUpgradationFishEat, null), 
				new LuaField("petChangeHelper", get_petChangeHelper, null)
			};
			// The two arrays, the Lua-visible name, the wrapped type and Client.PlayerPetsInfo as
			// base type all go into one RegisterLib call. Changing the name string here changes
			// what scripts must write, but does not change the type names written into the error
			// messages below.
			LuaManager.RegisterLib(L, "Client.HostPlayerPetsInfo", typeof(Client.HostPlayerPetsInfo), method, field, typeof(Client.PlayerPetsInfo));
		}

		/// <summary>
		/// MonoPInvokeCallback marks a static method that native Lua code calls back through a
		/// function pointer, which ahead-of-time compiled Mono and IL2CPP builds need. Every
		/// callback in this class carries it and has the LuaCSFunction shape: it takes the state
		/// pointer and returns the number of results.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop returns the number of values on the stack; for a called function, that is
			// the number of arguments it received.
			int count = LuaDLL.lua_gettop(L);
			// New accepts only the form New(playerInfo). It is called as a plain function, so
			// index 1 is the Client.PlayerInfo argument, not an instance of the wrapped class.
			if (count == 1)
			{
				// This is a direct cast. A non-null object of another type throws
				// InvalidCastException before the constructor runs, and a null result reaches the
				// constructor unchanged.
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				Client.HostPlayerPetsInfo o = new Client.HostPlayerPetsInfo(arg0);
				// The new instance is pushed, and 1 is returned so Lua receives exactly one
				// result.
				LuaManager.Push(L, o);
				return 1;
			}
			// The received count is appended to the message. New() with no arguments reports a
			// message ending in "New0", and New(a, b) one ending in "New2". luaL_error raises a
			// Lua error in the calling script.
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.HostPlayerPetsInfo.New" + count);
			// Nothing was pushed on this path, so the result count is 0.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Checks no count, so any arguments are ignored. It pushes the System.Type of the
			// wrapped class as its single result.
			LuaManager.Push(L, typeof(Client.HostPlayerPetsInfo));
			return 1;
		}

		/// <summary>
		/// Subscribes a Lua function to OnChangePetEquipRe. Index 1 is the instance and index 2 the
		/// Lua function; the count is not checked, so extra arguments are ignored. Lua gets back
		/// the C# delegate, not its own function, and that delegate is the handle
		/// remove_OnChangePetEquipRe needs.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnChangePetEquipRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			// If index 2 yields no function, arg2 is null. The conditional below then leaves arg0
			// null instead of building a wrapper, so null is what is added to the event and
			// pushed.
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			// A new lambda capturing arg2 is built on every call. Adding the same Lua function
			// twice therefore subscribes two distinct delegates: the function runs twice per
			// event, and each handle has to be removed separately.
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				// Forwards both event arguments to the Lua function: the raising instance and the
				// reply bean, typed as LanraRel.IBean. Anything the Lua function returns is
				// dropped by CallAction.
				arg2.CallAction(p0, p1);
			});

			// The handler is subscribed before the push, so the handle Lua receives is already
			// live when add_ returns.
			obj.OnChangePetEquipRe += arg0;
			// Lua has to keep this pushed value. Wrapping the same Lua function again creates a
			// different delegate object, which would not match when removed.
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Same pattern as add_OnChangePetEquipRe, but the handler receives a Client.PetLuaBeanBase
		/// instead of a LanraRel.IBean. The two events are subscribed and removed independently.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnChangePetEquipReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			// Only OnChangePetEquipReLua gets this handler. A script that wants both the IBean and
			// the PetLuaBeanBase replies must call both add functions and keep both returned
			// handles.
			obj.OnChangePetEquipReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnChangePetRe with an IBean-typed handler, in the same steps as
		/// add_OnChangePetEquipRe: wrap the function, subscribe, and push the wrapper as the handle
		/// for remove_OnChangePetRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnChangePetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnChangePetRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed counterpart of add_OnChangePetRe. The handler's second argument is a
		/// Client.PetLuaBeanBase, and the pushed delegate has that type, so only
		/// remove_OnChangePetReLua accepts it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnChangePetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnChangePetReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnDecomposePetRe with an IBean-typed wrapper. The pushed delegate is the
		/// value remove_OnDecomposePetRe expects at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnDecomposePetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnDecomposePetRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// PetLuaBeanBase-typed subscription to OnDecomposePetReLua. It is separate from the
		/// OnDecomposePetRe subscription, so removing one leaves the other in place.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnDecomposePetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnDecomposePetReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Same pattern for OnEatFish. The second handler argument is typed as LanraRel.IBean.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnEatFish(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				// Runs each time OnEatFish is raised, once per subscription, passing the raising
				// instance and the IBean reply to Lua.
				arg2.CallAction(p0, p1);
			});

			obj.OnEatFish += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// PetLuaBeanBase form of the eat-fish subscription. Its handle goes to
		/// remove_OnEatFishLua, not remove_OnEatFish.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnEatFishLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnEatFishLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// OnFishItemChanged uses an Action of Client.Stock.PlayerBag and Client.Stock.StockItem,
		/// unlike the reply events. The Lua handler therefore receives a bag and an item, not this
		/// pets-info instance and a bean.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnFishItemChanged(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			// This delegate type must match the cast in remove_OnFishItemChanged. A handle from a
			// reply event, typed with HostPlayerPetsInfo and IBean, fails that cast.
			var arg0 = arg2 == null ? null : (Action<Client.Stock.PlayerBag, Client.Stock.StockItem>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnFishItemChanged += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Uses the same bag-and-item handler shape as add_OnFishItemChanged, but subscribes to
		/// OnFishItemRemoved. The two fish-item events need separate handles even when one Lua
		/// function serves both.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnFishItemRemoved(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.Stock.PlayerBag, Client.Stock.StockItem>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnFishItemRemoved += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnGetNewPetRe with an IBean-typed wrapper. The returned delegate is the
		/// handle for remove_OnGetNewPetRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnGetNewPetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnGetNewPetRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnGetNewPetReLua; the handler receives a Client.PetLuaBeanBase
		/// as its second argument.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnGetNewPetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnGetNewPetReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// This event name puts "Lua" before "Re", unlike the other Lua-typed events, so scripts
		/// must write add_OnPetActiveBlessLuaRe and remove_OnPetActiveBlessLuaRe exactly. The
		/// handler takes a Client.PetLuaBeanBase.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetActiveBlessLuaRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetActiveBlessLuaRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Same pattern for OnPetActiveBlessRe, with a LanraRel.IBean reply.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetActiveBlessRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			// Adds only to OnPetActiveBlessRe. A function added here does not receive
			// OnPetActiveBlessLuaRe, which uses a different delegate type.
			obj.OnPetActiveBlessRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnPetActiveSpiritRe with an IBean-typed wrapper and pushes the wrapper as
		/// its removal handle.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetActiveSpiritRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetActiveSpiritRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// PetLuaBeanBase-typed subscription to OnPetActiveSpiritReLua. Its handle fits only
		/// remove_OnPetActiveSpiritReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetActiveSpiritReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetActiveSpiritReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Subscribes to OnPetConstellationClearRe. Index 2 should be a Lua function; any value for
		/// which GetFunction yields null leaves the wrapper null.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetConstellationClearRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetConstellationClearRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnPetConstellationClearReLua, with a PetLuaBeanBase second
		/// argument.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetConstellationClearReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetConstellationClearReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnPetExchangeSpiritRe. The pushed delegate is what
		/// remove_OnPetExchangeSpiritRe must receive.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetExchangeSpiritRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetExchangeSpiritRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// PetLuaBeanBase-typed subscription to OnPetExchangeSpiritReLua, kept separate from the
		/// IBean event.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetExchangeSpiritReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetExchangeSpiritReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnPetUpBlessRe, built the same way as the other reply
		/// events.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetUpBlessRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetUpBlessRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnPetUpBlessReLua; only remove_OnPetUpBlessReLua accepts its
		/// handle.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetUpBlessReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetUpBlessReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnPetUpSpiritRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetUpSpiritRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetUpSpiritRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnPetUpSpiritReLua, with a PetLuaBeanBase second argument.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnPetUpSpiritReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnPetUpSpiritReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// OnRebirthPetRe has a lower-case b, while the setter registered above is SetReBirthPetRe.
		/// Each Lua name follows its C# name exactly as written.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnRebirthPetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnRebirthPetRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnRebirthPetReLua; its handle goes to
		/// remove_OnRebirthPetReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnRebirthPetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnRebirthPetReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnSyncPetExp. Like OnSyncPetInfo and
		/// OnSyncRolePetCombatPower, its name has no "Re" suffix.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnSyncPetExp(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnSyncPetExp += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnSyncPetExpLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnSyncPetExpLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnSyncPetExpLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnSyncPetInfo; the pushed wrapper is the handle for
		/// remove_OnSyncPetInfo.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnSyncPetInfo(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnSyncPetInfo += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnSyncPetInfoLua, separate from the IBean event of the same
		/// base name.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnSyncPetInfoLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnSyncPetInfoLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnSyncRolePetCombatPower.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnSyncRolePetCombatPower(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnSyncRolePetCombatPower += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnSyncRolePetCombatPowerLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnSyncRolePetCombatPowerLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnSyncRolePetCombatPowerLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnUpgradeGradationRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUpgradeGradationRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUpgradeGradationRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnUpgradeGradationReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUpgradeGradationReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUpgradeGradationReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnUpgradeLevelRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUpgradeLevelRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUpgradeLevelRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnUpgradeLevelReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUpgradeLevelReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUpgradeLevelReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnUpgradeStarRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUpgradeStarRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUpgradeStarRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnUpgradeStarReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUpgradeStarReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUpgradeStarReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// IBean-typed subscription to OnUsePiecesRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUsePiecesRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUsePiecesRe += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Lua-typed subscription to OnUsePiecesReLua; the last add_ callback in the table.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnUsePiecesReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			var arg0 = arg2 == null ? null : (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)((p0, p1) =>
			{
				arg2.CallAction(p0, p1);
			});

			obj.OnUsePiecesReLua += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}

		/// <summary>
		/// Unsubscribes from OnChangePetEquipRe. Index 2 must be the delegate that
		/// add_OnChangePetEquipRe pushed. Removal matches delegates by equality, and two wrappers
		/// around the same Lua function have different closure targets, so only the original handle
		/// matches. Nothing is pushed, so 0 is returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnChangePetEquipRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			// The explicit cast throws InvalidCastException when index 2 holds a delegate of
			// another type, such as the PetLuaBeanBase handle from add_OnChangePetEquipReLua or a
			// fish-item handle.
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnChangePetEquipRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Needs the delegate returned by add_OnChangePetEquipReLua. A LanraRel.IBean delegate from the
		/// non-Lua event fails this cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnChangePetEquipReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnChangePetEquipReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Takes the handle from add_OnChangePetRe; the cast requires the delegate type that takes
		/// a HostPlayerPetsInfo and an IBean.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnChangePetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnChangePetRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Takes the PetLuaBeanBase handle from add_OnChangePetReLua. Passing the IBean handle from
		/// add_OnChangePetRe throws at the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnChangePetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnChangePetReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Takes the handle pushed by add_OnDecomposePetRe and removes it from OnDecomposePetRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnDecomposePetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnDecomposePetRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Takes the handle pushed by add_OnDecomposePetReLua; OnDecomposePetRe keeps its own
		/// subscribers.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnDecomposePetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnDecomposePetReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes a handle from OnEatFish; the value must be the IBean-typed delegate that
		/// add_OnEatFish returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnEatFish(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnEatFish -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes a handle from OnEatFishLua; the value must be the PetLuaBeanBase-typed delegate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnEatFishLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnEatFishLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Casts index 2 to the PlayerBag-and-StockItem delegate type, matching the handle pushed
		/// by add_OnFishItemChanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnFishItemChanged(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.Stock.PlayerBag, Client.Stock.StockItem> arg0 = (Action<Client.Stock.PlayerBag, Client.Stock.StockItem>)LuaManager.GetNetObject(L, 2);
			obj.OnFishItemChanged -= arg0;
			return 0;
		}

		/// <summary>
		/// Same delegate type as remove_OnFishItemChanged. A handle taken from one fish-item event
		/// passes the cast here as well, but removing it from OnFishItemRemoved has no matching
		/// entry.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnFishItemRemoved(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.Stock.PlayerBag, Client.Stock.StockItem> arg0 = (Action<Client.Stock.PlayerBag, Client.Stock.StockItem>)LuaManager.GetNetObject(L, 2);
			obj.OnFishItemRemoved -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle that add_OnGetNewPetRe returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnGetNewPetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnGetNewPetRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle that add_OnGetNewPetReLua returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnGetNewPetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnGetNewPetReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Keeps the "LuaRe" ordering of its event name. It takes the PetLuaBeanBase handle from
		/// add_OnPetActiveBlessLuaRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetActiveBlessLuaRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnPetActiveBlessLuaRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnPetActiveBlessRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetActiveBlessRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnPetActiveBlessRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnPetActiveSpiritRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetActiveSpiritRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnPetActiveSpiritRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnPetActiveSpiritReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetActiveSpiritReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnPetActiveSpiritReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnPetConstellationClearRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetConstellationClearRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnPetConstellationClearRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnPetConstellationClearReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetConstellationClearReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnPetConstellationClearReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnPetExchangeSpiritRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetExchangeSpiritRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnPetExchangeSpiritRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnPetExchangeSpiritReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetExchangeSpiritReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnPetExchangeSpiritReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnPetUpBlessRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetUpBlessRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnPetUpBlessRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnPetUpBlessReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetUpBlessReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnPetUpBlessReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnPetUpSpiritRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetUpSpiritRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnPetUpSpiritRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnPetUpSpiritReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnPetUpSpiritReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnPetUpSpiritReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnRebirthPetRe; the Lua name has the same lower-case
		/// b as the add_ function.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnRebirthPetRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnRebirthPetRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnRebirthPetReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnRebirthPetReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnRebirthPetReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnSyncPetExp.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnSyncPetExp(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnSyncPetExp -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnSyncPetExpLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnSyncPetExpLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnSyncPetExpLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnSyncPetInfo.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnSyncPetInfo(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnSyncPetInfo -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnSyncPetInfoLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnSyncPetInfoLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnSyncPetInfoLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnSyncRolePetCombatPower.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnSyncRolePetCombatPower(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnSyncRolePetCombatPower -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnSyncRolePetCombatPowerLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnSyncRolePetCombatPowerLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnSyncRolePetCombatPowerLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnUpgradeGradationRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUpgradeGradationRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnUpgradeGradationRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnUpgradeGradationReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUpgradeGradationReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnUpgradeGradationReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnUpgradeLevelRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUpgradeLevelRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnUpgradeLevelRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnUpgradeLevelReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUpgradeLevelReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnUpgradeLevelReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnUpgradeStarRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUpgradeStarRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnUpgradeStarRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnUpgradeStarReLua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUpgradeStarReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnUpgradeStarReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the IBean-typed handle from OnUsePiecesRe.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUsePiecesRe(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, LanraRel.IBean> arg0 = (Action<Client.HostPlayerPetsInfo, LanraRel.IBean>)LuaManager.GetNetObject(L, 2);
			obj.OnUsePiecesRe -= arg0;
			return 0;
		}

		/// <summary>
		/// Removes the PetLuaBeanBase-typed handle from OnUsePiecesReLua. Like every remove_
		/// callback, it checks no argument count and pushes nothing.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnUsePiecesReLua(IntPtr L)
		{
			Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
			Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase> arg0 = (Action<Client.HostPlayerPetsInfo, Client.PetLuaBeanBase>)LuaManager.GetNetObject(L, 2);
			obj.OnUsePiecesReLua -= arg0;
			return 0;
		}

		/// <summary>
		/// Lua invokes the tostring metamethod with the object as its only argument, which is why
		/// exactly one value is required. The text comes from the instance's own ToString and is
		/// pushed as a Lua string.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				string s = obj.ToString();
				LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.__tostring" + count);
				return 0;
			}
		}

		/// <summary>
		/// Calls Dispose on the instance and returns no values. The Lua value still refers to the
		/// same object afterwards, so any later call through it reaches the disposed instance.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Dispose(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				// Dispose produces no result, so nothing is pushed.
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.Dispose" + count);
				return 0;
			}
		}

		/// <summary>
		/// Chooses one of four C# overloads by argument count: 3 passes the list and filter, 4 adds
		/// a Client.PetSortEnum, and 5 and 6 add one and two Int32 values. For example,
		/// GetPetIds(obj, list, filter, 1, 10) has count 5 and calls obj.GetPetIds(ref list,
		/// filter, (PetSortEnum)1, 10). Each branch pushes the list variable as its single result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPetIds(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				// The list at index 2 is passed by ref, so the C# method may fill it or replace
				// the variable with another list. The value pushed afterwards is whatever arg0
				// holds after the call, so Lua should use that result rather than assume its own
				// list was filled.
				System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaManager.GetNetObject(L, 2);
				// The filter is read from index 3 and turned into arg1 below. If GetFunction
				// yields null, the Predicate is null and the C# method receives null as its
				// filter.
				LuaFunction arg2 = LuaManager.GetFunction(L, 3);
				var arg1 = arg2 == null ? null : (Predicate<Client.SinglePetInfo>)((p0) =>
				{
					// Calls the Lua filter once for each Client.SinglePetInfo that the C# method
					// tests. The result is read with GetBoolean, passing false as the default.
					return arg2.CallFunc(p0).GetBoolean(false);
				});

				obj.GetPetIds(ref arg0, arg1);
				LuaManager.Push(L, arg0);
				return 1;
			}
			else if (count == 4)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaManager.GetNetObject(L, 2);
				LuaFunction arg2 = LuaManager.GetFunction(L, 3);
				var arg1 = arg2 == null ? null : (Predicate<Client.SinglePetInfo>)((p0) =>
				{
					return arg2.CallFunc(p0).GetBoolean(false);
				});

				// The Lua number at index 4 becomes a Client.PetSortEnum by explicit cast. The
				// cast truncates toward zero (2.9 becomes 2) and accepts values that name no enum
				// member without error.
				Client.PetSortEnum arg3 = (Client.PetSortEnum)LuaManager.GetNumber(L, 4);
				obj.GetPetIds(ref arg0, arg1, arg3);
				LuaManager.Push(L, arg0);
				return 1;
			}
			else if (count == 5)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaManager.GetNetObject(L, 2);
				LuaFunction arg2 = LuaManager.GetFunction(L, 3);
				var arg1 = arg2 == null ? null : (Predicate<Client.SinglePetInfo>)((p0) =>
				{
					return arg2.CallFunc(p0).GetBoolean(false);
				});

				Client.PetSortEnum arg3 = (Client.PetSortEnum)LuaManager.GetNumber(L, 4);
				// The (Int32) cast truncates toward zero: 7.8 gives 7 and -1.5 gives -1. Under the
				// default unchecked context, a number outside the Int32 range gives an unspecified
				// value instead of an error.
				System.Int32 arg4 = (Int32)LuaManager.GetNumber(L, 5);
				obj.GetPetIds(ref arg0, arg1, arg3, arg4);
				LuaManager.Push(L, arg0);
				return 1;
			}
			else if (count == 6)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaManager.GetNetObject(L, 2);
				LuaFunction arg2 = LuaManager.GetFunction(L, 3);
				var arg1 = arg2 == null ? null : (Predicate<Client.SinglePetInfo>)((p0) =>
				{
					return arg2.CallFunc(p0).GetBoolean(false);
				});

				Client.PetSortEnum arg3 = (Client.PetSortEnum)LuaManager.GetNumber(L, 4);
				System.Int32 arg4 = (Int32)LuaManager.GetNumber(L, 5);
				// The sixth argument is converted the same way as the fifth. With six arguments,
				// the C# overload receives both Int32 values after the sort order.
				System.Int32 arg5 = (Int32)LuaManager.GetNumber(L, 6);
				obj.GetPetIds(ref arg0, arg1, arg3, arg4, arg5);
				LuaManager.Push(L, arg0);
				return 1;
			}
			else
			{
				// Counts below 3 or above 6 end here; for example, GetPetIds(obj, list) reports a
				// message ending in "GetPetIds2".
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.GetPetIds" + count);
				return 0;
			}
		}

		/// <summary>
		/// Accepts only the instance. It returns the C# count as a single Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPetNum(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				int o = obj.GetPetNum();
				// The int result is pushed as one number value.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.GetPetNum" + count);
				return 0;
			}
		}

		/// <summary>
		/// Has two forms, (obj, n) and (obj, n, duty). The number at index 2 is truncated to Int32.
		/// In the three-argument form, index 3 is cast to Client.PetDutyEnum the same way GetPetIds
		/// builds its PetSortEnum. Whatever the C# method returns goes to Push as the one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSinglePetInfo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				Client.SinglePetInfo o = obj.GetSinglePetInfo(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				// Any number is accepted here, including values that name no PetDutyEnum member;
				// fractions are truncated toward zero first.
				Client.PetDutyEnum arg1 = (Client.PetDutyEnum)LuaManager.GetNumber(L, 3);
				Client.SinglePetInfo o = obj.GetSinglePetInfo(arg0, arg1);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.GetSinglePetInfo" + count);
				return 0;
			}
		}

		/// <summary>
		/// Accepts only the instance and pushes nothing. Any change the call makes stays inside the
		/// instance, and Lua has to read it back through other members.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int MinusHostFishRestTimes(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				obj.MinusHostFishRestTimes();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.MinusHostFishRestTimes" + count);
				return 0;
			}
		}

		/// <summary>
		/// The reply at index 2 must be the concrete LanraRel.Bean.ChangePetEquipRe. A different bean
		/// type fails the cast before the C# method runs.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetChangePetEquipRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Requires exactly two values, the instance and the bean. SetChangePetEquipRe(obj)
			// alone has count 1 and falls to the error branch.
			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.ChangePetEquipRe arg0 = (LanraRel.Bean.ChangePetEquipRe)LuaManager.GetNetObject(L, 2);
				obj.SetChangePetEquipRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetChangePetEquipRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.ChangePetRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetChangePetRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				// If GetNetObject yields null for index 2, the cast succeeds and SetChangePetRe
				// receives null.
				LanraRel.Bean.ChangePetRe arg0 = (LanraRel.Bean.ChangePetRe)LuaManager.GetNetObject(L, 2);
				obj.SetChangePetRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetChangePetRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.DecomposePetRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetDecomposePetRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				// The cast names the concrete LanraRel.Bean.DecomposePetRe type. Passing any other
				// bean throws InvalidCastException before SetDecomposePetRe runs.
				LanraRel.Bean.DecomposePetRe arg0 = (LanraRel.Bean.DecomposePetRe)LuaManager.GetNetObject(L, 2);
				obj.SetDecomposePetRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetDecomposePetRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.EatFishRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEatFishRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.EatFishRe arg0 = (LanraRel.Bean.EatFishRe)LuaManager.GetNetObject(L, 2);
				// Like the other Set callbacks, it returns 0 and gives Lua no result. Handlers
				// added through the add_ functions are the way for Lua to observe effects.
				obj.SetEatFishRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetEatFishRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes two numbers after the instance, each truncated to Int32 as in GetPetIds. For
		/// example, SetLoginShowInfo(obj, 3.0, 1.6) calls obj.SetLoginShowInfo(3, 1); no value is
		/// returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetLoginShowInfo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
				obj.SetLoginShowInfo(arg0, arg1);
				return 0;
			}
			else
			{
				// The message gives the received count, so SetLoginShowInfo(obj, 3) ends in
				// "SetLoginShowInfo2".
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetLoginShowInfo" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.PetActiveBlessRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetActiveBlessRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetActiveBlessRe arg0 = (LanraRel.Bean.PetActiveBlessRe)LuaManager.GetNetObject(L, 2);
				// The bean is handed to the instance as is; the wrapper reads none of its
				// contents.
				obj.SetPetActiveBlessRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetPetActiveBlessRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.PetActiveSpiritRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetActiveSpiritRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetActiveSpiritRe arg0 = (LanraRel.Bean.PetActiveSpiritRe)LuaManager.GetNetObject(L, 2);
				// Requires exactly the instance and the bean; a third argument gives count 3 and
				// raises the error below.
				obj.SetPetActiveSpiritRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetPetActiveSpiritRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.PetConstellationClearRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetConstellationClearRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetConstellationClearRe arg0 = (LanraRel.Bean.PetConstellationClearRe)LuaManager.GetNetObject(L, 2);
				// Only a LanraRel.Bean.PetConstellationClearRe passes this cast.
				obj.SetPetConstellationClearRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetPetConstellationClearRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.PetExchangeSpiritRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetExchangeSpiritRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetExchangeSpiritRe arg0 = (LanraRel.Bean.PetExchangeSpiritRe)LuaManager.GetNetObject(L, 2);
				// The bean at index 2 goes straight to SetPetExchangeSpiritRe after the cast, with
				// no other check.
				obj.SetPetExchangeSpiritRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetPetExchangeSpiritRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.PetUpBlessRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetUpBlessRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetUpBlessRe arg0 = (LanraRel.Bean.PetUpBlessRe)LuaManager.GetNetObject(L, 2);
				// Count 2 is the only accepted form; the bean type is checked by the cast, not by
				// the count.
				obj.SetPetUpBlessRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetPetUpBlessRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.PetUpSpiritRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetUpSpiritRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetUpSpiritRe arg0 = (LanraRel.Bean.PetUpSpiritRe)LuaManager.GetNetObject(L, 2);
				// A bean of another LanraRel.Bean type throws at this cast before SetPetUpSpiritRe
				// runs.
				obj.SetPetUpSpiritRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetPetUpSpiritRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects exactly two arguments, the instance and a LanraRel.Bean.ReBirthPetRe at index 2.
		/// The Lua-visible name keeps the capital B of the C# method, unlike the OnRebirthPetRe
		/// event names.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetReBirthPetRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.ReBirthPetRe arg0 = (LanraRel.Bean.ReBirthPetRe)LuaManager.GetNetObject(L, 2);
				obj.SetReBirthPetRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetReBirthPetRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.SyncPetInfo at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetSyncPetInfo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.SyncPetInfo arg0 = (LanraRel.Bean.SyncPetInfo)LuaManager.GetNetObject(L, 2);
				// The bean is passed through unchanged; no result is pushed.
				obj.SetSyncPetInfo(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetSyncPetInfo" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.SyncRolePetCombatPower at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetSyncRolePetCombatPower(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.SyncRolePetCombatPower arg0 = (LanraRel.Bean.SyncRolePetCombatPower)LuaManager.GetNetObject(L, 2);
				// The cast requires the concrete LanraRel.Bean.SyncRolePetCombatPower type.
				obj.SetSyncRolePetCombatPower(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetSyncRolePetCombatPower" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.SyncRolePetExp at index 2. This is the setter that pairs with the
		/// OnSyncPetExp events.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetSyncRolePetExp(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.SyncRolePetExp arg0 = (LanraRel.Bean.SyncRolePetExp)LuaManager.GetNetObject(L, 2);
				// The cast requires the concrete LanraRel.Bean.SyncRolePetExp type; the event-side
				// names use SyncPetExp instead.
				obj.SetSyncRolePetExp(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetSyncRolePetExp" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.UpgradeGradationRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetUpgradeGradationRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.UpgradeGradationRe arg0 = (LanraRel.Bean.UpgradeGradationRe)LuaManager.GetNetObject(L, 2);
				// Accepts only a LanraRel.Bean.UpgradeGradationRe at index 2; any other bean type
				// throws at the cast.
				obj.SetUpgradeGradationRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetUpgradeGradationRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Expects a LanraRel.Bean.UpgradeStarRe at index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetUpgradeStarRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.UpgradeStarRe arg0 = (LanraRel.Bean.UpgradeStarRe)LuaManager.GetNetObject(L, 2);
				// Accepts only a LanraRel.Bean.UpgradeStarRe at index 2, with exactly two
				// arguments in total.
				obj.SetUpgradeStarRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetUpgradeStarRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Singular name despite the plural OnUsePiecesRe events. Expects a LanraRel.Bean.UsePieceRe at
		/// index 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetUsePieceRe(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.HostPlayerPetsInfo obj = (Client.HostPlayerPetsInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.UsePieceRe arg0 = (LanraRel.Bean.UsePieceRe)LuaManager.GetNetObject(L, 2);
				// Accepts only a LanraRel.Bean.UsePieceRe; this is the last Set callback
				// registered.
				obj.SetUsePieceRe(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.HostPlayerPetsInfo.SetUsePieceRe" + count);
				return 0;
			}
		}

		/// <summary>
		/// Reads the instance with GetLuaObject, unlike the GetNetObject calls elsewhere, and
		/// checks it for null before the cast. A nil receiver raises a Lua error naming
		/// HasPetCanSummon. The current property value goes through the generic Push as the only
		/// result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_HasPetCanSummon(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HasPetCanSummon on a nil value");
			}

			// A non-null object of another type throws InvalidCastException at this cast.
			Client.HostPlayerPetsInfo o = (Client.HostPlayerPetsInfo)obj;
			LuaManager.Push(L, o.HasPetCanSummon);
			return 1;
		}

		/// <summary>
		/// Same getter steps as get_HasPetCanSummon; the error message names HasPetCanUpEvolve.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_HasPetCanUpEvolve(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HasPetCanUpEvolve on a nil value");
			}

			Client.HostPlayerPetsInfo o = (Client.HostPlayerPetsInfo)obj;
			LuaManager.Push(L, o.HasPetCanUpEvolve);
			return 1;
		}

		/// <summary>
		/// Same getter steps for HasPetCanUpGradation. The property is read at the moment Lua
		/// indexes the field, so each read reflects the instance's current state.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_HasPetCanUpGradation(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HasPetCanUpGradation on a nil value");
			}

			Client.HostPlayerPetsInfo o = (Client.HostPlayerPetsInfo)obj;
			LuaManager.Push(L, o.HasPetCanUpGradation);
			return 1;
		}

		/// <summary>
		/// Same getter steps for HasPetHasUpgradationFishEat; Lua uses this exact spelling as the
		/// field name.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_HasPetHasUpgradationFishEat(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HasPetHasUpgradationFishEat on a nil value");
			}

			Client.HostPlayerPetsInfo o = (Client.HostPlayerPetsInfo)obj;
			LuaManager.Push(L, o.HasPetHasUpgradationFishEat);
			return 1;
		}

		/// <summary>
		/// Pushes whatever petChangeHelper refers to when the field is read. If the C# side
		/// reassigns petChangeHelper later, the next read from Lua returns the new value; a value
		/// read earlier stays with the older one.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petChangeHelper(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petChangeHelper on a nil value");
			}

			Client.HostPlayerPetsInfo o = (Client.HostPlayerPetsInfo)obj;
			// The helper is pushed through the same generic Push as the flag properties and is the
			// only result.
			LuaManager.Push(L, o.petChangeHelper);
			return 1;
		}
	}
}
