/*
 * Exposes Client.BattleFSM.LuaBagItem to Lua with a constructor, a type query, an Equip call and
 * five read-write list fields. Register pairs each field name with a getter and a setter and hands
 * both tables to LuaManager.RegisterLib. Getters take the instance from stack slot 1 and push the
 * field. Setters take the instance from slot 1 and the new value from slot 3, converting it with
 * LuaManager.GetList_Int32. Instance methods check the stack count before reading any slot.
 */
namespace Lua.AutoWrap
{
	using System;
    using LuaInterface;
    using Lua;

    
	public class LuaBagItemWrap
	{
		public LuaBagItemWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New), 
				new LuaMethod("GetClassType", GetClassType), 
				new LuaMethod("Equip", Equip)
			};
			// The array length is fixed at 5 and every index 0 to 4 is filled below, so adding a
			// field means raising this length as well.
			LuaField[] fields = new LuaField[5];
			fields[0] = new LuaField("equip_positions", get_equip_positions, set_equip_positions);
			fields[1] = new LuaField("equips_itemId", get_equips_itemId, set_equips_itemId);
			fields[2] = new LuaField("equips_itemNum", get_equips_itemNum, set_equips_itemNum);
			fields[3] = new LuaField("equips_newGet", get_equips_newGet, set_equips_newGet);
			fields[4] = new LuaField("equips_extra", get_equips_extra, set_equips_extra);
			// The last argument is typeof(object) here, whereas LuaBattleHpChangedEventWrap passes
			// its event base type in the same position.
			LuaManager.RegisterLib(L, "Client.BattleFSM.LuaBagItem", typeof(Client.BattleFSM.LuaBagItem), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments creates an instance. Any other count reports an error
			// with the count appended to the message.
			if (count == 0)
			{
				Client.BattleFSM.LuaBagItem obj = new Client.BattleFSM.LuaBagItem();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaBagItem.New" + count);
				return 0;
			}
		}

		/// <summary>
		/// Pushes the System.Type of LuaBagItem rather than an instance, and reads nothing from the
		/// stack, so any arguments passed are ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.BattleFSM.LuaBagItem));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Equip(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Two stack values are required: the bag item at slot 1 and a Client.PlayerInfo at
			// slot 2. Either cast throws InvalidCastException if Lua passes some other non-null
			// object.
			if (count == 2)
			{
				Client.BattleFSM.LuaBagItem obj = (Client.BattleFSM.LuaBagItem)LuaManager.GetNetObject(L, 1);
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
				obj.Equip(arg0);	
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaBagItem.Equip" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_equip_positions(System.IntPtr L)
		{
			// Every getter in this class has the same shape: fetch slot 1, report a Lua error if
			// it is nil, cast to LuaBagItem, push the field and return 1 for the single result.
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equip_positions on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			LuaManager.Push(L, self.equip_positions);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_equip_positions(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equip_positions on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			// Slot 1 holds the target object and slot 3 the assigned value; slot 2 is not read.
			// Assignment replaces the whole list reference rather than merging entries into it.
			self.equip_positions = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_equips_itemId(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_itemId on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			LuaManager.Push(L, self.equips_itemId);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_equips_itemId(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_itemId on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			// Same slot-3 rule as the other setters: the converted list replaces equips_itemId
			// outright.
			self.equips_itemId = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_equips_itemNum(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_itemNum on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			LuaManager.Push(L, self.equips_itemNum);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_equips_itemNum(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_itemNum on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			self.equips_itemNum = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_equips_newGet(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_newGet on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			LuaManager.Push(L, self.equips_newGet);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_equips_newGet(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_newGet on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			// equips_newGet is also set from a list of Int32, read from slot 3 like the other four
			// fields.
			self.equips_newGet = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_equips_extra(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_extra on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			LuaManager.Push(L, self.equips_extra);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_equips_extra(System.IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index equips_extra on a nil value");
			}

			Client.BattleFSM.LuaBagItem self = (Client.BattleFSM.LuaBagItem)obj;
			// Returns 0 because an assignment produces no values for Lua.
			self.equips_extra = LuaManager.GetList_Int32(L, 3);
			return 0;
		}
	}
}
