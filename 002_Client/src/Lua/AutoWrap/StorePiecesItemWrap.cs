/*
 * Exposes Client.StorePiecesItem to Lua as a class with a zero-argument constructor, a type query
 * and eight read-write fields. Register pairs name strings with static callbacks in two arrays and
 * hands both to LuaManager.RegisterLib, after which Lua calls the callbacks directly. Each getter
 * takes the wrapped object from stack slot 1 and pushes one field. Each setter takes the object
 * from slot 1 and the new value from slot 3, then writes that value into the field. The class
 * keeps no state between calls.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class StorePiecesItemWrap
	{
        public StorePiecesItemWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        /// <summary>
        /// Must run on a Lua state before scripts use Client.StorePiecesItem. The private callbacks
        /// below are referenced only from the two arrays built here.
        /// </summary>
        public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[] {
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
			};
			// Each LuaField pairs one name with a getter and a setter. Every entry supplies both,
			// so all eight fields can be written from Lua.
			LuaField[] luaFields = new LuaField[] {
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738102), get_valid, set_valid),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(507990), get_id, set_id),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(592968), get_item_id, set_item_id),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738116), get_item_num, set_item_num),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738136), get_price, set_price),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(592986), get_pet_id, set_pet_id),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593002), get_pieces_num, set_pieces_num),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738150), get_template, set_template),
			};

			// The Lua-visible name is the literal "Client.StorePiecesItem", matching the .NET type
			// passed beside it.
			LuaManager.RegisterLib(L, "Client.StorePiecesItem", typeof(Client.StorePiecesItem), luaMethods, luaFields, typeof(System.Object));
		}

		/// <summary>
		/// Lua receives the returned integer as the number of results pushed. Only the
		/// empty-argument form is supported: with zero arguments a new object is pushed and 1 is
		/// returned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.StorePiecesItem obj = new Client.StorePiecesItem();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// Any nonzero argument count raises a Lua error whose message ends with that
				// count; for example, two arguments append "2".
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738170) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object itself, not an instance, so Lua can pass the type back
			// to .NET calls that expect one.
			LuaManager.Push(L, typeof(Client.StorePiecesItem));
			return 1;
		}

		/// <summary>
		/// A null object in slot 1 raises a Lua error. If slot 1 holds some other .NET type, the
		/// cast to StorePiecesItem throws InvalidCastException. Returning 1 tells Lua that exactly
		/// one value was pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_valid(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738286));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.valid);
			return 1;
		}

		/// <summary>
		/// Slot 2 is skipped and the new value is read from slot 3. The setter returns 0 because it
		/// pushes nothing back.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_valid(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738360));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			// GetBoolean converts the Lua value in slot 3 to a C# bool before it is stored.
			obj.valid = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(508150));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.id);
			return 1;
		}

		/// <summary>
		/// The Lua number is cast to int, so 12.9 is stored as 12 and -2.5 as -2. The setters for
		/// item_id, item_num, price, pet_id and pieces_num truncate in the same way.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(508218));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.id = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_item_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593130));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.item_id);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_item_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593208));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.item_id = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Follows the get_valid pattern, with its own error-message lookup for a null object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_item_num(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738434));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.item_num);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_item_num(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738514));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.item_num = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Pushes price as it is stored. A value written through set_price has already been
		/// truncated to an int.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_price(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738594));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.price);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_price(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738668));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.price = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_pet_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593286));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.pet_id);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_pet_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593362));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.pet_id = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Reads the object from slot 1, pushes pieces_num, and returns 1 for the single result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_pieces_num(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593438));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.pieces_num);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_pieces_num(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(593522));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.pieces_num = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		/// <summary>
		/// Unlike the numeric fields, template holds a Metadata.PropsItemTemplate object. Push
		/// sends that object to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_template(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738742));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			LuaManager.Push(L, obj.template);
			return 1;
		}

		/// <summary>
		/// GetNetObject reads slot 3 as a .NET object. The explicit cast throws
		/// InvalidCastException for any other type, but a null result passes through and is stored
		/// as null.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_template(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738822));
			}

			Client.StorePiecesItem obj = (Client.StorePiecesItem)o;
			obj.template = (global::Metadata.PropsItemTemplate)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		
	}
}
