/*
 * Lets Lua create and read Metadata.EquipSlotConfig.Slot objects. Slot is a type nested inside
 * EquipSlotConfig and is registered under its full dotted name, with object as its base type.
 * Register pairs three method callbacks with three field getters. Each callback checks its stack
 * arguments, pushes one result and returns 1, or raises a Lua error with the argument count
 * appended when the count is wrong.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{

    public class SlotWrap
    {
        public SlotWrap()
		{
		}


        public static void Register(IntPtr L)
        {
			LuaMethod[] members = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
				
			};

            // Each getter is paired with a null setter, so Lua can read name, mask and icon_id
            // through this table but gets no setter for them.
            LuaField[] fields = new LuaField[]
            {
				new LuaField("name", get_name, null),
				new LuaField("mask", get_mask, null),
				new LuaField("icon_id", get_icon_id, null),
				
			};

			LuaManager.RegisterLib(L, "Metadata.EquipSlotConfig.Slot", typeof(Metadata.EquipSlotConfig.Slot), members, fields, typeof(object));
        }


		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments builds a new Slot. Slot.New(x) has a count of 1 and
            // fails with a message ending in "Slot.New1".
            if (count == 0)
            {	
            	Metadata.EquipSlotConfig.Slot obj = new Metadata.EquipSlotConfig.Slot();
            	LuaManager.Push(L, obj);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.EquipSlotConfig.Slot.New" + count);
			return 0;
        }
		
	
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof (Metadata.EquipSlotConfig.Slot));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __tostring (IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {   
            	// The instance being converted sits in slot 1, and its ToString result becomes the
            	// Lua string.
            	Metadata.EquipSlotConfig.Slot obj = (Metadata.EquipSlotConfig.Slot)LuaManager.GetNetObject(L, 1);
            	string str = obj.ToString();
				
				LuaDLL.lua_pushstring(L, str);
				return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.EquipSlotConfig.Slot.__tostring " + count);
			return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_name(IntPtr L)
        {
			// The instance is expected in slot 1. A null lookup is reported as indexing name on a
			// nil value, before the cast to Slot.
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}		
			
			Metadata.EquipSlotConfig.Slot self = (Metadata.EquipSlotConfig.Slot)obj;			
			LuaManager.Push(L, self.name);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_mask(IntPtr L)
        {
			// Same pattern as get_name, except that it reads mask.
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index mask on a nil value");
			}		
			
			Metadata.EquipSlotConfig.Slot self = (Metadata.EquipSlotConfig.Slot)obj;			
			LuaManager.Push(L, self.mask);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_icon_id(IntPtr L)
        {
			// Same pattern again, reading icon_id.
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index icon_id on a nil value");
			}		
			
			Metadata.EquipSlotConfig.Slot self = (Metadata.EquipSlotConfig.Slot)obj;			
			LuaManager.Push(L, self.icon_id);
			return 1;			
        }
		
    }
}
