/*
 * Exposes UICenterOnChild to Lua. Register builds a table of method callbacks and a table of field
 * getter/setter pairs, then passes both to LuaManager.RegisterLib under a name looked up through
 * GetEncodeString, with MonoBehaviour as the base type. Each callback follows the Lua C-function
 * convention. It reads its arguments from the Lua stack, checks how many there are, and calls into
 * UICenterOnChild or the ExtendedUICenterOnChild helper. It then pushes any result and returns the
 * number of values it pushed. Field accessors take the component from stack slot 1, and setters
 * take the new value from slot 3.
 */
using System;
using LuaInterface;


namespace Lua.AutoWrap
{
	public class UICenterOnChildWrap
	{

		#region Constructor

		public UICenterOnChildWrap(){} 

		#endregion

		#region Static methods

		/// <summary>
		/// Lua-visible method and field names come from GetEncodeString lookups rather than
		/// literals, so renaming a member here does not change what Lua scripts call.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod(GetEncodeString.Instance.GetString(157220), New),
				new LuaMethod(GetEncodeString.Instance.GetString(157230), GetClassType),
				new LuaMethod(GetEncodeString.Instance.GetString(793206), CenterOn),
				new LuaMethod(GetEncodeString.Instance.GetString(793226), GetCenterOnChildObj),
				new LuaMethod(GetEncodeString.Instance.GetString(793268), Recenter),
				new LuaMethod(GetEncodeString.Instance.GetString(793288), SetCenterOnChildCallBack),
			};

			// centeredObject registers null as its setter, so Lua can read it but has no setter
			// for it.
			LuaField[] fields = new LuaField[]
			{
				new LuaField(GetEncodeString.Instance.GetString(793340), get_springStrength, set_springStrength),
				new LuaField(GetEncodeString.Instance.GetString(793372), get_nextPageThreshold, set_nextPageThreshold),
				new LuaField(GetEncodeString.Instance.GetString(728462), get_onFinished, set_onFinished),
				new LuaField(GetEncodeString.Instance.GetString(793410), get_onCenter, set_onCenter),
				new LuaField(GetEncodeString.Instance.GetString(793430), get_centeredObject, null),
			};

			LuaManager.RegisterLib(L, GetEncodeString.Instance.GetString(793462), typeof(UICenterOnChild), regs, fields, typeof(UnityEngine.MonoBehaviour));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Only a call with no arguments constructs an object. Any other count, such as two
			// arguments, raises a Lua error whose message ends with that count.
			if (count == 0)
			{
				UICenterOnChild obj = new UICenterOnChild();
				LuaManager.Push(L, obj);
				return 1;
			}
			
			LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(793496) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UICenterOnChild));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CenterOn(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Slot 1 holds the component and slot 2 the Transform to center on. A value of
				// another type fails the cast with InvalidCastException, while a null value passes
				// the cast.
				UICenterOnChild obj = (UICenterOnChild)LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				obj.CenterOn(arg0);
				// Returns 0 because CenterOn gives nothing back to Lua.
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(793612) + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCenterOnChildObj(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UICenterOnChild centerOnChild					= (UICenterOnChild)LuaManager.GetNetObject(L, 1);
				// The lookup is done by the ExtendedUICenterOnChild helper rather than by a member
				// of the component. Its GameObject, which may be null, is pushed as the single
				// result.
				UnityEngine.GameObject retVal 					= Unique.UIEngine.ExtendedUICenterOnChild.GetCenterOnChildObj(centerOnChild);
				LuaManager.Push(L, retVal);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(793738) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Recenter(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UICenterOnChild centerOnChild = (UICenterOnChild)LuaManager.GetNetObject(L, 1);
				// Like CenterOn, this leaves nothing on the stack for Lua, hence the return of 0.
				centerOnChild.Recenter();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(793886) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetCenterOnChildCallBack(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UICenterOnChild centerOnChild					= (UICenterOnChild)LuaManager.GetNetObject(L, 1);
				LuaFunction arg0 								= LuaManager.GetFunction(L, 2);
				// A nil or missing Lua function clears the callback by passing null. Otherwise the
				// LuaFunction is captured in a closure, so each OnCenterCallback invocation
				// forwards its argument p0 to Lua through CallAction for as long as the delegate
				// is held.
				Unique.UIEngine.ExtendedUICenterOnChild.SetCenterOnChildCallBack(
					centerOnChild, arg0 == null ? null : new UICenterOnChild.OnCenterCallback((p0) => {
							arg0.CallAction(p0);
						})
				);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794012) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_springStrength(IntPtr L)
		{
			object obj = null;
			// Getters expect the component in slot 1. When it is missing, a Lua error is raised
			// before the value is read.
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794170));
			UICenterOnChild self = (UICenterOnChild)obj;
			LuaManager.Push(L, self.springStrength);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_springStrength(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794262));
			UICenterOnChild self = (UICenterOnChild)obj;
			// For a field assignment, slot 2 holds the key and slot 3 the value. The Lua number
			// arrives as a double and is narrowed to float, so for example 0.1 is stored as
			// roughly 0.1f.
			self.springStrength = (float)(LuaManager.GetNumber(L, 3));
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_nextPageThreshold(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794354));
			UICenterOnChild self = (UICenterOnChild)obj;
			LuaManager.Push(L, self.nextPageThreshold);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_nextPageThreshold(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794452));
			UICenterOnChild self = (UICenterOnChild)obj;
			self.nextPageThreshold = (float)(LuaManager.GetNumber(L, 3));
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_onFinished(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(729044));
			UICenterOnChild self = (UICenterOnChild)obj;
			LuaManager.Push(L, self.onFinished);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_onFinished(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(729128));
			UICenterOnChild self = (UICenterOnChild)obj;
			// Slot 3 is read as a .NET object and cast to SpringPanel.OnFinished. This differs
			// from SetCenterOnChildCallBack, which wraps a LuaFunction instead.
			self.onFinished = (SpringPanel.OnFinished)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_onCenter(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794550));
			UICenterOnChild self = (UICenterOnChild)obj;
			LuaManager.Push(L, self.onCenter);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_onCenter(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794630));
			UICenterOnChild self = (UICenterOnChild)obj;
			// The same rule applies as for onFinished: the value must already be an
			// OnCenterCallback delegate, or null, for the cast to succeed.
			self.onCenter = (UICenterOnChild.OnCenterCallback)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_centeredObject(IntPtr L)
		{
			object obj = null;
			obj = (UICenterOnChild)LuaManager.GetLuaObject(L, 1);
			if (obj == null) LuaDLL.luaL_error(L, GetEncodeString.Instance.GetString(794710));
			UICenterOnChild self = (UICenterOnChild)obj;
			// Pushes the component's current centeredObject value as the single result.
			LuaManager.Push(L, self.centeredObject);
			return 1;
		}

		#endregion
	}
}
