/*
 * Exposes Client.SinglePetInfo to Lua scripts. Register builds one table of callable methods and
 * one of fields, then hands both to LuaManager.RegisterLib under the name "Client.SinglePetInfo".
 * Each callback follows the Lua C-function contract: it reads its inputs from the stack of state
 * L, calls the matching member of the C# object, pushes any result, and returns how many values it
 * pushed. Method wrappers check the argument count first, counting the receiver, and raise a Lua
 * error on any other count. Field getters and setters fetch the object from slot 1 and raise an
 * error when it is null.
 */
namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no instance state. The constructor is empty and every callback is static, so one set
	/// of delegates serves every SinglePetInfo object.
	/// </summary>
	public class SinglePetInfoWrap
	{
		public SinglePetInfoWrap()
		{
		}
		/// <summary>
		/// The callbacks below are private, so Lua reaches them only through the two tables built
		/// here.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			// Each entry pairs the name Lua code uses with its callback. Lookup is by this string,
			// so renaming an entry changes what scripts must call.
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod("New", New),
				new Lua.LuaMethod("GetClassType", GetClassType),
				new Lua.LuaMethod("__tostring", __tostring),
				new Lua.LuaMethod("ChangeFishItem", ChangeFishItem),
				new Lua.LuaMethod("Decompose", Decompose),
				new Lua.LuaMethod("DeepClone", DeepClone),
				new Lua.LuaMethod("GetAiId", GetAiId),
				new Lua.LuaMethod("Init", Init),
				new Lua.LuaMethod("Rebirth", Rebirth),
				new Lua.LuaMethod("RefreshFishItem", RefreshFishItem),
				new Lua.LuaMethod("RemoveFishItem", RemoveFishItem)
			};
			// Seven fields have both accessors. The fourteen that pass null as the setter are
			// read-only from Lua, so a script that assigns to one of them, say IsRare, has no C#
			// setter to reach.
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
				new Lua.LuaField("temporaryCombatPower", get_temporaryCombatPower, set_temporaryCombatPower),
				new Lua.LuaField("PetId", get_PetId, set_PetId),
				new Lua.LuaField("PiecesNum", get_PiecesNum, set_PiecesNum),
				new Lua.LuaField("Owned", get_Owned, set_Owned),
				new Lua.LuaField("OnceOwned", get_OnceOwned, set_OnceOwned),
				new Lua.LuaField("Detail", get_Detail, set_Detail),
				new Lua.LuaField("quality", get_quality, set_quality),
				new Lua.LuaField("PetName", get_PetName, null),
				new Lua.LuaField("PetBBName", get_PetBBName, null),
				new Lua.LuaField("PetBBGradation", get_PetBBGradation, null),
				new Lua.LuaField("Template", get_Template, null),
				new Lua.LuaField("resourceTemplate", get_resourceTemplate, null),
				new Lua.LuaField("BornPiecesNum", get_BornPiecesNum, null),
				new Lua.LuaField("UpgradePiecesNum", get_UpgradePiecesNum, null),
				new Lua.LuaField("CanSummon", get_CanSummon, null),
				new Lua.LuaField("CanUpGradation", get_CanUpGradation, null),
				new Lua.LuaField("CanUpEvolve", get_CanUpEvolve, null),
				new Lua.LuaField("IsMaxQuality", get_IsMaxQuality, null),
				new Lua.LuaField("IsMaxStar", get_IsMaxStar, null),
				new Lua.LuaField("IsRare", get_IsRare, null),
				new Lua.LuaField("HasUpgradationFishEat", get_HasUpgradationFishEat, null)
			};
			// The string is the name scripts use to reach the class, and
			// typeof(Client.SinglePetInfo) ties the wrapped objects to these tables.
			// typeof(object) is passed as the final type argument.
			Lua.LuaManager.RegisterLib(L, "Client.SinglePetInfo", typeof(Client.SinglePetInfo), methods, fields, typeof(object));
		}

		/// <summary>
		/// Picks a constructor by argument count. With one argument it calls
		/// SinglePetInfo(unloadCount); with two it also passes bOnceOwned. Arguments start at slot
		/// 1, so no receiver is counted. The new object is pushed, and 1 is returned as the result
		/// count.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// GetNumber's value is cast to int, which truncates toward zero, so 12.9 becomes
				// 12 and -1.5 becomes -1.
				int unloadCount = (int)Lua.LuaManager.GetNumber(L, 1);
				Client.SinglePetInfo obj = new Client.SinglePetInfo(unloadCount);
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				int unloadCount = (int)Lua.LuaManager.GetNumber(L, 1);
				bool bOnceOwned = Lua.LuaManager.GetBoolean(L, 2);
				Client.SinglePetInfo obj = new Client.SinglePetInfo(unloadCount, bOnceOwned);
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			// Any other count raises a Lua error whose text ends in the count with no separator,
			// so a call with three arguments reports "...SinglePetInfo.New3". The same message
			// shape is used by every method wrapper below.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.New" + count);
			return 0;
		}

		/// <summary>
		/// Takes no arguments and pushes the System.Type of SinglePetInfo itself, not of any
		/// instance, so the result is the same for every caller.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.SinglePetInfo));
			return 1;
		}

		/// <summary>
		/// Expects only the object in slot 1. It pushes that object's ToString() text as a Lua
		/// string and returns 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// This is a direct cast, so an object of another type in slot 1 throws
				// InvalidCastException rather than raising a Lua error.
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				string s = obj.ToString();
				LuaInterface.LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.__tostring" + count);
			return 0;
		}

		/// <summary>
		/// A count of 2 means the receiver in slot 1 plus a StockItem in slot 2. Nothing is pushed,
		/// so the Lua call yields no values and 0 is returned.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ChangeFishItem(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				Client.Stock.StockItem pStockItem = (Client.Stock.StockItem)Lua.LuaManager.GetNetObject(L, 2);
				obj.ChangeFishItem(pStockItem);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.ChangeFishItem" + count);
			return 0;
		}

		/// <summary>
		/// Takes only the receiver. The call's effects stay inside the C# object, and no value goes
		/// back to Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Decompose(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				obj.Decompose();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.Decompose" + count);
			return 0;
		}

		/// <summary>
		/// Pushes whatever obj.DeepClone() returns and reports one result. The returned object
		/// reaches Lua through Push like any other C# object, apart from the receiver in slot 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int DeepClone(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				Client.SinglePetInfo o = obj.DeepClone();
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.DeepClone" + count);
			return 0;
		}

		/// <summary>
		/// Slot 2 is a Lua number converted first to int and then to PetAiEnum. The enum cast
		/// checks no range, so 2.7 becomes enum value 2, and a number outside the defined values
		/// still passes through to GetAiId.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetAiId(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				Client.PetAiEnum petAi = (Client.PetAiEnum)(int)Lua.LuaManager.GetNumber(L, 2);
				int o = obj.GetAiId(petAi);
				// The int result is pushed as a Lua number, and returning 1 tells Lua that one
				// value was produced.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.GetAiId" + count);
			return 0;
		}

		/// <summary>
		/// Takes the receiver only and returns no values to Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Init(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				obj.Init();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.Init" + count);
			return 0;
		}

		/// <summary>
		/// Expects the receiver plus one number. Nothing is pushed back.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Rebirth(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				// Slot 2 is truncated to an int before the call, so 5.8 arrives as breakNodeId 5.
				int breakNodeId = (int)Lua.LuaManager.GetNumber(L, 2);
				obj.Rebirth(breakNodeId);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.Rebirth" + count);
			return 0;
		}

		/// <summary>
		/// Same shape as Init: it takes only the receiver and returns no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int RefreshFishItem(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				obj.RefreshFishItem();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.RefreshFishItem" + count);
			return 0;
		}

		/// <summary>
		/// Mirrors ChangeFishItem. The StockItem in slot 2 is cast directly, so a value of another
		/// C# type throws InvalidCastException.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int RemoveFishItem(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.SinglePetInfo obj = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				Client.Stock.StockItem pStockItem = (Client.Stock.StockItem)Lua.LuaManager.GetNetObject(L, 2);
				obj.RemoveFishItem(pStockItem);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.SinglePetInfo.RemoveFishItem" + count);
			return 0;
		}

		/// <summary>
		/// Every getter shares one pattern. The object comes from slot 1, a null raises a Lua error
		/// naming the field, and the field's current value is pushed with 1 returned.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_temporaryCombatPower(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				// luaL_error raises a Lua error, and in standard Lua it does not return, so the
				// cast below runs only for a non-null object.
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index temporaryCombatPower on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.temporaryCombatPower);
			return 1;
		}

		/// <summary>
		/// Setters read the new value from slot 3, after the object in slot 1 and the field name in
		/// slot 2. This is the order Lua uses for assignment through a metatable.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_temporaryCombatPower(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index temporaryCombatPower on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// The Lua number is cast to long, dropping any fraction toward zero, so 1500.9 stores
			// 1500.
			obj.temporaryCombatPower = (long)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_PetId(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PetId on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.PetId);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_PetId(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PetId on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// The int cast truncates, so assigning 7.99 from Lua stores PetId 7.
			obj.PetId = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_PiecesNum(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PiecesNum on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.PiecesNum);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_PiecesNum(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PiecesNum on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// PiecesNum is stored as an int after truncation, so a fractional count from Lua loses
			// its fraction, for example 3.5 becomes 3.
			obj.PiecesNum = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Owned(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Owned on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.Owned);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_Owned(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Owned on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// Writes only Owned. OnceOwned is a separate field with its own setter, and this
			// assignment leaves it untouched.
			obj.Owned = Lua.LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_OnceOwned(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnceOwned on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.OnceOwned);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_OnceOwned(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnceOwned on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// Writes only OnceOwned from the boolean in slot 3. The constructor's two-argument
			// form sets the same flag at creation.
			obj.OnceOwned = Lua.LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Detail(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Detail on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.Detail);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_Detail(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Detail on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// Slot 3 is cast directly to PetDetail, so assigning a different C# object from Lua
			// throws InvalidCastException.
			obj.Detail = (Client.PetDetail)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_quality(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.quality);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_quality(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			// quality is stored as an int after truncation toward zero, so 4.6 becomes 4.
			obj.quality = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// This is the first of the read-only accessors. It has no setter in the fields table, so
		/// Lua can read PetName but not assign it.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_PetName(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PetName on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.PetName);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_PetBBName(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PetBBName on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.PetBBName);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_PetBBGradation(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PetBBGradation on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.PetBBGradation);
			return 1;
		}

		/// <summary>
		/// Pushes the object held by Template, and Lua sees it through whatever wrapping Push
		/// applies to that type. The field is read-only, so scripts cannot replace it.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Template(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Template on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.Template);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_resourceTemplate(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index resourceTemplate on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.resourceTemplate);
			return 1;
		}

		/// <summary>
		/// BornPiecesNum and UpgradePiecesNum are read-only from Lua, while PiecesNum above can be
		/// both read and written.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_BornPiecesNum(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index BornPiecesNum on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.BornPiecesNum);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_UpgradePiecesNum(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UpgradePiecesNum on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.UpgradePiecesNum);
			return 1;
		}

		/// <summary>
		/// Reads CanSummon each time the field is indexed, so nothing is cached in this wrapper and
		/// Lua sees the value at that moment.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_CanSummon(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CanSummon on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.CanSummon);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_CanUpGradation(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CanUpGradation on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.CanUpGradation);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_CanUpEvolve(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CanUpEvolve on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.CanUpEvolve);
			return 1;
		}

		/// <summary>
		/// Like the other Can and Is accessors, this reads the property fresh on every access and
		/// pushes the result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_IsMaxQuality(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsMaxQuality on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.IsMaxQuality);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_IsMaxStar(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsMaxStar on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.IsMaxStar);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_IsRare(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsRare on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.IsRare);
			return 1;
		}

		/// <summary>
		/// This is the last of the fourteen read-only accessors. Like the rest, it pushes the value
		/// and returns 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_HasUpgradationFishEat(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasUpgradationFishEat on a nil value");
			}
			Client.SinglePetInfo obj = (Client.SinglePetInfo)o;
			Lua.LuaManager.Push(L, obj.HasUpgradationFishEat);
			return 1;
		}
	}
}
