/*
 * Exposes the static helpers of Client.Refine.RefineRecipeMatch to Lua, with no fields and object
 * as the base type. Each callback checks its exact argument count, converts Lua numbers to int and
 * forwards to the matching RefineRecipeMatch method. It then pushes at most one result, and
 * construction from Lua is refused.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class RefineRecipeMatchWrap
	{
		public RefineRecipeMatchWrap() => ModuleInitializer.Runtime.Initialize();

		public static void Register(IntPtr L)
		{
			var luaMethod = new Lua.LuaMethod[6]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(157220), New),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(157230), GetClassType),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(684606), CheckRecipeGroupMaterialEnough2),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(684672), FindHighestMatchedRecipe),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(684724), IsRecipeNeedAttention),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(684770), PreInit)
			};
			var luaField = new Lua.LuaField[0];
			// The library name here is the plain literal matching the type's full name, and the
			// empty field array gives Lua no properties on this type.
			Lua.LuaManager.RegisterLib(L, "Client.Refine.RefineRecipeMatch", typeof(Client.Refine.RefineRecipeMatch), luaMethod, luaField, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// Raises a Lua error on every call, whatever the arguments, so Lua cannot create a
			// RefineRecipeMatch and can use only the static entries.
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684788));
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.Refine.RefineRecipeMatch));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int CheckRecipeGroupMaterialEnough2(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The group number is truncated toward zero before the check; for example, 12.9
				// becomes group 12.
				var recipeGroup = (int)Lua.LuaManager.GetNumber(L, 1);
				var result = Client.Refine.RefineRecipeMatch.CheckRecipeGroupMaterialEnough2(recipeGroup);
				LuaInterface.LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684940) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int FindHighestMatchedRecipe(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				var recipeGroup = (int)Lua.LuaManager.GetNumber(L, 1);
				// Slot 2 must convert to a list of Int32 through GetList_Int32, while slot 1 is
				// the recipe group, truncated to int.
				var ingredientIndexList = Lua.LuaManager.GetList_Int32(L, 2);
				var recipeTemplate = Client.Refine.RefineRecipeMatch.FindHighestMatchedRecipe(recipeGroup, ingredientIndexList);
				Lua.LuaManager.Push(L, recipeTemplate);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(685116) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int IsRecipeNeedAttention(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				// Accepts no arguments; passing even one makes the call fail, with 1 appended to
				// the message.
				var result = Client.Refine.RefineRecipeMatch.IsRecipeNeedAttention();
				LuaInterface.LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(685278) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int PreInit(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				// Returns 0 because nothing is pushed; Lua calls this only for its effect on
				// RefineRecipeMatch.
				Client.Refine.RefineRecipeMatch.PreInit();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(685434) + num);
			return 0;
		}
	}
}
