/*
 * Exposes Client.PetLuaBean_SyncPetInfo to Lua through a set of static callbacks. Register builds
 * a constructor entry, a type query and sixteen field entries, each pairing a getter with a
 * setter. It then hands them to LuaManager.RegisterLib under the class name, with
 * Client.PetLuaBeanBase as the parent type. Every callback receives the Lua state pointer, reads
 * its arguments from the Lua stack, and returns how many values it pushed back. Getters and
 * setters take the bean from stack slot 1, and setters take the new value from slot 3.
 */
namespace Lua.AutoWrap
{
	
	/// <summary>
	/// Holds no fields or state. The callbacks are private and static, so Lua reaches them only
	/// through the delegates that Register passes to RegisterLib.
	/// </summary>
	public class PetLuaBean_SyncPetInfoWrap
	{
		/// <summary>
		/// Does nothing. Registration and every callback are static, so no instance is needed to
		/// use this class.
		/// </summary>
		public PetLuaBean_SyncPetInfoWrap()
		{
			
		}
		
		/// <summary>
		/// Call this once per Lua state before Lua code uses the bean type. It builds the method
		/// and field tables and passes both to RegisterLib in a single call.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			// Two entries, each pairing a name fetched by its numeric key with a delegate. New
			// builds a bean from a network object, and GetClassType returns the bean's
			// System.Type.
			Lua.LuaMethod[] methods = new Lua.LuaMethod[]{new Lua.LuaMethod(ObfuscatedStrings.Get(157220), new LuaInterface.LuaCSFunction(New)), new Lua.LuaMethod(ObfuscatedStrings.Get(157230), new LuaInterface.LuaCSFunction(GetClassType))};
			
			// Sixteen entries, each binding one bean member to a getter and setter pair defined
			// below. A member added to the bean stays invisible to Lua until it gets its own pair
			// of methods and an entry here.
			Lua.LuaField[] flds = new Lua.LuaField[]{new Lua.LuaField(ObfuscatedStrings.Get(578158), new LuaInterface.LuaCSFunction(get_ret), new LuaInterface.LuaCSFunction(set_ret)), new Lua.LuaField(ObfuscatedStrings.Get(499456), new LuaInterface.LuaCSFunction(get_masterPetId), new LuaInterface.LuaCSFunction(set_masterPetId)), new Lua.LuaField(ObfuscatedStrings.Get(499482), new LuaInterface.LuaCSFunction(get_slavePetId), new LuaInterface.LuaCSFunction(set_slavePetId)), new Lua.LuaField(ObfuscatedStrings.Get(579886), new LuaInterface.LuaCSFunction(get_petIds), new LuaInterface.LuaCSFunction(set_petIds)), new Lua.LuaField(ObfuscatedStrings.Get(499526), new LuaInterface.LuaCSFunction(get_petInfos), new LuaInterface.LuaCSFunction(set_petInfos)), new Lua.LuaField(ObfuscatedStrings.Get(584462), new LuaInterface.LuaCSFunction(get_petPieceIds), new LuaInterface.LuaCSFunction(set_petPieceIds)), new Lua.LuaField(ObfuscatedStrings.Get(584488), new LuaInterface.LuaCSFunction(get_petPieces), new LuaInterface.LuaCSFunction(set_petPieces)), new Lua.LuaField(ObfuscatedStrings.Get(584510), new LuaInterface.LuaCSFunction(get_petEquipPos), new LuaInterface.LuaCSFunction(set_petEquipPos)), new Lua.LuaField(ObfuscatedStrings.Get(584536), new LuaInterface.LuaCSFunction(get_petEquipItem), new LuaInterface.LuaCSFunction(set_petEquipItem)), new Lua.LuaField(ObfuscatedStrings.Get(499652), new LuaInterface.LuaCSFunction(get_fishId), new LuaInterface.LuaCSFunction(set_fishId)), new Lua.LuaField(ObfuscatedStrings.Get(584564), new LuaInterface.LuaCSFunction(get_restTimes), new LuaInterface.LuaCSFunction(set_restTimes)), new Lua.LuaField(ObfuscatedStrings.Get(584586), new LuaInterface.LuaCSFunction(get_petSpells), new LuaInterface.LuaCSFunction(set_petSpells)), new Lua.LuaField(ObfuscatedStrings.Get(584608), new LuaInterface.LuaCSFunction(get_petGroups), new LuaInterface.LuaCSFunction(set_petGroups)), new Lua.LuaField(ObfuscatedStrings.Get(584630), new LuaInterface.LuaCSFunction(get_petGroupSpells), new LuaInterface.LuaCSFunction(set_petGroupSpells)), new Lua.LuaField(ObfuscatedStrings.Get(584662), new LuaInterface.LuaCSFunction(get_petGroupEquips), new LuaInterface.LuaCSFunction(set_petGroupEquips)), new Lua.LuaField(ObfuscatedStrings.Get(578248), new LuaInterface.LuaCSFunction(get_petVersion), new LuaInterface.LuaCSFunction(set_petVersion))};
			
			// The string is the name Lua code sees. The two typeof arguments give the wrapped
			// class and its parent, and the parent comes last, after the tables.
			Lua.LuaManager.RegisterLib(L, "Client.PetLuaBean_SyncPetInfo", typeof(Client.PetLuaBean_SyncPetInfo), methods, flds, typeof(Client.PetLuaBeanBase));
		}
		
		/// <summary>
		/// This attribute lets native Lua code call the static method through a delegate on
		/// ahead-of-time compiled platforms. Every callback in this class carries it for the same
		/// reason.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// lua_gettop returns the number of values on the stack at entry, which here is the
			// number of arguments the caller passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 1){
				// The single argument must be a LanraRel.Bean.SyncPetInfo; anything else makes the
				// cast throw. The bean is built from that network object by its constructor.
				LanraRel.Bean.SyncPetInfo arg0 = (LanraRel.Bean.SyncPetInfo)Lua.LuaManager.GetNetObject(L, 1);
				// The network object is handed straight to the bean's constructor, and the new
				// bean is pushed as the single return value.
				Client.PetLuaBean_SyncPetInfo obj = new Client.PetLuaBean_SyncPetInfo(arg0);
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			
			// Any count other than one, including zero or two, raises a Lua error. String
			// concatenation puts the count at the end of the message, so a call with 2 arguments
			// ends the text with "2".
			LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(584694)+count);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			// Pushes the System.Type object itself rather than an instance, so Lua receives
			// exactly one value.
			Lua.LuaManager.Push(L, typeof(Client.PetLuaBean_SyncPetInfo));
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ret(System.IntPtr L)
		{
			// Slot 1 holds the bean whose field is read. A nil or unresolvable value there yields
			// null.
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			// A null object raises a Lua error here instead of reaching the field access below.
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(578412));
			}
			
			// The cast assumes slot 1 holds this bean type. Any other object type makes it throw
			// InvalidCastException.
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Pushes one value, which matches the return count of 1 that tells Lua how many
			// results to take.
			Lua.LuaManager.Push(L, self.ret);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_ret(System.IntPtr L)
		{
			// Setters use the stack layout of an assignment: the bean sits in slot 1, the new
			// value in slot 3, and slot 2 is never read.
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				// Each getter and setter passes its own message key, so a failure here uses
				// different text from the matching getter.
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(578482));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// If GetNumber yields a fractional value, the int cast drops the fraction toward zero,
			// so 2.7 becomes 2 and -2.7 becomes -2.
			self.ret = (int)Lua.LuaManager.GetNumber(L, 3);
			// Returns 0 because a setter pushes nothing back to Lua.
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_masterPetId(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(499792));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Same pattern as get_ret: fetch the bean from slot 1, fail on null, then push the int
			// field.
			Lua.LuaManager.Push(L, self.masterPetId);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_masterPetId(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(499878));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Same slot layout and int conversion as set_ret.
			self.masterPetId = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_slavePetId(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(499964));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			Lua.LuaManager.Push(L, self.slavePetId);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_slavePetId(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(500048));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Same slot layout and int conversion as set_ret. Nothing here relates slavePetId to
			// masterPetId.
			self.slavePetId = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petIds(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(580038));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// The int list goes through the non-generic Push overload. The bean-object lists
			// further down use Push<T> instead.
			Lua.LuaManager.Push(L, self.petIds);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petIds(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(580114));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Slot 3 is converted by GetList_Int32 rather than by a cast, so the rules for
			// accepted values come from that helper and not from this method.
			self.petIds = Lua.LuaManager.GetList_Int32(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petInfos(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(500292));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// The generic Push<PetInfo> overload is used for a list of bean objects, unlike the
			// int lists that use the plain overload.
			Lua.LuaManager.Push<LanraRel.Bean.PetInfo>(L, self.petInfos);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petInfos(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(500372));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// The value in slot 3 must already be a .NET List<LanraRel.Bean.PetInfo>; any other object
			// type makes the cast throw. A null value passes the cast and leaves the field null.
			// The list reference is stored as given, so later changes to it through Lua show up in
			// this field.
			self.petInfos =  (System.Collections.Generic.List<LanraRel.Bean.PetInfo>)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petPieceIds(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(584824));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Read exactly like get_petIds; only the field differs.
			Lua.LuaManager.Push(L, self.petPieceIds);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petPieceIds(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(584910));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Converted through GetList_Int32, like petIds. Whatever that helper returns replaces
			// the field outright.
			self.petPieceIds = Lua.LuaManager.GetList_Int32(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petPieces(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(584996));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Another int list, pushed with the non-generic overload.
			Lua.LuaManager.Push(L, self.petPieces);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petPieces(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585078));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Same conversion as set_petPieceIds. The two lists are written independently, so
			// nothing keeps their lengths in step.
			self.petPieces = Lua.LuaManager.GetList_Int32(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petEquipPos(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585160));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Another int list read the same way as the others.
			Lua.LuaManager.Push(L, self.petEquipPos);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petEquipPos(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585246));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Replaces the whole petEquipPos list. This setter does not touch petEquipItem.
			self.petEquipPos = Lua.LuaManager.GetList_Int32(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petEquipItem(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585332));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// This list holds BagItem objects, not PetInfo, so the generic push is instantiated
			// with BagItem.
			Lua.LuaManager.Push<LanraRel.Bean.BagItem>(L, self.petEquipItem);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petEquipItem(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585420));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// This has the same rule as petInfos: the value must be a List<LanraRel.Bean.BagItem>, or
			// null, which clears the field.
			self.petEquipItem =  (System.Collections.Generic.List<LanraRel.Bean.BagItem>)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_fishId(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(501024));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Int field read like ret and the pet ids.
			Lua.LuaManager.Push(L, self.fishId);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_fishId(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(501100));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Uses the same int conversion as the other scalar setters. Any value check or
			// conversion of slot 3 is left to GetNumber.
			self.fishId = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_restTimes(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585508));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Int field read like the other scalar getters.
			Lua.LuaManager.Push(L, self.restTimes);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_restTimes(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585590));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Truncates to int like set_ret. No range or sign check is applied here before
			// storing.
			self.restTimes = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petSpells(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585672));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Int list pushed with the non-generic overload.
			Lua.LuaManager.Push(L, self.petSpells);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petSpells(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585754));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Converted by GetList_Int32 and stored as the new petSpells list.
			self.petSpells = Lua.LuaManager.GetList_Int32(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petGroups(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585836));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// List of PetGroup objects, pushed with the generic overload typed to PetGroup.
			Lua.LuaManager.Push<LanraRel.Bean.PetGroup>(L, self.petGroups);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petGroups(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(585918));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// The value must be a List<LanraRel.Bean.PetGroup>, or null, which clears the field.
			self.petGroups =  (System.Collections.Generic.List<LanraRel.Bean.PetGroup>)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petGroupSpells(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(586000));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// List of PetGroupSpell objects, pushed through Push<PetGroupSpell>.
			Lua.LuaManager.Push<LanraRel.Bean.PetGroupSpell>(L, self.petGroupSpells);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petGroupSpells(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(586092));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// The value must be a List<LanraRel.Bean.PetGroupSpell>, or null, which clears the field.
			self.petGroupSpells =  (System.Collections.Generic.List<LanraRel.Bean.PetGroupSpell>)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petGroupEquips(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(586184));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// List of PetGroupEquip objects, pushed through Push<PetGroupEquip>.
			Lua.LuaManager.Push<LanraRel.Bean.PetGroupEquip>(L, self.petGroupEquips);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petGroupEquips(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(586276));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// The value must be a List<LanraRel.Bean.PetGroupEquip>, or null, which clears the field.
			self.petGroupEquips =  (System.Collections.Generic.List<LanraRel.Bean.PetGroupEquip>)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_petVersion(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(579192));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Last int getter. It follows the same slot-1 lookup and null check as every other
			// getter.
			Lua.LuaManager.Push(L, self.petVersion);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_petVersion(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.Get(579276));
			}
			
			Client.PetLuaBean_SyncPetInfo self = (Client.PetLuaBean_SyncPetInfo)obj;
			// Written like the other int fields. Nothing here compares the new value with the old
			// one before overwriting it.
			self.petVersion = (int)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
