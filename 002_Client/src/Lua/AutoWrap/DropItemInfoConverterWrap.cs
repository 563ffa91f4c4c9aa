/*
 * Exposes Client.DropItemInfoConverter to Lua. Register hands LuaManager.RegisterLib the callable
 * methods and the itemId/itemNum accessors under the name Client.DropItemInfoConverter, with
 * object as the base type. Each callback reads its arguments from the Lua stack through the IntPtr
 * state, pushes any result back, and returns how many values it pushed. A wrong argument count or
 * a nil receiver is reported through luaL_error.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;

	public class DropItemInfoConverterWrap
	{
		public DropItemInfoConverterWrap()
		{
		}
		
		/// <summary>
		/// The names in these arrays are the keys Lua code uses; each method name pairs with one
		/// callback, and each field pairs a getter with a setter.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Clone", Clone),
			};
			
			LuaField[] fields = new LuaField[]
			{
				new LuaField("itemId", get_itemId, set_itemId),
				new LuaField("itemNum", get_itemNum, set_itemNum),
			};

			LuaManager.RegisterLib(L, "Client.DropItemInfoConverter", typeof(Client.DropItemInfoConverter), methods, fields, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance. With two arguments, for example,
			// the count is appended straight to the message, giving "...New2".
			if (count == 0)
			{
				Client.DropItemInfoConverter obj = new Client.DropItemInfoConverter();
				LuaManager.Push(L, obj);				
				return 1;
			}
				
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.DropItemInfoConverter.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.DropItemInfoConverter));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Clone(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Clone takes only the receiver, so a colon-style call obj:Clone() gives a count of 1.
			if (count == 1)
			{
				Client.DropItemInfoConverter obj = (Client.DropItemInfoConverter)LuaManager.GetNetObject(L, 1);
                Client.DropItemInfoConverter o = obj.Clone();
				LuaManager.Push(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.DropItemInfoConverter.Clone" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_itemId(IntPtr L)
        {
            // Index 1 holds the receiver, and a nil receiver is reported through luaL_error before
            // the cast.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index itemId on a nil value");
            }
            Client.DropItemInfoConverter obj = (Client.DropItemInfoConverter)o;
            // Pushes exactly one value, which matches the return of 1.
            LuaManager.Push(L, obj.itemId);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_itemId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index itemId on a nil value");
            }
            Client.DropItemInfoConverter obj = (Client.DropItemInfoConverter)o;
            // The new value is read from index 3, after the receiver and the field key, and
            // converted to Int32.
            obj.itemId = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_itemNum(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index itemNum on a nil value");
            }
            Client.DropItemInfoConverter obj = (Client.DropItemInfoConverter)o;
            LuaManager.Push(L, obj.itemNum);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_itemNum(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index itemNum on a nil value");
            }
            Client.DropItemInfoConverter obj = (Client.DropItemInfoConverter)o;
            // Same pattern as set_itemId: the receiver is at index 1 and the value at index 3, and
            // nothing is pushed, so it returns 0.
            obj.itemNum = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }
	}
}
