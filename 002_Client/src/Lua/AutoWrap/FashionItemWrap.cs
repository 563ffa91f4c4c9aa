/*
 * Exposes Client.Stock.FashionItem to Lua, passing Client.Stock.EquipItem's type as the last
 * argument to RegisterLib where other wrappers pass object. Lua can build an empty item with New,
 * call GetTemplate and GetTypeName on an existing item, and read or write Visible and FashionID
 * through getter and setter pairs. The methods read the item from slot 1 with GetNetObject. The
 * field accessors use GetLuaObject instead and raise a Lua error when it returns nil.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FashionItemWrap
	{
		public FashionItemWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetTemplate", GetTemplate),
				new LuaMethod("GetTypeName", GetTypeName)};
			LuaField[] fields = new LuaField[]{
				new LuaField("Visible", get_Visible, set_Visible),
				new LuaField("FashionID", get_FashionID, set_FashionID)};
			LuaManager.RegisterLib(L, "Client.Stock.FashionItem", typeof(Client.Stock.FashionItem), methods, fields, typeof(Client.Stock.EquipItem));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// Only a zero-argument call builds an item. New(x) with one argument raises an error
			// that reports argc:1.
			int count = LuaDLL.lua_gettop(L);
			if (count== 0)
			{
				Client.Stock.FashionItem obj = new Client.Stock.FashionItem();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.FashionItem.New, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L,typeof(Client.Stock.FashionItem));
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetTemplate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// A count of 1 means only the item itself was passed, as with item:GetTemplate(). The
			// FashionItemTemplate result is pushed as one value.
			if (count == 1)
			{
				Client.Stock.FashionItem obj = (Client.Stock.FashionItem)LuaManager.GetNetObject(L, 1);
				Metadata.FashionItemTemplate o = obj.GetTemplate();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.FashionItem.GetTemplate, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetTypeName(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Stock.FashionItem obj = (Client.Stock.FashionItem)LuaManager.GetNetObject(L, 1);
				string o = obj.GetTypeName();
				// Like GetTemplate, this requires the item as the only argument. The string result
				// goes onto the stack through lua_pushstring rather than LuaManager.Push.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.FashionItem.GetTypeName, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_Visible(IntPtr L)
		{
			// Slot 1 must resolve to the item, and nil raises a Lua error that names the field.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
			}

			Client.Stock.FashionItem self = (Client.Stock.FashionItem)o;
			LuaManager.Push(L, self.Visible);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_Visible(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
			}

			Client.Stock.FashionItem self = (Client.Stock.FashionItem)o;
			// Setters take the new value from slot 3 and leave slot 2 unread. GetBoolean converts
			// the value for Visible, while the FashionID setter below casts it to Int32.
			self.Visible = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_FashionID(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FashionID on a nil value");
			}

			Client.Stock.FashionItem self = (Client.Stock.FashionItem)o;
			LuaManager.Push(L, self.FashionID);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_FashionID(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FashionID on a nil value");
			}

			Client.Stock.FashionItem self = (Client.Stock.FashionItem)o;
			self.FashionID = (Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
