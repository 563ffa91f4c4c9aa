/*
 * Exposes Client.Stock.EquipItem to Lua. Register puts a constructor, a class-type query, the
 * item's query methods and one read-only property into a library named after the type, with
 * StockItem as its base. Each instance method takes the item from stack index 1 and checks the
 * stack's value count, which includes that item. It then reads any further arguments as integers
 * or strings, calls the matching EquipItem method and pushes the result. A wrong count raises a
 * Lua error whose message ends with the count, appended with no space. Enum results are pushed as
 * integers, and numeric arguments are truncated to int.
 */
using System;
using Lua;
using LuaInterface;
using Client.Stock;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds Client.Stock.EquipItem for scripts: an equipment item's power, stats, holes and gems.
	/// </summary>
	public class EquipItemWrap
	{
		public static void Register(IntPtr L)
		{
			// Each name is the key that scripts call, and the callback beside it does the stack
			// work. GetRecastStatIndex and GetRecastStatIndexLua are separate entries that call
			// different item methods.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetCombatPower", GetCombatPower),
				new LuaMethod("GetOrigiCombatPower", GetOrigiCombatPower),
				new LuaMethod("GetEquipType", GetEquipType),
				new LuaMethod("GetEquipLocation", GetEquipLocation),
				new LuaMethod("GetItemLevel", GetItemLevel),
				new LuaMethod("IsRecasted", IsRecasted),
				new LuaMethod("GetRecastStatIndex", GetRecastStatIndex),
				new LuaMethod("GetHoleMaxCount", GetHoleMaxCount),
				new LuaMethod("GetHoleCount", GetHoleCount),
				new LuaMethod("GetInlaidGemCount", GetInlaidGemCount),
				new LuaMethod("IsInlaid", IsInlaid),
				new LuaMethod("GetBaseStatsCountForLua", GetBaseStatsCountForLua),
				new LuaMethod("GetRandomStatsCountForLua", GetRandomStatsCountForLua),
				new LuaMethod("GetRecastStatIndexLua", GetRecastStatIndexLua),
				new LuaMethod("GetGemID", GetGemID),
				new LuaMethod("GetBaseStatsValueForLua", GetBaseStatsValueForLua),
				new LuaMethod("GetRandomStatsValueForLua", GetRandomStatsValueForLua),
				new LuaMethod("GetHeirloomBaseStatsAtLevelForLua", GetHeirloomBaseStatsAtLevelForLua),
				new LuaMethod("SetExtraDataForLua", SetExtraDataForLua),
			};
			// IsHeirloom has a null setter, so scripts can read it but not assign it.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("IsHeirloom", get_IsHeirloom, null),
			};
			LuaManager.RegisterLib(L, "Client.Stock.EquipItem", typeof(Client.Stock.EquipItem), methods, fields, typeof(Client.Stock.StockItem));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments. A call with one value fails with a message
			// ending in EquipItem.New1.
			if (count == 0)
			{
				Client.Stock.EquipItem obj = new Client.Stock.EquipItem();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Stock.EquipItem));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCombatPower(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Count 1 means only the item itself. A script's item:GetCombatPower() puts the item
			// at index 1 and nothing else.
			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetCombatPower());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetCombatPower" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetOrigiCombatPower(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// Same shape as GetCombatPower, but it calls GetOrigiCombatPower, which is a
				// separate item method. The result is pushed unchanged.
				LuaManager.Push(L, obj.GetOrigiCombatPower());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetOrigiCombatPower" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquipType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// The enum result is pushed as its integer value, so scripts receive a number
				// rather than a name. GetEquipLocation does the same.
				LuaManager.Push(L, (int)obj.GetEquipType());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetEquipType" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEquipLocation(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, (int)obj.GetEquipLocation());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetEquipLocation" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetItemLevel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetItemLevel());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetItemLevel" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsRecasted(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.IsRecasted());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.IsRecasted" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetRecastStatIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// Binds to the item's GetRecastStatIndex. The GetRecastStatIndexLua entry further
				// down binds to a differently named method.
				LuaManager.Push(L, obj.GetRecastStatIndex());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetRecastStatIndex" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetHoleMaxCount(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetHoleMaxCount());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetHoleMaxCount" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetHoleCount(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// GetHoleMaxCount and GetHoleCount are separate calls with no arguments, and each
				// pushes its own number unchanged.
				LuaManager.Push(L, obj.GetHoleCount());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetHoleCount" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetInlaidGemCount(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetInlaidGemCount());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetInlaidGemCount" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsInlaid(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// Pushes the boolean from IsInlaid. The number of inlaid gems comes from the
				// separate GetInlaidGemCount call.
				LuaManager.Push(L, obj.IsInlaid());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.IsInlaid" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetBaseStatsCountForLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The two stat-count methods take no arguments and push the count the item
				// reports. The matching value methods below take an index argument.
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetBaseStatsCountForLua());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetBaseStatsCountForLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetRandomStatsCountForLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetRandomStatsCountForLua());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetRandomStatsCountForLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetRecastStatIndexLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetRecastStatIndexLua());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetRecastStatIndexLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetGemID(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// The slot number is truncated to int, so item:GetGemID(1.8) passes 1. Count 2 is
				// the item plus this one argument.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				LuaManager.Push(L, obj.GetGemID(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetGemID" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetBaseStatsValueForLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Expects the item, an index and a string, so count is 3. For example,
			// item:GetBaseStatsValueForLua(0, s) reads 0 from index 2 and s from index 3.
			if (count == 3)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				string arg1 = LuaManager.GetString(L, 3);
				LuaManager.Push(L, obj.GetBaseStatsValueForLua(arg0, arg1));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetBaseStatsValueForLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetRandomStatsValueForLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Uses the same argument layout as GetBaseStatsValueForLua but calls the random-stats
			// method instead.
			if (count == 3)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				string arg1 = LuaManager.GetString(L, 3);
				LuaManager.Push(L, obj.GetRandomStatsValueForLua(arg0, arg1));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetRandomStatsValueForLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetHeirloomBaseStatsAtLevelForLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes four values: the item, two integers from indexes 2 and 3, and a string from
			// index 4. A call with three values fails with a message ending in
			// GetHeirloomBaseStatsAtLevelForLua3.
			if (count == 4)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				int arg1 = (int)LuaManager.GetNumber(L, 3);
				string arg2 = LuaManager.GetString(L, 4);
				LuaManager.Push(L, obj.GetHeirloomBaseStatsAtLevelForLua(arg0, arg1, arg2));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.GetHeirloomBaseStatsAtLevelForLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetExtraDataForLua(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Chooses the overload by count. The item alone calls the no-argument version, and the
			// item plus an EquipItemLuaBean at index 2 calls the other. Neither pushes a result,
			// so both return 0.
			if (count == 1)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				obj.SetExtraDataForLua();
				return 0;
			}
			else if (count == 2)
			{
				Client.Stock.EquipItem obj = (Client.Stock.EquipItem)LuaManager.GetNetObject(L, 1);
				// A value at index 2 that is not an EquipItemLuaBean makes the cast throw.
				EquipItemLuaBean arg0 = (EquipItemLuaBean)LuaManager.GetNetObject(L, 2);
				obj.SetExtraDataForLua(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.EquipItem.SetExtraDataForLua" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_IsHeirloom(IntPtr L)
		{
			// Unlike the methods, the property getter uses GetLuaObject, and it raises an error
			// naming IsHeirloom when that returns null.
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name IsHeirloom");
			}
			Client.Stock.EquipItem obj = (Client.Stock.EquipItem)o;
			LuaManager.Push(L, obj.IsHeirloom);
			return 1;
		}
	}
}
