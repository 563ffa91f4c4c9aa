/*
 * Exposes Client.Stock.MapItem to Lua. Register builds a table of method callbacks and a table of
 * field callbacks, then hands both to LuaManager.RegisterLib under the name
 * "Client.Stock.MapItem", with StockItem given as the base type. Each callback reads its arguments
 * from the Lua stack of state L, calls the matching C# member, and returns how many values it
 * pushed back. For instance methods, slot 1 holds the MapItem itself. When the argument count
 * matches no branch, a Lua error is raised, and the count is appended to its message. Register
 * must run on a state before Lua code can reach any of these callbacks.
 */
namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using Client.Stock;
	
	public class MapItemWrap
    {
    	public MapItemWrap()
		{ 
		}
		
		public static void Register(IntPtr L)
		{
			// Each entry pairs the name Lua will call with the static callback behind it.
			// GetClassType is listed here alongside the instance methods.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
				new LuaMethod("GetAffixes", new LuaCSFunction(GetAffixes)),
				new LuaMethod("GetCreateTime", new LuaCSFunction(GetCreateTime)),
				new LuaMethod("GetDifficulty", new LuaCSFunction(GetDifficulty)),
				new LuaMethod("GetItemID", new LuaCSFunction(GetItemID)),
				new LuaMethod("GetLuckLevel", new LuaCSFunction(GetLuckLevel)),
				new LuaMethod("GetMapID", new LuaCSFunction(GetMapID)),
				new LuaMethod("GetMapLevel", new LuaCSFunction(GetMapLevel)),
				new LuaMethod("GetTemplate", new LuaCSFunction(GetTemplate)),
				new LuaMethod("GetTypeName", new LuaCSFunction(GetTypeName)),
				new LuaMethod("SetExtraData", new LuaCSFunction(SetExtraData)),
				new LuaMethod("SetExtraDataForLua", new LuaCSFunction(SetExtraDataForLua)),
			};
			
			// IsNewGet is given both a getter and a setter, so Lua can read and write it as a
			// property rather than call it.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("IsNewGet", new LuaCSFunction(get_IsNewGet), new LuaCSFunction(set_IsNewGet)),
			};
			
			// The same Lua state L passed to Register is the one the library is installed into.
			LuaManager.RegisterLib(L, "Client.Stock.MapItem", typeof(Client.Stock.MapItem), methods, fields, typeof(Client.Stock.StockItem));
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop gives the number of values Lua passed, and every callback below branches
			// on it.
			int count = LuaDLL.lua_gettop(L);
			
			// Only a bare call builds an object. New(5), for example, gives count 1 and falls
			// through to the error.
			if (count == 0)
			{	
				Client.Stock.MapItem obj = new Client.Stock.MapItem();			
				LuaManager.Push(L, obj);				
				return 1;
			}		
			
			// The count is concatenated with no separator, so a call with one argument reports
			// "...MapItem.New1". The return 0 only satisfies the C# signature, since luaL_error
			// raises the error inside Lua.
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{		
			// Takes no arguments and pushes the Type object itself, not an instance.
			LuaManager.Push(L, typeof(Client.Stock.MapItem));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetAffixes(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			// A count of 1 means only the instance was passed, as in a call such as
			// item:GetAffixes().
			if (count == 1)
			{
				// The explicit cast requires slot 1 to hold a MapItem.
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				int[] o = obj.GetAffixes();
				// The int array goes through LuaManager.Push as an object, unlike the scalar
				// getters below, which use lua_pushnumber.
				LuaManager.Push(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetAffixes" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetCreateTime(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				long o = obj.GetCreateTime();
				// The long is passed to lua_pushnumber, so Lua receives a plain number rather than
				// a wrapped object.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetCreateTime" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetDifficulty(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				int o = obj.GetDifficulty();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetDifficulty" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetItemID(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				int o = obj.GetItemID();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetItemID" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetLuckLevel(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				int o = obj.GetLuckLevel();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetLuckLevel" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetMapID(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				int o = obj.GetMapID();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetMapID" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetMapLevel(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				int o = obj.GetMapLevel();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetMapLevel" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetTemplate(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				Metadata.MapItemTemplate o = obj.GetTemplate();
				// The template is pushed as an object through LuaManager.Push, so Lua gets a
				// reference it can call further methods on.
				LuaManager.Push(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetTemplate" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetTypeName(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
    		
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				string o = obj.GetTypeName();
				// Strings use lua_pushstring, so Lua receives a native string.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.GetTypeName" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetExtraData(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
			
			// The argument count chooses the overload: one value calls the parameterless
			// SetExtraData, two passes the second value as LanraRel.Octets.
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				obj.SetExtraData();
				// Returns 0 because the call pushes nothing back to Lua.
				return 0;
			}
			else if (count == 2)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				// The second argument must be an object that casts to LanraRel.Octets.
				LanraRel.Octets arg0 = (LanraRel.Octets)LuaManager.GetNetObject(L, 2);
				obj.SetExtraData(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.SetExtraData" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetExtraDataForLua(IntPtr L)
		{
    		int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				// Calling this with only the instance passes null explicitly to the one-parameter
				// method. Unlike SetExtraData, there is no parameterless overload here.
				obj.SetExtraDataForLua(null);
				return 0;
			}
			else if (count == 2)
			{
				Client.Stock.MapItem obj = (Client.Stock.MapItem)LuaManager.GetNetObject(L, 1);
				// The second argument must be an object that casts to MapItemLuaBean.
				Client.Stock.MapItemLuaBean arg0 = (Client.Stock.MapItemLuaBean)LuaManager.GetNetObject(L, 2);
				obj.SetExtraDataForLua(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItem.SetExtraDataForLua" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_IsNewGet(IntPtr L)
		{
			// The property accessors use GetLuaObject where the methods use GetNetObject, and they
			// do not check the argument count.
			object o = LuaManager.GetLuaObject(L, 1);
			
			// A null object from slot 1 raises a Lua error rather than reaching the cast.
			if (o == null)
			{	
				LuaDLL.luaL_error(L, "invalid kind of Lua object to get property Client.Stock.MapItem.IsNewGet");	
			}
			
			Client.Stock.MapItem obj = (Client.Stock.MapItem)o;
			LuaManager.Push(L, obj.IsNewGet);	
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_IsNewGet(IntPtr L)
		{
    		object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{	
				LuaDLL.luaL_error(L, "invalid kind of Lua object to set property Client.Stock.MapItem.IsNewGet");	
			}
			
			Client.Stock.MapItem obj = (Client.Stock.MapItem)o;
			// The new value is read from slot 3 and slot 2 is skipped, so the caller must supply
			// the value as the third stack entry.
			obj.IsNewGet = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
