/*
 * Exposes the client-side stock item type to Lua scripts as a library of static callbacks.
 * Register hands the method and field tables to LuaManager under one class name, and Lua then
 * calls each callback with the item on the stack. Each callback reads the Lua argument count,
 * picks an overload or default values from that count, pulls the item and any arguments off the
 * stack, calls into the item or the ExtendedStockItem helpers, and pushes the result. Enums cross
 * the boundary as plain numbers. The class keeps no state of its own.
 */
using System;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Stateless binding class: every member used by Lua is static, and the instance constructor is
	/// never needed for the bindings to work.
	/// </summary>
	public class StockItemWrap
	{
		public StockItemWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}

		/// <summary>
		/// Must run against a Lua state before any script touches the StockItem table, because the
		/// callbacks below are reachable only through the tables built here.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// The array size must equal the number of entries listed (33); adding a binding means
			// growing the size, adding a callback below, and giving it a Lua-visible name.
			LuaMethod[] array = new LuaMethod[33]
			{
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(54038), __tostring),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(493878), Create),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733602), GetCount),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(371102), GetItemLevel),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733622), GetItemType),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733648), GetMoneyType),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(362446), GetName),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733676), GetPileCount),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733704), GetPosition),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733730), GetPositionType),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733764), GetPrice),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(468086), GetQuality),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182652), GetTemplate),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(553012), GetTemplateID),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182678), GetTypeName),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733784), IsInstanceItem),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(104072), IsMatchPlayerCareerEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(104038), IsMatchPlayerEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(104118), IsMatchPlayerLevelEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733816), IsSameInstanceItem),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733856), SetCount),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(371762), SetExtraData),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733876), SetMoneyType),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733904), SetName),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733922), SetPileCount),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(616010), SetPosition),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733950), SetPrice),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733970), ShallowCopy),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(733996), UseAllEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734016), UseCountEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(104710), UseEx)
			};
			// Properties are exposed as getter/setter pairs rather than methods, so Lua reads and
			// writes them with field syntax instead of a call.
			LuaField[] array2 = new LuaField[2]
			{
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734040), get_IsSelected, set_IsSelected),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(371988), get_IsNewGet, set_IsNewGet)
			};
			// The item is registered with object as its base type, so Lua sees no inherited
			// members from any other wrapped class.
			LuaManager.RegisterLib(L, "Client.Stock.StockItem", typeof(Client.Stock.StockItem), array, array2, typeof(object));
		}

		/// <summary>
		/// Lua code cannot build a stock item with New: this callback always raises an error.
		/// Instances come from Create, ShallowCopy or other code that pushes existing items.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734064));
			return 0;
		}

		/// <summary>
		/// Ignores any arguments and always pushes the wrapped type itself, one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Stock.StockItem));
			return 1;
		}

		/// <summary>
		/// Used for Lua's tostring on a wrapped item. It accepts exactly one stack value, the item,
		/// and returns the item's own ToString text.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			// The argument count decides the path here and in every other callback: a matching
			// count does the work and pushes results, and any other count falls to the error
			// branch.
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				string value = stockItem.ToString();
				LuaDLL.lua_pushstring(L, value);
				result = 1;
			}
			else
			{
				// The error text ends with the argument count Lua actually passed. For example,
				// calling with two values appends 2, which helps spot a dot-versus-colon call
				// mistake.
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734198) + num);
				// Zero tells Lua that no values were pushed; the error has already been raised.
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Static factory, called with one number and no self. For example, Create(1001) reads 1001
		/// from slot 1 and pushes the new item.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Create(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				// The explicit int cast drops any fractional part, so a Lua value of 2.7 would
				// arrive as 2.
				int itemID = (int)LuaManager.GetNumber(L, 1);
				Client.Stock.StockItem data = Client.Stock.StockItem.Create(itemID);
				LuaManager.Push(L, data);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734316) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// With colon syntax, item:GetCount() puts the item in slot 1 and makes the count 1.
		/// Calling it as item.GetCount() with no self gives a count of 0 and takes the error path.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetCount(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int count = stockItem.GetCount();
				LuaDLL.lua_pushnumber(L, count);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734426) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetItemLevel(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int itemLevel = stockItem.GetItemLevel();
				LuaDLL.lua_pushnumber(L, itemLevel);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734540) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Returns the item type as its underlying integer; Lua code compares it against numeric
		/// values, not enum names.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetItemType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.StockItemType itemType = stockItem.GetItemType();
				LuaDLL.lua_pushnumber(L, (int)itemType);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734662) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetMoneyType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.Stock.MoneyType moneyType = stockItem.GetMoneyType();
				LuaDLL.lua_pushnumber(L, (int)moneyType);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734782) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// The only getter with an optional argument. One stack value means option 0 is used; two
		/// values mean slot 2 supplies the option.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetName(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				// Default option when Lua omits it. For example, item:GetName() behaves exactly
				// like item:GetName(0).
				int option = 0;
				string name = stockItem.GetName(option);
				LuaDLL.lua_pushstring(L, name);
				result = 1;
			}
			else if (num == 2)
			{
				Client.Stock.StockItem stockItem2 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int option = (int)LuaManager.GetNumber(L, 2);
				string name2 = stockItem2.GetName(option);
				LuaDLL.lua_pushstring(L, name2);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(734904) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Returns the item's pile count as a number. This is separate from GetCount, and the two
		/// have separate setters.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPileCount(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int pileCount = stockItem.GetPileCount();
				LuaDLL.lua_pushnumber(L, pileCount);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735016) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPosition(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int position = stockItem.GetPosition();
				LuaDLL.lua_pushnumber(L, position);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735138) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Pairs with GetPosition: together they give the slot number and the numeric kind of
		/// location, which SetPosition takes back in one call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPositionType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.Stock.PositionType positionType = stockItem.GetPositionType();
				LuaDLL.lua_pushnumber(L, (int)positionType);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735258) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPrice(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int price = stockItem.GetPrice();
				LuaDLL.lua_pushnumber(L, price);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735386) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetQuality(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.StockItemQuality quality = stockItem.GetQuality();
				LuaDLL.lua_pushnumber(L, (int)quality);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735500) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Pushes the template object itself, not a copy of its fields, so Lua can call the
		/// template's own bindings if that type is registered.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetTemplate(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Metadata.ItemBaseTemplate template = stockItem.GetTemplate();
				LuaManager.Push(L, template);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735618) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Pushes the template's numeric ID, for when Lua needs only the ID and not the template
		/// object from GetTemplate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetTemplateID(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int templateID = stockItem.GetTemplateID();
				LuaDLL.lua_pushnumber(L, templateID);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735738) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetTypeName(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				string typeName = stockItem.GetTypeName();
				LuaDLL.lua_pushstring(L, typeName);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735862) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Pushes a Lua boolean, not a number, so the result can go straight into a Lua if test.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsInstanceItem(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				bool value = stockItem.IsInstanceItem();
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(735982) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Unlike the getters above, this one and the two that follow call static helpers on
		/// ExtendedStockItem with the item as an argument. Lua still uses colon syntax, so the
		/// count must be exactly 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsMatchPlayerCareerEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem item = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				bool value = Client.ExtendedStockItem.IsMatchPlayerCareerEx(item);
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736108) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsMatchPlayerEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem item = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				bool value = Client.ExtendedStockItem.IsMatchPlayerEx(item);
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736248) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsMatchPlayerLevelEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem item = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				bool value = Client.ExtendedStockItem.IsMatchPlayerLevelEx(item);
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736376) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Compares two items and needs both on the stack. For example, a:IsSameInstanceItem(b)
		/// gives a count of 2, with a in slot 1 and b in slot 2. Passing one item gives a count of
		/// 1 and raises the error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsSameInstanceItem(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 2)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.Stock.StockItem stockItem2 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 2);
				bool value = stockItem.IsSameInstanceItem(stockItem2);
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736514) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Setters push nothing, so every branch returns 0. The count comes from slot 2 and passes
		/// through the same int cast as other numeric arguments.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetCount(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 2)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int count = (int)LuaManager.GetNumber(L, 2);
				stockItem.SetCount(count);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736648) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Two overloads chosen by count. With only the item, the parameterless SetExtraData runs.
		/// With a second value, that value is cast to Octets, so it must be a wrapped Octets
		/// object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetExtraData(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				stockItem.SetExtraData();
				result = 0;
			}
			else if (num == 2)
			{
				Client.Stock.StockItem stockItem2 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				// A direct cast: any other wrapped type in slot 2 makes the cast fail instead of
				// being converted.
				LanraRel.Octets data = (LanraRel.Octets)LuaManager.GetNetObject(L, 2);
				stockItem2.SetExtraData(data);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736762) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// The number in slot 2 is cast straight to MoneyType. Numbers that match no named member
		/// are passed on unchanged, because C# enum casts do not range-check.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetMoneyType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 2)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.Stock.MoneyType moneyType = (Client.Stock.MoneyType)(int)LuaManager.GetNumber(L, 2);
				stockItem.SetMoneyType(moneyType);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(736884) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Reads slot 2 as a string and passes it straight to the item's SetName.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetName(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 2)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				string name = LuaManager.GetString(L, 2);
				stockItem.SetName(name);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737006) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Writes the pile count that GetPileCount reads; it takes the item plus one number, a
		/// count of exactly 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPileCount(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 2)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int pileCount = (int)LuaManager.GetNumber(L, 2);
				stockItem.SetPileCount(pileCount);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737118) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Needs exactly three stack values, in the order item, position and numeric position type.
		/// Omitting the type is not allowed, because no shorter overload is handled.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPosition(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 3)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int position = (int)LuaManager.GetNumber(L, 2);
				// Like MoneyType, the position type arrives as a number and is cast without
				// checking it against the enum's members.
				Client.Stock.PositionType positionType = (Client.Stock.PositionType)(int)LuaManager.GetNumber(L, 3);
				stockItem.SetPosition(position, positionType);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737240) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Sets the price from slot 2 after the int cast; GetPrice reads it back.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPrice(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 2)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int price = (int)LuaManager.GetNumber(L, 2);
				stockItem.SetPrice(price);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737360) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Pushes the object that ShallowCopy returns. Lua then holds a separate wrapped reference
		/// from the original item.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ShallowCopy(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem stockItem = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.Stock.StockItem data = stockItem.ShallowCopy();
				LuaManager.Push(L, data);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737474) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Target ID defaults to 0 when Lua passes only the item. For example, item:UseAllEx() runs
		/// UseAllEx(item, 0), while item:UseAllEx(7) runs UseAllEx(item, 7).
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int UseAllEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem item = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.ExtendedStockItem.UseAllEx(item, 0);
				result = 0;
			}
			else if (num == 2)
			{
				Client.Stock.StockItem item2 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int targetID = (int)LuaManager.GetNumber(L, 2);
				Client.ExtendedStockItem.UseAllEx(item2, targetID);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737594) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Three arities, each filling in the missing values. item:UseCountEx() means count 1 and
		/// target 0, item:UseCountEx(5) means count 5 and target 0, and item:UseCountEx(5, 7) means
		/// count 5 and target 7.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int UseCountEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem item = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.ExtendedStockItem.UseCountEx(item, 1, 0);
				result = 0;
			}
			else if (num == 2)
			{
				Client.Stock.StockItem item2 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int count = (int)LuaManager.GetNumber(L, 2);
				Client.ExtendedStockItem.UseCountEx(item2, count, 0);
				result = 0;
			}
			else if (num == 3)
			{
				Client.Stock.StockItem item3 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int count = (int)LuaManager.GetNumber(L, 2);
				int targetID = (int)LuaManager.GetNumber(L, 3);
				Client.ExtendedStockItem.UseCountEx(item3, count, targetID);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737708) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Same default as UseAllEx: a missing target becomes 0, and a second value is read as the
		/// target ID.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int UseEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				Client.Stock.StockItem item = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				Client.ExtendedStockItem.UseEx(item, 0);
				result = 0;
			}
			else if (num == 2)
			{
				Client.Stock.StockItem item2 = (Client.Stock.StockItem)LuaManager.GetNetObject(L, 1);
				int targetID = (int)LuaManager.GetNumber(L, 2);
				Client.ExtendedStockItem.UseEx(item2, targetID);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737826) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Field getter reached through property syntax, such as item.IsSelected. It reads the
		/// object from slot 1 and pushes one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_IsSelected(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			// A null object raises a Lua error with a fixed message instead of reaching the cast.
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(737934));
			}
			Client.Stock.StockItem stockItem = (Client.Stock.StockItem)luaObject;
			LuaManager.Push(L, stockItem.IsSelected);
			return 1;
		}

		/// <summary>
		/// Field setter for item.IsSelected = v. It reads the new value from slot 3, leaving slot 2
		/// unread, which matches the table, key, value order that Lua passes to __newindex.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_IsSelected(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738018));
			}
			Client.Stock.StockItem stockItem = (Client.Stock.StockItem)luaObject;
			// The value is read as a boolean through LuaManager.GetBoolean, and the setter returns
			// 0 because nothing is pushed.
			stockItem.IsSelected = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		/// <summary>
		/// Same pattern as the IsSelected getter: the object in slot 1, a null check that raises an
		/// error, then one pushed value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_IsNewGet(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377596));
			}
			Client.Stock.StockItem stockItem = (Client.Stock.StockItem)luaObject;
			LuaManager.Push(L, stockItem.IsNewGet);
			return 1;
		}

		/// <summary>
		/// Mirrors set_IsSelected: the object is in slot 1, the new boolean in slot 3, and no
		/// results are returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_IsNewGet(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377676));
			}
			Client.Stock.StockItem stockItem = (Client.Stock.StockItem)luaObject;
			stockItem.IsNewGet = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
