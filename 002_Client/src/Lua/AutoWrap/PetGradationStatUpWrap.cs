/*
 * Exposes Metadata.PetGradationStatUp to Lua under the library name Client.PetGradationStatUp, so
 * Lua uses that name while the wrapped objects are of the Metadata type. Register hands
 * LuaManager.RegisterLib a constructor, a type accessor, a __tostring callback and two read-only
 * getters for enhance_states and basic_states.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class PetGradationStatUpWrap
	{
		public PetGradationStatUpWrap() { }
		public static void Register( System.IntPtr L)
		{
			var arrayLuaMethod = new Lua.LuaMethod[] {
				new Lua.LuaMethod("New",New),
				new Lua.LuaMethod("GetClassType",GetClassType),
				new Lua.LuaMethod("__tostring",__tostring),
			};
			var arrayLuaField = new Lua.LuaField[] {
				new Lua.LuaField("enhance_states",get_enhance_states,null),
				new Lua.LuaField("basic_states",get_basic_states,null),
			};
			// The Lua name and the managed type differ in namespace. Lua code must use
			// Client.PetGradationStatUp, while GetClassType returns the Metadata type.
			LuaManager.RegisterLib(L, "Client.PetGradationStatUp", typeof(Metadata.PetGradationStatUp), arrayLuaMethod, arrayLuaField, typeof(System.Object));
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				
				Metadata.PetGradationStatUp o = new Metadata.PetGradationStatUp();
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetGradationStatUp.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Metadata.PetGradationStatUp));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			// __tostring is the Lua metamethod that tostring() invokes with the object as its only
			// argument, so exactly one argument is expected.
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				Metadata.PetGradationStatUp obj = (Metadata.PetGradationStatUp)Lua.LuaManager.GetNetObject(L, 1);
				string o = obj.ToString();
				// The managed ToString result is pushed as a Lua string, and returning 1 makes it
				// the value tostring() yields.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetGradationStatUp.__tostring" + count);
			return 0;
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_enhance_states(System.IntPtr L)
		{
			// A nil object in slot 1 raises a Lua error naming the field, so the cast below only
			// runs on a non-null value.
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index enhance_states on a nil value" );
			}
			
			Metadata.PetGradationStatUp obj = (Metadata.PetGradationStatUp)o;
			// Push is given the type argument Metadata.StatUp, so the value is pushed as that
			// type.
			Lua.LuaManager.Push<Metadata.StatUp>(L, obj.enhance_states);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_basic_states(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index basic_states on a nil value" );
			}
			
			Metadata.PetGradationStatUp obj = (Metadata.PetGradationStatUp)o;
			// Same as enhance_states: the basic_states value is pushed with the type argument
			// Metadata.StatUp.
			Lua.LuaManager.Push<Metadata.StatUp>(L, obj.basic_states);
			return 1;
		}
		
		
	}
}
