/*
 * Exposes Client.GradeFishState to Lua: Register builds a table of callable methods and a table of
 * property accessors, then passes both to LuaManager.RegisterLib under the name
 * Client.GradeFishState. Each callback follows the Lua C function contract: it reads its arguments
 * from the Lua stack and returns how many results it pushed. Instance methods expect the object at
 * stack slot 1, so Lua calls them with colon syntax. Property getters read the object from slot 1,
 * and setters also take the new value from slot 3. A wrong argument count raises a Lua error whose
 * text is the method name followed directly by the count.
 */
namespace Lua.AutoWrap {

using System;
using Lua;
using LuaInterface;

	public class GradeFishStateWrap {
		public GradeFishStateWrap() {
		}

		/// <summary>
		/// Must run against a live Lua state before any script refers to Client.GradeFishState. The
		/// strings in the two tables are the exact identifiers scripts use, so renaming one here
		/// changes the Lua-side API.
		/// </summary>
		public static void Register(IntPtr L) 
		{
    		// Each entry pairs a Lua-visible name with a static callback below; __tostring uses
    		// the Lua metamethod name for string conversion.
    		LuaMethod[] methods = new LuaMethod[]
        	{
		        new LuaMethod("New", New),
		        new LuaMethod("GetClassType", GetClassType),
		        new LuaMethod("__tostring", __tostring),
		        new LuaMethod("DeepClone", DeepClone),
		        new LuaMethod("GetTemplate", GetTemplate),
		        new LuaMethod("Reset", Reset),
			};
			
			// Every field gets both a getter and a setter, so each listed property is readable and
			// writable from Lua.
			LuaField[] fields = new LuaField[]
			{
		        new LuaField("ItemId", get_ItemId, set_ItemId),
		        new LuaField("FeedLevel", get_FeedLevel, set_FeedLevel),
		        new LuaField("Feeded", get_Feeded, set_Feeded),
		        new LuaField("FeedCount", get_FeedCount, set_FeedCount),
		        new LuaField("StockItem", get_StockItem, set_StockItem),
		        new LuaField("ItemNum", get_ItemNum, set_ItemNum),
		        new LuaField("CanFeed", get_CanFeed, set_CanFeed),
			};

			// The last argument registers System.Object as the base type of the exposed class.
			LuaManager.RegisterLib(L, "Client.GradeFishState", typeof(Client.GradeFishState), methods, fields, typeof(System.Object));
		}
		

		/// <summary>
		/// The attribute marks the method as a LuaCSFunction callback that native Lua code can
		/// invoke; every callback in these wrappers carries it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L) 
		{
			// lua_gettop gives the number of arguments Lua passed. Only a call with none builds an
			// object: GradeFishState.New() pushes one new instance and returns 1, while New(5)
			// falls through to the error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) 
			{
				Client.GradeFishState obj = new Client.GradeFishState();
				LuaManager.Push(L, obj);
				return 1;
			}

			// luaL_error raises a Lua error and does not return normally, so the return 0 that
			// follows only completes the method; the same holds for every error path in these
			// wrappers.
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.GradeFishState.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L) 
		{
			// Takes no arguments and pushes the System.Type of GradeFishState as the single
			// result.
			LuaManager.Push(L, typeof(Client.GradeFishState));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Exactly one argument, the object itself, is accepted, and its ToString result is
			// pushed as a Lua string.
			if (count == 1)
			{
				Client.GradeFishState obj = (Client.GradeFishState)LuaManager.GetNetObject(L, 1);
				string ret = obj.ToString();
				LuaDLL.lua_pushstring(L, ret);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GradeFishState.__tostring" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int DeepClone(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Expects only the object at slot 1, as in obj:DeepClone(); the value that DeepClone
			// returns is pushed as the single result.
			if (count == 1)
			{
				Client.GradeFishState obj = (Client.GradeFishState)LuaManager.GetNetObject(L, 1);
				Client.GradeFishState ret = obj.DeepClone();
				LuaManager.Push(L, ret);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GradeFishState.DeepClone" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetTemplate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// The template returned by obj.GetTemplate is pushed through LuaManager.Push as one
			// result.
			if (count == 1)
			{
				Client.GradeFishState obj = (Client.GradeFishState)LuaManager.GetNetObject(L, 1);
				Metadata.ItemBaseTemplate ret = obj.GetTemplate();
				LuaManager.Push(L, ret);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GradeFishState.GetTemplate" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Reset(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Reset pushes nothing, so it reports 0 results on success as well as after the error
			// path.
			if (count == 1)
			{
				Client.GradeFishState obj = (Client.GradeFishState)LuaManager.GetNetObject(L, 1);
				obj.Reset();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GradeFishState.Reset" + count);
			return 0;
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ItemId(IntPtr L)
		{
			// GetLuaObject reads the target from slot 1, and a nil target raises a Lua error
			// before the cast below can run.
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
			
			// The cast assumes slot 1 holds a GradeFishState; a different wrapped type would throw
			// InvalidCastException.
			Client.GradeFishState o = (Client.GradeFishState)obj;
			LuaManager.Push(L,o.ItemId);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_ItemId(IntPtr L)
		{
			// Setters read the target from slot 1 and the assigned value from slot 3, so
			// obj.ItemId = 7 stores 7.
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			o.ItemId=(System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_FeedLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FeedLevel on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			LuaManager.Push(L,o.FeedLevel);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_FeedLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FeedLevel on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			o.FeedLevel=(System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Feeded(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Feeded on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			LuaManager.Push(L,o.Feeded);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_Feeded(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Feeded on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			// Boolean fields use GetBoolean instead of GetNumber, so the value at slot 3 is read
			// as a Lua boolean.
			o.Feeded=LuaManager.GetBoolean(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_FeedCount(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FeedCount on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			LuaManager.Push(L,o.FeedCount);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_FeedCount(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FeedCount on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			o.FeedCount=(System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_StockItem(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index StockItem on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			// StockItem is pushed as an object reference, not a number.
			LuaManager.Push(L,o.StockItem);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_StockItem(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index StockItem on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			// Unlike the numeric setters, this one fetches the value at slot 3 as a wrapped .NET
			// object and casts it to Client.Stock.StockItem.
			o.StockItem=(Client.Stock.StockItem)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ItemNum(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ItemNum on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			LuaManager.Push(L,o.ItemNum);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_ItemNum(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ItemNum on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			o.ItemNum=(System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_CanFeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CanFeed on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			LuaManager.Push(L,o.CanFeed);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_CanFeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CanFeed on a nil value");
			}
			
			Client.GradeFishState o = (Client.GradeFishState)obj;
			// CanFeed is set the same way as Feeded, from the boolean at slot 3.
			o.CanFeed=LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
