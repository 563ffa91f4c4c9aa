/*
 * Exposes the static helpers of Client.UI.Window.UIPetUtility to Lua scripts. Register builds a
 * table that pairs each Lua-visible name with a callback in this class, then hands it to
 * LuaManager.RegisterLib under the full type name, together with an empty field list. Each
 * callback reads the argument count with lua_gettop and picks an overload by that count. It then
 * converts stack slots 1..n into the C# parameter types, calls the matching UIPetUtility method
 * and pushes its single result. Any other argument count raises a Lua error whose message ends
 * with the count. The class keeps no state, so once Register has run, scripts may call the
 * callbacks in any order.
 */
namespace Lua.AutoWrap
{
	/// <summary>
	/// Has no fields. Every callback is static and touches only the Lua state pointer it is given,
	/// so calls share nothing with one another.
	/// </summary>
	public class UIPetUtilityWrap
	{
		/// <summary>
		/// The instance constructor does nothing. Register and all callbacks are static, so no
		/// instance is ever needed.
		/// </summary>
		public UIPetUtilityWrap()
		{
		}

		/// <summary>
		/// Must run with a live Lua state before scripts can reach any of these names. Each string
		/// in the array is the name Lua code uses, and it is paired with its callback by hand, so a
		/// new callback added below is unreachable from Lua until it is also listed here.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			// Thirty-eight entries: New and GetClassType, plus one entry per wrapped UIPetUtility
			// method. Each Lua name is spelled the same as the C# method it reaches.
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
				new Lua.LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
				new Lua.LuaMethod("GetF0String", new LuaInterface.LuaCSFunction(GetF0String)),
				new Lua.LuaMethod("GetF2String", new LuaInterface.LuaCSFunction(GetF2String)),
				new Lua.LuaMethod("GetHostPlayerPetHeadTexture", new LuaInterface.LuaCSFunction(GetHostPlayerPetHeadTexture)),
				new Lua.LuaMethod("GetOtherPlayerPetHeadTexture", new LuaInterface.LuaCSFunction(GetOtherPlayerPetHeadTexture)),
				new Lua.LuaMethod("GetPetBackgroundName", new LuaInterface.LuaCSFunction(GetPetBackgroundName)),
				new Lua.LuaMethod("GetPetBBGradation", new LuaInterface.LuaCSFunction(GetPetBBGradation)),
				new Lua.LuaMethod("GetPetBBName", new LuaInterface.LuaCSFunction(GetPetBBName)),
				new Lua.LuaMethod("GetPetCareerBoarderSpriteName", new LuaInterface.LuaCSFunction(GetPetCareerBoarderSpriteName)),
				new Lua.LuaMethod("GetPetCareerConstellationGalaxySpriteName", new LuaInterface.LuaCSFunction(GetPetCareerConstellationGalaxySpriteName)),
				new Lua.LuaMethod("GetPetCareerConstellationMainStarSpriteName", new LuaInterface.LuaCSFunction(GetPetCareerConstellationMainStarSpriteName)),
				new Lua.LuaMethod("GetPetCareerConstellationViceStarSpriteName", new LuaInterface.LuaCSFunction(GetPetCareerConstellationViceStarSpriteName)),
				new Lua.LuaMethod("GetPetCareerName", new LuaInterface.LuaCSFunction(GetPetCareerName)),
				new Lua.LuaMethod("GetPetCareerSpriteName", new LuaInterface.LuaCSFunction(GetPetCareerSpriteName)),
				new Lua.LuaMethod("GetPetCareerSpriteName2", new LuaInterface.LuaCSFunction(GetPetCareerSpriteName2)),
				new Lua.LuaMethod("GetPetDefaultUpgradeFish", new LuaInterface.LuaCSFunction(GetPetDefaultUpgradeFish)),
				new Lua.LuaMethod("GetPetFishStatusSpriteColors", new LuaInterface.LuaCSFunction(GetPetFishStatusSpriteColors)),
				new Lua.LuaMethod("GetPetFishStatusSpriteNames", new LuaInterface.LuaCSFunction(GetPetFishStatusSpriteNames)),
				new Lua.LuaMethod("GetPetHeadTexture", new LuaInterface.LuaCSFunction(GetPetHeadTexture)),
				new Lua.LuaMethod("GetPetMutateTitle", new LuaInterface.LuaCSFunction(GetPetMutateTitle)),
				new Lua.LuaMethod("GetPetQualityNameAdornSpriteName", new LuaInterface.LuaCSFunction(GetPetQualityNameAdornSpriteName)),
				new Lua.LuaMethod("GetPetQualitySpriteName", new LuaInterface.LuaCSFunction(GetPetQualitySpriteName)),
				new Lua.LuaMethod("GetPetQualityStarSpriteName", new LuaInterface.LuaCSFunction(GetPetQualityStarSpriteName)),
				new Lua.LuaMethod("GetPetStarSpriteName", new LuaInterface.LuaCSFunction(GetPetStarSpriteName)),
				new Lua.LuaMethod("GetPetStatName", new LuaInterface.LuaCSFunction(GetPetStatName)),
				new Lua.LuaMethod("GetPetTagName", new LuaInterface.LuaCSFunction(GetPetTagName)),
				new Lua.LuaMethod("GetPetTagSpriteName", new LuaInterface.LuaCSFunction(GetPetTagSpriteName)),
				new Lua.LuaMethod("GetPetTeamIdSpriteName", new LuaInterface.LuaCSFunction(GetPetTeamIdSpriteName)),
				new Lua.LuaMethod("GetQualitySpriteName_TipTitle", new LuaInterface.LuaCSFunction(GetQualitySpriteName_TipTitle)),
				new Lua.LuaMethod("GetResonanceString", new LuaInterface.LuaCSFunction(GetResonanceString)),
				new Lua.LuaMethod("GetStatMultiString", new LuaInterface.LuaCSFunction(GetStatMultiString)),
				new Lua.LuaMethod("GetStatMultiStrings", new LuaInterface.LuaCSFunction(GetStatMultiStrings)),
				new Lua.LuaMethod("GetStatMultiStringsByStatUpList", new LuaInterface.LuaCSFunction(GetStatMultiStringsByStatUpList)),
				new Lua.LuaMethod("GetStatString", new LuaInterface.LuaCSFunction(GetStatString)),
				new Lua.LuaMethod("GetStatStrings", new LuaInterface.LuaCSFunction(GetStatStrings)),
				new Lua.LuaMethod("GetStatStringsByStatUpList", new LuaInterface.LuaCSFunction(GetStatStringsByStatUpList)),
				new Lua.LuaMethod("GetSuperPetAdornSpriteName", new LuaInterface.LuaCSFunction(GetSuperPetAdornSpriteName))
			};
			// No fields or properties are exposed. Lua sees only the methods listed above.
			Lua.LuaField[] fields = new Lua.LuaField[0];
			// Registers the table under the dotted name Client.UI.Window.UIPetUtility, passing the
			// wrapped type and typeof(object) as the base type argument.
			Lua.LuaManager.RegisterLib(L, "Client.UI.Window.UIPetUtility", typeof(Client.UI.Window.UIPetUtility), methods, fields, typeof(object));
		}

		/// <summary>
		/// MonoPInvokeCallback marks the method as a callback that native Lua code can invoke in an
		/// ahead-of-time compiled build. Every callback here carries it because each one is handed
		/// to native code as a LuaCSFunction.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// Raises a Lua error, so UIPetUtility.New() in a script fails instead of creating an
			// object. luaL_error does not return normally; the return 0 exists only because the
			// method must return an int.
			LuaInterface.LuaDLL.luaL_error(L, "Client.UI.Window.UIPetUtility class does not have a constructor function");
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			// Returns one value, the System.Type of UIPetUtility. The argument count is never
			// read, so extra arguments are ignored rather than rejected.
			Lua.LuaManager.Push(L, typeof(Client.UI.Window.UIPetUtility));
			return 1;
		}

		/// <summary>
		/// From here on each callback returns the number of results it pushed: 1 on success, and 0
		/// on the path after luaL_error.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetF0String(System.IntPtr L)
		{
			// On entry, lua_gettop gives the number of arguments. A colon call such as
			// UIPetUtility:GetF0String(2.5) passes the table as an extra first argument, which
			// makes the count 2 and leads to the error below.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// GetNumber reads slot 1 as a double, and the cast narrows it to float. Values
				// with more precision than a float are rounded; for example, 0.1 becomes the
				// nearest float.
				float arg1 = (float)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetF0String(arg1);
				// Pushes the returned string as the single result. The return 1 tells Lua to take
				// one value from the top of the stack.
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			// The count is appended straight onto the method name with no separator, so a call
			// with 3 arguments reports "...GetF0String3".
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetF0String" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetF2String(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Same double-to-float narrowing as GetF0String. Only the UIPetUtility method
				// called differs.
				float arg1 = (float)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetF2String(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetF2String" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetHostPlayerPetHeadTexture(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The double from slot 1 is cast to int, which truncates toward zero: 3.9 becomes
				// 3 and -3.9 becomes -3. A fractional value from Lua therefore reaches
				// UIPetUtility as the truncated integer.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetHostPlayerPetHeadTexture(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetHostPlayerPetHeadTexture" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetOtherPlayerPetHeadTexture(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Same truncating int conversion as GetHostPlayerPetHeadTexture. The two differ
				// only in which UIPetUtility method they call.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetOtherPlayerPetHeadTexture(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetOtherPlayerPetHeadTexture" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetBackgroundName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is read through GetBoolean and forwarded as a bool.
				bool arg1 = Lua.LuaManager.GetBoolean(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetBackgroundName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetBackgroundName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetBBGradation(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to int before the call, as in the other integer reads.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetBBGradation(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetBBGradation" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetBBName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Takes exactly two arguments in this order: a string, then a number. No other count
			// is accepted.
			if (num == 2)
			{
				string arg1 = Lua.LuaManager.GetString(L, 1);
				// Slot 2 is truncated toward zero, so 2.5 arrives as 2.
				int arg2 = (int)Lua.LuaManager.GetNumber(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetPetBBName(arg1, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetBBName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerBoarderSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The number is truncated to int and cast to PetCareerEnum with no range check.
				// Any integer, such as 99, reaches UIPetUtility even when no enum member has that
				// value.
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerBoarderSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerBoarderSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerConstellationGalaxySpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Same unchecked int-to-PetCareerEnum cast as GetPetCareerBoarderSpriteName.
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerConstellationGalaxySpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerConstellationGalaxySpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerConstellationMainStarSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Same unchecked career enum conversion as the two callbacks above.
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerConstellationMainStarSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerConstellationMainStarSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerConstellationViceStarSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// With one argument, the optional flag is supplied here as true, so a Lua call that
			// omits the second value behaves like one that passes true.
			if (num == 1)
			{
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerConstellationViceStarSpriteName(arg1, true);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 2)
			{
				// With two arguments, slot 1 is the career, converted as above, and slot 2 is the
				// flag read as a bool. Counts other than 1 or 2 fall through to the error.
				Client.PetCareerEnum arg12 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				bool arg2 = Lua.LuaManager.GetBoolean(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerConstellationViceStarSpriteName(arg12, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerConstellationViceStarSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Unchecked career enum conversion, as in the callbacks above.
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Unchecked career enum conversion. The result is pushed as a string.
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetCareerSpriteName2(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Same conversion as GetPetCareerSpriteName, forwarded to the separate method
				// GetPetCareerSpriteName2.
				Client.PetCareerEnum arg1 = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetCareerSpriteName2(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetCareerSpriteName2" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetDefaultUpgradeFish(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to int.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetDefaultUpgradeFish(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetDefaultUpgradeFish" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetFishStatusSpriteColors(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is read as a string and passed on unchanged.
				string arg1 = Lua.LuaManager.GetString(L, 1);
				// The result is a UnityEngine.Color, not a string, so it is pushed through
				// LuaManager.Push instead of lua_pushstring. The shape the colour takes on the Lua
				// side is left to LuaManager.
				UnityEngine.Color v = Client.UI.Window.UIPetUtility.GetPetFishStatusSpriteColors(arg1);
				Lua.LuaManager.Push(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetFishStatusSpriteColors" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetFishStatusSpriteNames(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The same string argument as GetPetFishStatusSpriteColors, but here the result is
				// a string pushed with lua_pushstring.
				string arg1 = Lua.LuaManager.GetString(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetFishStatusSpriteNames(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetFishStatusSpriteNames" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetHeadTexture(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to int.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetHeadTexture(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetHeadTexture" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetMutateTitle(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to int.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetMutateTitle(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetMutateTitle" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetQualityNameAdornSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The number is truncated and cast to PetQualityEnum with no range check, in the
				// same way as the career enum casts.
				Client.PetQualityEnum arg1 = (Client.PetQualityEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetQualityNameAdornSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetQualityNameAdornSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetQualitySpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Unchecked int-to-PetQualityEnum cast, as in GetPetQualityNameAdornSpriteName.
				Client.PetQualityEnum arg1 = (Client.PetQualityEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetQualitySpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetQualitySpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetQualityStarSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Unchecked int-to-PetQualityEnum cast, as in the two callbacks above.
				Client.PetQualityEnum arg1 = (Client.PetQualityEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetQualityStarSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetQualityStarSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetStarSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to an int, not cast to an enum, even though the result is
				// also a sprite name.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetStarSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetStarSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetStatName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Converted to Client.EquipStatType, not to a pet-specific enum, using the same
				// unchecked cast.
				Client.EquipStatType arg1 = (Client.EquipStatType)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetStatName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetStatName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetTagName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Unchecked int-to-PetTagEnum cast. Undefined values pass through as plain
				// integers.
				Client.PetTagEnum arg1 = (Client.PetTagEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetTagName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetTagName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetTagSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Same PetTagEnum conversion as GetPetTagName, forwarded to the sprite-name
				// variant.
				Client.PetTagEnum arg1 = (Client.PetTagEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetTagSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetTagSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPetTeamIdSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to int.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetPetTeamIdSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetPetTeamIdSpriteName" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetQualitySpriteName_TipTitle(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Unchecked PetQualityEnum cast, as in the other quality callbacks.
				Client.PetQualityEnum arg1 = (Client.PetQualityEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetQualitySpriteName_TipTitle(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetQualitySpriteName_TipTitle" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetResonanceString(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is truncated to int.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetResonanceString(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetResonanceString" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStatMultiString(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Accepts two or three arguments. With two, the wrapper fills the third parameter with
			// an empty string, so Lua callers may leave it out.
			if (num == 2)
			{
				// Slot 1 is truncated to int and slot 2 is narrowed to float. For example,
				// arguments (5.8, 0.25) arrive as 5 and 0.25f.
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				float arg2 = (float)Lua.LuaManager.GetNumber(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetStatMultiString(arg1, arg2, "");
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 3)
			{
				// Three arguments: the first two slots are converted as in the two-argument
				// branch, and slot 3 is read as a string that replaces the empty default.
				int arg3 = (int)Lua.LuaManager.GetNumber(L, 1);
				float arg4 = (float)Lua.LuaManager.GetNumber(L, 2);
				string arg5 = Lua.LuaManager.GetString(L, 3);
				string v = Client.UI.Window.UIPetUtility.GetStatMultiString(arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetStatMultiString" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStatMultiStrings(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Whatever GetNetObject returns for slot 1 is cast to List<Metadata.StatUp>. An
				// object of another type makes the cast throw InvalidCastException, while null
				// passes through the cast unchanged.
				System.Collections.Generic.List<Metadata.StatUp> arg1 = (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 1);
				// Slot 2 goes through the same kind of explicit cast, this time to List<float>.
				System.Collections.Generic.List<float> arg2 = (System.Collections.Generic.List<float>)Lua.LuaManager.GetNetObject(L, 2);
				// The third parameter receives an empty string when Lua passes only two values.
				string v = Client.UI.Window.UIPetUtility.GetStatMultiStrings(arg1, arg2, "");
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 3)
			{
				// Three arguments: both lists are cast as in the two-argument branch.
				System.Collections.Generic.List<Metadata.StatUp> arg3 = (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<float> arg4 = (System.Collections.Generic.List<float>)Lua.LuaManager.GetNetObject(L, 2);
				// Slot 3 is read as a string and passed in place of the empty default.
				string arg5 = Lua.LuaManager.GetString(L, 3);
				string v = Client.UI.Window.UIPetUtility.GetStatMultiStrings(arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetStatMultiStrings" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStatMultiStringsByStatUpList(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is cast to Client.StatUpList, with the same cast behaviour as the list
				// reads above. When the second value is omitted, the second parameter gets an
				// empty string.
				Client.StatUpList arg1 = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetStatMultiStringsByStatUpList(arg1, "");
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 2)
			{
				Client.StatUpList arg12 = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 1);
				// With two arguments, slot 2 is read as a string and replaces the empty default.
				string arg2 = Lua.LuaManager.GetString(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetStatMultiStringsByStatUpList(arg12, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetStatMultiStringsByStatUpList" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStatString(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Same argument layout as GetStatMultiString: an int from slot 1, a float from slot 2,
			// and an empty string when slot 3 is absent.
			if (num == 2)
			{
				// For example, (3, 1.5) arrives as 3 and 1.5f, and the third parameter is "".
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 1);
				float arg2 = (float)Lua.LuaManager.GetNumber(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetStatString(arg1, arg2, "");
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 3)
			{
				// Three arguments: the same conversions, plus slot 3 as a string.
				int arg3 = (int)Lua.LuaManager.GetNumber(L, 1);
				float arg4 = (float)Lua.LuaManager.GetNumber(L, 2);
				string arg5 = Lua.LuaManager.GetString(L, 3);
				string v = Client.UI.Window.UIPetUtility.GetStatString(arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetStatString" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStatStrings(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Accepts one or two arguments, one fewer than GetStatMultiStrings because no float
			// list is taken.
			if (num == 1)
			{
				// Slot 1 is cast to List<Metadata.StatUp>, and the second parameter gets an empty
				// string.
				System.Collections.Generic.List<Metadata.StatUp> arg1 = (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetStatStrings(arg1, "");
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 2)
			{
				System.Collections.Generic.List<Metadata.StatUp> arg12 = (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 1);
				// With two arguments, slot 2 is read as a string and replaces the empty default.
				string arg2 = Lua.LuaManager.GetString(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetStatStrings(arg12, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetStatStrings" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStatStringsByStatUpList(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Same one-or-two argument layout as GetStatMultiStringsByStatUpList, ending in the
			// non-multi method.
			if (num == 1)
			{
				// Slot 1 is cast to Client.StatUpList, and the second parameter gets an empty
				// string.
				Client.StatUpList arg1 = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetStatStringsByStatUpList(arg1, "");
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			else if (num == 2)
			{
				Client.StatUpList arg12 = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 1);
				// With two arguments, slot 2 is read as a string and replaces the empty default.
				string arg2 = Lua.LuaManager.GetString(L, 2);
				string v = Client.UI.Window.UIPetUtility.GetStatStringsByStatUpList(arg12, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetStatStringsByStatUpList" + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetSuperPetAdornSpriteName(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is read through GetBoolean and forwarded as a bool.
				bool arg1 = Lua.LuaManager.GetBoolean(L, 1);
				string v = Client.UI.Window.UIPetUtility.GetSuperPetAdornSpriteName(arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, v);
				return 1;
			}
			// Any count other than one raises the error. As elsewhere, the count is appended
			// directly, so two arguments give "...GetSuperPetAdornSpriteName2".
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetUtility.GetSuperPetAdornSpriteName" + num);
			return 0;
		}
	}
}
