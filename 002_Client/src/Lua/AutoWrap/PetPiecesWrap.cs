/*
 * Exposes the Client.PetPieces class to Lua under the name "Client.PetPieces", offering a
 * no-argument constructor, a type query and read/write access to its three int fields item_id,
 * pet_id and pieces_num. Every getter and setter finds the object at stack index 1 and reports a
 * Lua error when it is null.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class PetPiecesWrap {
		public PetPiecesWrap() {
		}
		
		public static void Register(IntPtr L) {
			LuaMethod[] members = new LuaMethod[] {
			new Lua.LuaMethod("New", New),
			new Lua.LuaMethod("GetClassType", GetClassType),
			};
			
			// Each field gets both a getter and a setter, so scripts can read and assign all three
			// values.
			LuaField[] fields = new LuaField[] {
			new Lua.LuaField("item_id", get_item_id, set_item_id),
			new Lua.LuaField("pet_id", get_pet_id, set_pet_id),
			new Lua.LuaField("pieces_num", get_pieces_num, set_pieces_num),
			};
			
			Lua.LuaManager.RegisterLib(L, "Client.PetPieces", typeof(Client.PetPieces), members, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 0) {
				Client.PetPieces obj = new Client.PetPieces();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPieces.New" + count);
				return 0;
			}
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L) {
			Lua.LuaManager.Push(L, typeof(Client.PetPieces));
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_item_id(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPieces o = (Client.PetPieces)obj;
			Lua.LuaManager.Push(L, o.item_id);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_item_id(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPieces o = (Client.PetPieces)obj;
			// The Lua number is cast to int before it is stored, and nothing is pushed back.
			o.item_id = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_pet_id(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPieces o = (Client.PetPieces)obj;
			Lua.LuaManager.Push(L, o.pet_id);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_pet_id(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPieces o = (Client.PetPieces)obj;
			// Same layout as set_item_id: the value comes from index 3.
			o.pet_id = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_pieces_num(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPieces o = (Client.PetPieces)obj;
			Lua.LuaManager.Push(L, o.pieces_num);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_pieces_num(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPieces o = (Client.PetPieces)obj;
			// Like the other two setters, this one reads index 3 and returns zero results.
			o.pieces_num = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
