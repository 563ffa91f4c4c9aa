/*
 * Exposes the Client.PetPiecesManager class to Lua scripts by registering a table of native
 * callbacks under the name "Client.PetPiecesManager". Each callback follows the Lua C-function
 * convention: it reads its arguments from the Lua stack, calls the matching PetPiecesManager
 * member, pushes any result and returns how many values it pushed. Instance methods expect the
 * manager object at stack index 1, as a colon call supplies it, with the real arguments following
 * from index 2. Register must run against a Lua state before any script can reach these entries.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state; the constructor is empty and every bridge member is static, so all data
	/// lives in the wrapped PetPiecesManager objects.
	/// </summary>
	public class PetPiecesManagerWrap {
		public PetPiecesManagerWrap() {
		}
		
		/// <summary>
		/// Builds the name-to-callback tables that Lua sees and hands them to LuaManager; a member
		/// left out of these arrays cannot be reached from Lua.
		/// </summary>
		public static void Register(IntPtr L) {
			LuaMethod[] members = new LuaMethod[] {
			new Lua.LuaMethod("New", New),
			new Lua.LuaMethod("GetClassType", GetClassType),
			new Lua.LuaMethod("AddTablePieces", AddTablePieces),
			new Lua.LuaMethod("Clear", Clear),
			new Lua.LuaMethod("GetBagGeneralPiecesNum", GetBagGeneralPiecesNum),
			new Lua.LuaMethod("GetPetCardItem", GetPetCardItem),
			new Lua.LuaMethod("GetPetCardItemId", GetPetCardItemId),
			new Lua.LuaMethod("GetPetIdFromPetCard", GetPetIdFromPetCard),
			new Lua.LuaMethod("GetPetIdFromPetPiece", GetPetIdFromPetPiece),
			new Lua.LuaMethod("GetPetPieceItem", GetPetPieceItem),
			new Lua.LuaMethod("GetPetPieceItemId", GetPetPieceItemId),
			new Lua.LuaMethod("GetStorePiecesItem", GetStorePiecesItem),
			new Lua.LuaMethod("GetStorePiecesNum", GetStorePiecesNum),
			new Lua.LuaMethod("InitPiecesStore", InitPiecesStore),
			new Lua.LuaMethod("IsGeneralPiecesItem", IsGeneralPiecesItem),
			new Lua.LuaMethod("IsPetCardItem", IsPetCardItem),
			new Lua.LuaMethod("IsPetPiecesItem", IsPetPiecesItem),
			};
			
			// Both fields are registered with a null setter, so Lua can read Instance and
			// GeneralPiecesItemId but gets no callback for assigning them.
			LuaField[] fields = new LuaField[] {
			new Lua.LuaField("Instance", get_Instance, null),
			new Lua.LuaField("GeneralPiecesItemId", get_GeneralPiecesItemId, null),
			};
			
			// Registers the tables under the dotted name that scripts use, tied to the
			// PetPiecesManager type, with object given as the base type.
			Lua.LuaManager.RegisterLib(L, "Client.PetPiecesManager", typeof(Client.PetPiecesManager), members, fields, typeof(object));
		}

		/// <summary>
		/// The attribute marks the method as a callback that native Lua code can invoke, which
		/// ahead-of-time compiled Mono builds need for reverse P/Invoke.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// New accepts no arguments at all; any value on the stack counts as a wrong call.
			if (count == 0) {
				Client.PetPiecesManager obj = new Client.PetPiecesManager();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			else {
				// The count is appended with no separator, so a call with two arguments reports a
				// message ending in "New2".
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.New" + count);
				return 0;
			}
		}
		
		/// <summary>
		/// Pushes the Type object for PetPiecesManager whatever the stack holds, so it works with
		/// or without arguments.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L) {
			Lua.LuaManager.Push(L, typeof(Client.PetPiecesManager));
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int AddTablePieces(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Two stack slots means the manager at index 1 and one template argument at index 2.
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				// The value at index 2 must be a wrapped PropsItemTemplate; the cast fails for any
				// other object.
				Metadata.PropsItemTemplate arg0 = (Metadata.PropsItemTemplate)Lua.LuaManager.GetNetObject(L, 2);
				obj.AddTablePieces(arg0);
				// Returns zero because the method has no result to push.
				return 0;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.AddTablePieces" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Clear(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.Clear" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetBagGeneralPiecesNum(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				// The int result goes to Lua as a number through lua_pushnumber.
				int o = obj.GetBagGeneralPiecesNum();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetBagGeneralPiecesNum" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetCardItem(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				// The Lua number at index 2 is cast to int before being passed as the item id.
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				Client.PetPieces o = obj.GetPetCardItem(arg0);
				// Pushes the returned PetPieces object so scripts can read its fields through the
				// PetPieces wrapper.
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetPetCardItem" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetCardItemId(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = obj.GetPetCardItemId(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetPetCardItemId" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetIdFromPetCard(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = obj.GetPetIdFromPetCard(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetPetIdFromPetCard" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetIdFromPetPiece(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = obj.GetPetIdFromPetPiece(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetPetIdFromPetPiece" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetPieceItem(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				Client.PetPieces o = obj.GetPetPieceItem(arg0);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetPetPieceItem" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetPieceItemId(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = obj.GetPetPieceItemId(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetPetPieceItemId" + count);
				return 0;
			}
		}

		/// <summary>
		/// Two overloads share one Lua name and the argument count picks between them: two slots
		/// take an int and return a single item, three slots take a list and a Lua filter function.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetStorePiecesItem(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				Client.StorePiecesItem o = obj.GetStorePiecesItem(arg0);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				// The list passed from Lua must already be a wrapped List of StorePiecesItem, not
				// a plain Lua table.
				System.Collections.Generic.List<Client.StorePiecesItem> arg0 = (System.Collections.Generic.List<Client.StorePiecesItem>)Lua.LuaManager.GetNetObject(L, 2);
				LuaInterface.LuaFunction arg1 = Lua.LuaManager.GetFunction(L, 3);
				// A missing Lua function becomes a null predicate; otherwise each item is handed
				// to the Lua function and its result is read as a boolean, with false used as the
				// default.
				obj.GetStorePiecesItem(ref arg0, arg1 == null ? null : delegate(Client.StorePiecesItem p0) { return arg1.CallFunc(p0).GetBoolean(false);});
				// The list is pushed back after the call because it is passed by ref and the
				// callee may have replaced the reference.
				Lua.LuaManager.Push<Client.StorePiecesItem>(L, arg0);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetStorePiecesItem" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetStorePiecesNum(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int o = obj.GetStorePiecesNum();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.GetStorePiecesNum" + count);
				return 0;
			}
		}

		/// <summary>
		/// Takes only the manager and pushes nothing back.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int InitPiecesStore(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.InitPiecesStore();
				return 0;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.InitPiecesStore" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int IsGeneralPiecesItem(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				bool o = obj.IsGeneralPiecesItem(arg0);
				// Boolean answers go to Lua as real booleans through lua_pushboolean rather than
				// as numbers.
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.IsGeneralPiecesItem" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int IsPetCardItem(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				bool o = obj.IsPetCardItem(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.IsPetCardItem" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int IsPetPiecesItem(IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.PetPiecesManager obj = (Client.PetPiecesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				bool o = obj.IsPetPiecesItem(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else {
				LuaInterface.LuaDLL.luaL_error(L,	"invalid arguments to method: Client.PetPiecesManager.IsPetPiecesItem" + count);
				return 0;
			}
		}

		/// <summary>
		/// Reads the static Instance and ignores the stack, so it needs no object argument.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_Instance(IntPtr L) {
			Lua.LuaManager.Push(L, Client.PetPiecesManager.Instance);
			return 1;
		}

		/// <summary>
		/// Unlike Instance, this field is read from a manager object that must sit at stack index
		/// 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_GeneralPiecesItemId(IntPtr L) {
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			// A null object at index 1 is reported to Lua as an error before the cast.
			if (obj == null) {
				LuaInterface.LuaDLL.luaL_error(L, "Trying to index unexisting object");
			}
			
			Client.PetPiecesManager o = (Client.PetPiecesManager)obj;
			Lua.LuaManager.Push(L, o.GeneralPiecesItemId);
			return 1;
		}
	}
}
