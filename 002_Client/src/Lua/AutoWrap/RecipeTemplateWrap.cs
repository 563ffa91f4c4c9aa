/*
 * Exposes Metadata.RecipeTemplate to Lua. Register builds a method table and a field table and
 * passes both to LuaManager.RegisterLib, with Metadata.Template named as the base type. Each
 * method callback reads its arguments from the Lua stack of L and checks the exact argument count
 * with lua_gettop. It then calls a RecipeTemplate or Client.ExtendedRecipeTemplate member and
 * returns the number of values it pushed, which is 0 or 1. A wrong count goes to luaL_error with
 * the received count appended to a message, while the field getters take their target object from
 * stack slot 1.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class RecipeTemplateWrap
	{
		/// <summary>
		/// The class declares no fields and every other member is static, so constructing an
		/// instance only runs ModuleInitializer.Runtime.Initialize().
		/// </summary>
		public RecipeTemplateWrap() => ModuleInitializer.Runtime.Initialize();

		public static void Register(IntPtr L)
		{
			// Pairs each Lua-visible name with its callback; the array length of 11 must equal the
			// number of entries, and New, GetClassType and __tostring use the same name keys as
			// RequirePetStarWrap.
			var luaMethod = new Lua.LuaMethod[11]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(157220), New),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(157230), GetClassType),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(54038), __tostring),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(682030), ClearRecipeTemplateBuffer),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(682084), GetRecipeItemFieldForLua),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(682136), GetRecipeItemsCount),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(682178), GetRecipesOfGroup),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(470598), IsRecipeContainStockItem),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(682216), IsRecipeItemBetterThan),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(682264), IsRecipeItemEmpty),
				new Lua.LuaMethod(StringDecryptor.Strings.Decrypt(470650), IsRecipeItemMatchStockItem)
			};
			// Each field gets a get_ callback and null as its third argument, so Lua reads these
			// seven values only through the getters below.
			var luaField = new Lua.LuaField[7]
			{
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682302), get_recipe_group_id, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682336), get_items, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682350), get_loot_id, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682368), get_gold_need, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682390), get_success_rate, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682418), get_expo_product_id, null),
				new Lua.LuaField(StringDecryptor.Strings.Decrypt(682452), get_expo_product_count, null)
			};
			// Registers the tables under the name from Strings.Decrypt(682492) for
			// Metadata.RecipeTemplate, passing Metadata.Template as the base type where the other
			// two wrappers pass object.
			Lua.LuaManager.RegisterLib(L, StringDecryptor.Strings.Decrypt(682492), typeof(Metadata.RecipeTemplate), luaMethod, luaField, typeof(Metadata.Template));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop gives the number of arguments Lua passed; only a call with zero arguments
			// builds a fresh object, and a call with any argument is rejected.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RecipeTemplate recipeTemplate;
			if (num == 0)
			{
				recipeTemplate = new Metadata.RecipeTemplate();
				// The new object is pushed onto the Lua stack, and returning 1 tells Lua that one
				// result is waiting there.
				Lua.LuaManager.Push(L, recipeTemplate);
				return 1;
			}
			// The received count is appended to the message; for example, a call with 2 arguments
			// ends the error text with 2.
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(682542) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Ignores any arguments and pushes the System.Type of RecipeTemplate as the single
			// result.
			Lua.LuaManager.Push(L, typeof(Metadata.RecipeTemplate));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RecipeTemplate recipeTemplate;
			if (num == 1)
			{
				// Slot 1 holds the object being converted; the cast throws InvalidCastException if
				// that slot holds a different .NET type.
				recipeTemplate = (Metadata.RecipeTemplate)Lua.LuaManager.GetNetObject(L, 1);
				string str = recipeTemplate.ToString();
				LuaInterface.LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(682656) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ClearRecipeTemplateBuffer(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RecipeTemplate recipeTemplate;
			if (num == 1)
			{
				recipeTemplate = (Metadata.RecipeTemplate)Lua.LuaManager.GetNetObject(L, 1);
				// Called only for its effect on the target, so it returns 0 and Lua receives no
				// value.
				recipeTemplate.ClearRecipeTemplateBuffer();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(682784) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetRecipeItemFieldForLua(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RecipeTemplate.Item field;
			string fieldName;
			if (num == 2)
			{
				// Expects a RecipeTemplate.Item in slot 1 and a field name string in slot 2, not a
				// RecipeTemplate; the static helper's int result reaches Lua as a number.
				field = (Metadata.RecipeTemplate.Item)Lua.LuaManager.GetNetObject(L, 1);
				fieldName = Lua.LuaManager.GetString(L, 2);
				int num2 = Metadata.RecipeTemplate.GetRecipeItemFieldForLua(field, fieldName);
				LuaInterface.LuaDLL.lua_pushnumber(L, num2);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(682942) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetRecipeItemsCount(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			Metadata.RecipeTemplate recipe;
			if (num == 1)
			{
				recipe = (Metadata.RecipeTemplate)Lua.LuaManager.GetNetObject(L, 1);
				// The count comes from Client.ExtendedRecipeTemplate, not from a RecipeTemplate
				// member, so any change to how it is counted belongs there.
				int num2 = Client.ExtendedRecipeTemplate.GetRecipeItemsCount(recipe);
				LuaInterface.LuaDLL.lua_pushnumber(L, num2);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683098) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetRecipesOfGroup(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// GetNumber yields a Lua number that the cast truncates toward zero, so 3.7
				// selects group 3 and -2.5 selects group -2.
				var groupId = (int)Lua.LuaManager.GetNumber(L, 1);
				var recipesOfGroup = Metadata.RecipeTemplate.GetRecipesOfGroup(groupId);
				// The group's recipes go through the generic Push<RecipeTemplate> overload as a
				// single value, and Lua gets exactly one result.
				Lua.LuaManager.Push<Metadata.RecipeTemplate>(L, recipesOfGroup);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683244) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int IsRecipeContainStockItem(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				// Arguments are taken in order: the recipe, then the stock item, then an exclusion
				// count that is truncated to int the same way as group ids.
				var recipe = (Metadata.RecipeTemplate)Lua.LuaManager.GetNetObject(L, 1);
				var item = (Metadata.ItemBaseTemplate)Lua.LuaManager.GetNetObject(L, 2);
				var excludecount = (int)Lua.LuaManager.GetNumber(L, 3);
				var result = Client.ExtendedRecipeTemplate.IsRecipeContainStockItem(recipe, item, excludecount);
				LuaInterface.LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683386) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int IsRecipeItemBetterThan(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Slot 1 is passed as matchedItem and slot 2 as bestMatchItem, so swapping the Lua
				// arguments swaps their roles in the comparison.
				var matchedItem = (Metadata.RecipeTemplate.Item)Lua.LuaManager.GetNetObject(L, 1);
				var bestMatchItem = (Metadata.RecipeTemplate.Item)Lua.LuaManager.GetNetObject(L, 2);
				var result = Metadata.RecipeTemplate.IsRecipeItemBetterThan(matchedItem, bestMatchItem);
				LuaInterface.LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683542) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int IsRecipeItemEmpty(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Takes a single RecipeTemplate.Item and pushes the boolean returned by
				// RecipeTemplate.IsRecipeItemEmpty.
				var item = (Metadata.RecipeTemplate.Item)Lua.LuaManager.GetNetObject(L, 1);
				var result = Metadata.RecipeTemplate.IsRecipeItemEmpty(item);
				LuaInterface.LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683694) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int IsRecipeItemMatchStockItem(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Slot 2 must be an ItemBaseTemplate rather than a RecipeTemplate.Item, even
				// though the local is named bestMatchItem.
				var item = (Metadata.RecipeTemplate.Item)Lua.LuaManager.GetNetObject(L, 1);
				var bestMatchItem = (Metadata.ItemBaseTemplate)Lua.LuaManager.GetNetObject(L, 2);
				var result = Metadata.RecipeTemplate.IsRecipeItemMatchStockItem(item, bestMatchItem);
				LuaInterface.LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683836) + num);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_recipe_group_id(IntPtr L)
		{
			// Getters read the target from slot 1 through GetLuaObject; a null target sends a
			// fixed message to luaL_error, with no count appended.
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(683996));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			Lua.LuaManager.Push(L, recipeTemplate.recipe_group_id);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_items(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684090));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			// items is pushed through the generic Push<RecipeTemplate.Item> overload and counts as
			// one result.
			Lua.LuaManager.Push<Metadata.RecipeTemplate.Item>(L, recipeTemplate.items);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_loot_id(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684164));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			Lua.LuaManager.Push(L, recipeTemplate.loot_id);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_gold_need(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684242));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			Lua.LuaManager.Push(L, recipeTemplate.gold_need);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_success_rate(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684324));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			Lua.LuaManager.Push(L, recipeTemplate.success_rate);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_expo_product_id(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684412));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			Lua.LuaManager.Push(L, recipeTemplate.expo_product_id);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_expo_product_count(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Decrypt(684506));
			}
			var recipeTemplate = (Metadata.RecipeTemplate)luaObject;
			// Follows the same pattern as the getters above; only the member that is read and the
			// error message key differ.
			Lua.LuaManager.Push(L, recipeTemplate.expo_product_count);
			return 1;
		}
	}
}
