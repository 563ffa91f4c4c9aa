/*
 * Exposes Unique.Loot.DropItemData to Lua: New builds one from two integers, and ItemID and
 * ItemCount are fields with getters only. Each getter reads the instance from stack position 1 and
 * pushes the matching member.
 */
using System;
using Lua;
using LuaInterface;
using Unique.Loot;

namespace Lua.AutoWrap
{
	public class DropItemDataWrap
	{
		public DropItemDataWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType)
			};
			LuaField[] luaFields = new LuaField[2];
			luaFields[0] = new LuaField("ItemID", get_ItemID, null);
			luaFields[1] = new LuaField("ItemCount", get_ItemCount, null);
			LuaManager.RegisterLib(L, "Unique.Loot.DropItemData", typeof(DropItemData), luaMethods, luaFields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				// The constructor arguments are taken in order, so DropItemData.New(1001, 3)
				// passes 1001 then 3. Any fraction is dropped by the cast to int.
				int arg0 = (int)LuaManager.GetNumber(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				DropItemData obj = new DropItemData(arg0, arg1);
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Unique.Loot.DropItemData.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(DropItemData));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ItemID(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			// A nil receiver, such as reading the field on a nil variable, raises a Lua error that
			// names the field.
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ItemID on a nil value");
			}
			DropItemData obj = (DropItemData)o;
			LuaManager.Push(L, obj.ItemID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ItemCount(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ItemCount on a nil value");
			}
			DropItemData obj = (DropItemData)o;
			LuaManager.Push(L, obj.ItemCount);
			return 1;
		}
	}
}
