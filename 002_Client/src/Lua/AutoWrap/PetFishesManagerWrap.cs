/*
 * Exposes Client.PetFishesManager to Lua under the same name. Register builds a table of method
 * callbacks and a table of read-only field getters, then passes both to LuaManager.RegisterLib
 * along with the managed type and System.Object as the base type. Each callback checks the
 * argument count with lua_gettop, reads its arguments from the Lua stack, calls the matching
 * managed member and pushes any result back. Instance methods expect the manager object in stack
 * slot 1, as a Lua colon call supplies it, so their expected counts include that object. Instance
 * is read from the static property, while the three collection getters read their object from slot
 * 1.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class PetFishesManagerWrap
	{
		public PetFishesManagerWrap() { }
		public static void Register( System.IntPtr L)
		{
			// Each entry pairs the name Lua calls with a callback below. New constructs an
			// instance and GetClassType returns the managed Type, while the rest forward to
			// same-named methods on the object.
			var arrayLuaMethod = new Lua.LuaMethod[] {
				new Lua.LuaMethod("New",New),
				new Lua.LuaMethod("GetClassType",GetClassType),
				new Lua.LuaMethod("AddPetUpgradeGradationTemplate",AddPetUpgradeGradationTemplate),
				new Lua.LuaMethod("AddTableFishes",AddTableFishes),
				new Lua.LuaMethod("Clear",Clear),
				new Lua.LuaMethod("GetBagFishCount",GetBagFishCount),
				new Lua.LuaMethod("GetFishFeedCount",GetFishFeedCount),
				new Lua.LuaMethod("IsItemFish",IsItemFish),
				new Lua.LuaMethod("RefreshBagFishes",RefreshBagFishes),
			};
			// Every field has a getter and a null setter, so Lua can read these four values but is
			// given no way to assign them here.
			var arrayLuaField = new Lua.LuaField[] {
				new Lua.LuaField("Instance",get_Instance,null),
				new Lua.LuaField("Shrimps",get_Shrimps,null),
				new Lua.LuaField("Squids",get_Squids,null),
				new Lua.LuaField("Fishes",get_Fishes,null),
			};
			LuaManager.RegisterLib(L, "Client.PetFishesManager", typeof(Client.PetFishesManager), arrayLuaMethod, arrayLuaField, typeof(System.Object));
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// lua_gettop gives the number of arguments on the stack. The constructor takes none,
			// so PetFishesManager.New() called with any argument raises an error instead of
			// constructing.
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				
				Client.PetFishesManager o = new Client.PetFishesManager();
				// Pushing one value and returning 1 tells Lua that the call has one result, the
				// new object.
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			// luaL_error raises a Lua error. The count is appended with no separator, so a call
			// with 2 arguments reports a message ending in New2.
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetFishesManager.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.PetFishesManager));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int AddPetUpgradeGradationTemplate(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				// Slot 1 holds the object the method is called on. With
				// obj:AddPetUpgradeGradationTemplate() the count is 1, even though the managed
				// method takes no parameters.
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.AddPetUpgradeGradationTemplate();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.AddPetUpgradeGradationTemplate" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int AddTableFishes(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 2)
			{
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				// Slot 2 is cast to Metadata.PropsItemTemplate. A non-null value of another type
				// makes the cast throw InvalidCastException instead of reporting a Lua argument
				// error.
				Metadata.PropsItemTemplate arg0 = (Metadata.PropsItemTemplate)Lua.LuaManager.GetNetObject(L, 2);
				obj.AddTableFishes(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.AddTableFishes" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Clear(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.Clear" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetBagFishCount(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 2)
			{
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				// The Lua number in slot 2 is converted to int by a cast before the managed call.
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				obj.GetBagFishCount(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.GetBagFishCount" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetFishFeedCount(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 2)
			{
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = obj.GetFishFeedCount(arg0);
				// The int result is pushed as a Lua number, and returning 1 makes it the single
				// result of the Lua call.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.GetFishFeedCount" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsItemFish(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 2)
			{
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				// The stock item comes from slot 2. The bool result is pushed as a Lua boolean, so
				// Lua receives true or false rather than 1 or 0.
				Client.Stock.StockItem arg0 = (Client.Stock.StockItem)Lua.LuaManager.GetNetObject(L, 2);
				bool o = obj.IsItemFish(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.IsItemFish" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int RefreshBagFishes(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				Client.PetFishesManager obj = (Client.PetFishesManager)Lua.LuaManager.GetNetObject(L, 1);
				obj.RefreshBagFishes();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetFishesManager.RefreshBagFishes" + count);
			return 0;
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Instance(System.IntPtr L)
		{
			// Instance comes from the static property, so this getter does not read the stack and
			// pushes the same object however it is reached.
			Lua.LuaManager.Push(L, Client.PetFishesManager.Instance);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Shrimps(System.IntPtr L)
		{
			// GetLuaObject fetches the indexed object from slot 1. A nil there raises a Lua error
			// that names the field, so the cast below only runs on a non-null object.
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Shrimps on a nil value" );
			}
			
			Client.PetFishesManager obj = (Client.PetFishesManager)o;
			Lua.LuaManager.Push(L, obj.Shrimps);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Squids(System.IntPtr L)
		{
			// Same nil check and cast as the Shrimps getter, here for the Squids member.
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Squids on a nil value" );
			}
			
			Client.PetFishesManager obj = (Client.PetFishesManager)o;
			Lua.LuaManager.Push(L, obj.Squids);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Fishes(System.IntPtr L)
		{
			// Same nil check and cast as the Shrimps getter, here for the Fishes member.
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Fishes on a nil value" );
			}
			
			Client.PetFishesManager obj = (Client.PetFishesManager)o;
			Lua.LuaManager.Push(L, obj.Fishes);
			return 1;
		}
		
		
	}
}
