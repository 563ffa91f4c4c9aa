/*
 * Exposes UISpriteDisplay to Lua scripts by registering a table of static callbacks under the
 * type's full name with LuaManager. Each callback reads the argument count with lua_gettop and
 * picks a branch by that count. It fetches the display from stack slot 1 and forwards to an
 * instance method of UISpriteDisplay or to a static helper on ExtendedUISpriteDisplay or
 * ExtendedIDisposable. Any result is pushed back, and the int returned tells Lua how many values
 * were pushed. A count that matches no branch raises a Lua error whose message ends with the count
 * received.
 */
using System;
using Lua;
using Unique;
using Unique.UIEngine;
using Client;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state; the public constructor does nothing, and all the work happens in the static
	/// Register and the callbacks it lists.
	/// </summary>
	public class UISpriteDisplayWrap
	{
		public UISpriteDisplayWrap()
		{
		}
		
		/// <summary>
		/// Builds the list of names scripts see; the string in each entry is the script-facing
		/// name, so changing a string renames the Lua API without touching the C# callback. The
		/// "Ex" helpers sit in the same table as instance methods, so scripts call both with the
		/// display as the first argument.
		/// </summary>
		public static void Register( System.IntPtr L )
		{   
			Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
				new Lua.LuaMethod(@"New", New),
				new Lua.LuaMethod(@"GetClassType", GetClassType),
				new Lua.LuaMethod(@"Clear", Clear),
				new Lua.LuaMethod(@"ClearEx", ClearEx),
				new Lua.LuaMethod(@"Dispose", Dispose),
				new Lua.LuaMethod(@"DisposeEx", DisposeEx),
				new Lua.LuaMethod(@"GetAtlasName", GetAtlasName),
				new Lua.LuaMethod(@"GetAtlasNameEx", GetAtlasNameEx),
				new Lua.LuaMethod(@"GetSprite", GetSprite),
				new Lua.LuaMethod(@"GetSpriteName", GetSpriteName),
				new Lua.LuaMethod(@"GetSpriteNameEx", GetSpriteNameEx),
				new Lua.LuaMethod(@"HasAtlas", HasAtlas),
				new Lua.LuaMethod(@"Load", Load),
				new Lua.LuaMethod(@"LoadEx", LoadEx),
				new Lua.LuaMethod(@"LoadExAndSnap", LoadExAndSnap),
				new Lua.LuaMethod(@"SetEnabledEx", SetEnabledEx),
				new Lua.LuaMethod(@"SetSpriteName", SetSpriteName),
			};
			
			// No fields or properties of UISpriteDisplay are exposed to scripts; only the methods
			// listed above are reachable.
			Lua.LuaField[] fields = new Lua.LuaField[] {
			};

			// Binds the table under "Unique.UIEngine.UISpriteDisplay" with System.Object given as
			// the base type.
			Lua.LuaManager.RegisterLib( L, "Unique.UIEngine.UISpriteDisplay", typeof( Unique.UIEngine.UISpriteDisplay ), methods, fields, typeof( System.Object ) );
		}
		
		/// <summary>
		/// Constructor entry point: expects exactly one argument, the UISprite to wrap, and pushes
		/// the new display as its single return value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int New( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				// The direct cast means an argument that is not a UISprite throws
				// InvalidCastException instead of reaching luaL_error.
				UISprite sprite = (UISprite)Lua.LuaManager.GetNetObject( L, 1 );
				UISpriteDisplay gen_ret = new Unique.UIEngine.UISpriteDisplay( sprite );
				Lua.LuaManager.Push( L, gen_ret );
                return 1;
            }
			
			// The count is appended with no separator, so a call with two arguments produces a
			// message ending in "New!2".
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to Unique.UIEngine.UISpriteDisplay.New!" + count );
			return 0;
		}
		
        [LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
        static int GetClassType( System.IntPtr L )
		{
			// Ignores any arguments and always pushes the Type object, so scripts can compare or
			// reflect on the bound type.
			Lua.LuaManager.Push( L, typeof( Unique.UIEngine.UISpriteDisplay ) );
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int Clear( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			// Only the receiver is accepted; Clear takes no further parameters, and nothing is
			// returned to Lua.
			if ( count == 1 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				cSelf.Clear(  );
				return 0;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.Clear" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int ClearEx( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				// Same calling shape as Clear, but routed through the static helper on
				// ExtendedUISpriteDisplay instead of the instance method.
				ExtendedUISpriteDisplay.ClearEx( arg0 );
				return 0;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Client.ExtendedUISpriteDisplay.ClearEx" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int Dispose( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				cSelf.Dispose(  );
				return 0;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.Dispose" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int DisposeEx( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				// Unlike the other callbacks, this one casts to IDisposable, not UISpriteDisplay,
				// so any disposable object pushed from C# is accepted here.
				System.IDisposable arg0 = (System.IDisposable)Lua.LuaManager.GetNetObject( L, 1 );
				ExtendedIDisposable.DisposeEx( arg0 );
				return 0;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.ExtendedIDisposable.DisposeEx" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int GetAtlasName( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string gen_ret = cSelf.GetAtlasName(  );
				// The C# string goes back as one Lua string value, which is why the callback
				// returns 1.
				LuaInterface.LuaDLL.lua_pushstring( L, gen_ret );
				return 1;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.GetAtlasName" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int GetAtlasNameEx( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				// The helper's return value is pushed with lua_pushstring, just like GetAtlasName.
				var gen_ret = ExtendedUISpriteDisplay.GetAtlasNameEx( arg0 );
				LuaInterface.LuaDLL.lua_pushstring( L, gen_ret );
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Client.ExtendedUISpriteDisplay.GetAtlasNameEx" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int GetSprite( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				UISprite gen_ret = cSelf.GetSprite(  );
				// An object result is pushed through LuaManager.Push, so scripts get the UISprite
				// back as a bound object they can call methods on.
				Lua.LuaManager.Push( L, gen_ret );
                return 1;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.GetSprite" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int GetSpriteName( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string gen_ret = cSelf.GetSpriteName(  );
				LuaInterface.LuaDLL.lua_pushstring( L, gen_ret );
				return 1;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.GetSpriteName" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int GetSpriteNameEx( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				var gen_ret = ExtendedUISpriteDisplay.GetSpriteNameEx( arg0 );
				LuaInterface.LuaDLL.lua_pushstring( L, gen_ret );
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Client.ExtendedUISpriteDisplay.GetSpriteNameEx" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int HasAtlas( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			if ( count == 1 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				bool gen_ret = cSelf.HasAtlas(  );
				// The bool is pushed as a Lua boolean rather than a number.
				LuaInterface.LuaDLL.lua_pushboolean( L, gen_ret );
				return 1;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.HasAtlas" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int Load( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			// Three arguments are the receiver and two strings, for example display:Load("a",
			// "b"); the callback parameter is passed as null.
			if ( count == 3 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg0 = Lua.LuaManager.GetString( L, 2 );
				string arg1 = Lua.LuaManager.GetString( L, 3 );
				// Load returns an IWebNode, which is pushed so the script can keep the node
				// handle.
				Unique.Web.IWebNode gen_ret = cSelf.Load( arg0, arg1, null );
				Lua.LuaManager.Push( L, gen_ret );
                return 1;
            }
			else if ( count == 4 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg0 = Lua.LuaManager.GetString( L, 2 );
				string arg1 = Lua.LuaManager.GetString( L, 3 );
				LuaInterface.LuaFunction arg2 = Lua.LuaManager.GetFunction( L, 4 );
				// When GetFunction yields null, this branch behaves like the three-argument form.
				// Otherwise the Lua function is wrapped in a delegate that calls it with the
				// display passed to the callback.
				Unique.Web.IWebNode gen_ret = cSelf.Load( arg0, arg1,arg2 == null ? null: delegate(Unique.UIEngine.UISpriteDisplay p0){arg2.CallAction(p0);} );
				Lua.LuaManager.Push( L, gen_ret );
                return 1;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.Load" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int LoadEx( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			// Same argument shapes as Load, but LoadEx returns nothing to Lua, so the script gets
			// no node handle.
			if ( count == 3 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg1 = Lua.LuaManager.GetString( L, 2 );
				string arg2 = Lua.LuaManager.GetString( L, 3 );
				ExtendedUISpriteDisplay.LoadEx( arg0, arg1, arg2, null );
				return 0;
			}
			else if ( count == 4 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg1 = Lua.LuaManager.GetString( L, 2 );
				string arg2 = Lua.LuaManager.GetString( L, 3 );
				LuaInterface.LuaFunction arg3 = Lua.LuaManager.GetFunction( L, 4 );
				// The anonymous delegate captures arg3, so the Lua function reference stays
				// reachable for as long as the helper holds the delegate.
				ExtendedUISpriteDisplay.LoadEx( arg0, arg1, arg2,arg3 == null ? null: delegate(Unique.UIEngine.UISpriteDisplay p0){arg3.CallAction(p0);} );
				return 0;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Client.ExtendedUISpriteDisplay.LoadEx" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int LoadExAndSnap( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			// Mirrors LoadEx exactly in argument handling; only the helper invoked differs.
			if ( count == 3 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg1 = Lua.LuaManager.GetString( L, 2 );
				string arg2 = Lua.LuaManager.GetString( L, 3 );
				ExtendedUISpriteDisplay.LoadExAndSnap( arg0, arg1, arg2, null );
				return 0;
			}
			else if ( count == 4 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg1 = Lua.LuaManager.GetString( L, 2 );
				string arg2 = Lua.LuaManager.GetString( L, 3 );
				LuaInterface.LuaFunction arg3 = Lua.LuaManager.GetFunction( L, 4 );
				// As in LoadEx, a null function from slot 4 becomes a null callback rather than an
				// empty delegate.
				ExtendedUISpriteDisplay.LoadExAndSnap( arg0, arg1, arg2,arg3 == null ? null: delegate(Unique.UIEngine.UISpriteDisplay p0){arg3.CallAction(p0);} );
				return 0;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Client.ExtendedUISpriteDisplay.LoadExAndSnap" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int SetEnabledEx( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			// Exactly two arguments: the display and the enabled flag.
			if ( count == 2 )
			{
				UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				// Slot 2 is read through GetBoolean, so the script passes a Lua boolean here.
				bool arg1 = Lua.LuaManager.GetBoolean( L, 2 );
				ExtendedUISpriteDisplay.SetEnabledEx( arg0, arg1 );
				return 0;
			}
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Client.ExtendedUISpriteDisplay.SetEnabledEx" + count );
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute( typeof( LuaInterface.LuaCSFunction ) )]
		static int SetSpriteName( System.IntPtr L )
		{
			int count = LuaInterface.LuaDLL.lua_gettop( L );
			
			// Two arguments: the receiver and the new sprite name from slot 2. Nothing is pushed
			// back, so the call returns 0.
			if ( count == 2 )
			{
				UISpriteDisplay cSelf = (Unique.UIEngine.UISpriteDisplay)Lua.LuaManager.GetNetObject( L, 1 );
				string arg0 = Lua.LuaManager.GetString( L, 2 );
				cSelf.SetSpriteName( arg0 );
				return 0;
            }
			
			LuaInterface.LuaDLL.luaL_error( L, "invalid arguments to method: Unique.UIEngine.UISpriteDisplay.SetSpriteName" + count );
			return 0;
		}
	}
}
