/*
 * Exposes LocalAward to Lua. Register lists New and GetClassType plus five read-write fields, and
 * LuaManager.RegisterLib publishes them under "Client.UI.Window.LocalAward". A Lua script can
 * create an award with New, then fill gold, diamond, petPiece, itemIds and itemNums through the
 * field callbacks. These callbacks read the award from slot 1 and, when setting, the value from
 * slot 3. The three counts are converted to Int64, and the two item fields are converted to
 * integer lists.
 */
using System;
using Lua;
using LuaInterface;
using Client.UI.Window;

namespace Lua.AutoWrap
{
    public class LocalAwardWrap
    {
        public LocalAwardWrap()
        {
        }

        public static void Register(IntPtr L)
        { 
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};

            // Every field has both a getter and a setter, so Lua can read and overwrite each one.
            LuaField[] fields = new LuaField[]{
				new LuaField("gold", get_gold, set_gold),
				new LuaField("diamond", get_diamond, set_diamond),
				new LuaField("petPiece", get_petPiece, set_petPiece),
				new LuaField("itemIds", get_itemIds, set_itemIds),
				new LuaField("itemNums", get_itemNums, set_itemNums),
			};

            LuaManager.RegisterLib(L, "Client.UI.Window.LocalAward", typeof(Client.UI.Window.LocalAward), methods, fields, typeof(object));
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
			// Only a call with no arguments builds an award; the new object is pushed as the
			// single result.
			if (count == 0)
			{
				Client.UI.Window.LocalAward obj = new Client.UI.Window.LocalAward();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.LocalAward.New" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type itself rather than an instance, for Lua code that needs the
			// C# type.
			LuaManager.Push(L, typeof(Client.UI.Window.LocalAward));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_gold(IntPtr L)
        {
			// Every accessor in this class performs the same slot-1 check. A nil receiver is
			// reported with the field's name, for example "attempt to index gold on a nil value".
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index gold on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
			LuaManager.Push(L, obj.gold);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_gold(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index gold on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
            // The Lua number in slot 3 is cast to Int64. For award.gold = 500, the award is in
            // slot 1 and 500 is in slot 3.
            obj.gold = (System.Int64)LuaManager.GetNumber(L, 3);
            return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_diamond(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index diamond on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
			LuaManager.Push(L, obj.diamond);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_diamond(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index diamond on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
            obj.diamond = (System.Int64)LuaManager.GetNumber(L, 3);
            return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_petPiece(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index petPiece on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
			LuaManager.Push(L, obj.petPiece);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_petPiece(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index petPiece on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
            // petPiece is stored as Int64, like gold and diamond, so the same conversion applies
            // to all three counts.
            obj.petPiece = (System.Int64)LuaManager.GetNumber(L, 3);
            return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_itemIds(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index itemIds on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
			LuaManager.Push(L, obj.itemIds);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_itemIds(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index itemIds on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
            // GetList_Int32 turns the value in slot 3 into an integer list that replaces
            // obj.itemIds as a whole. Nothing here appends to or merges with the previous list.
            obj.itemIds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_itemNums(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index itemNums on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
			// The two item lists are read and set independently. Neither callback compares
			// itemNums with itemIds, so any pairing between them is left to the Lua caller.
			LuaManager.Push(L, obj.itemNums);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_itemNums(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index itemNums on a nil value");
            }
            Client.UI.Window.LocalAward obj = (Client.UI.Window.LocalAward)arg0;
            obj.itemNums = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

    }
}
