using UnityEngine;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Note:
	/// This is the C# Wrap of class Client.UI.Window.PositionFollowerHelper2D
	/// An instance of this class can be got by Lua code `PositionFollowerHelper2D()`
	/// Lua code example
	/// <code>
	/// local XXX = PositionFollowerHelper2D()
	/// -----------------------------------------------
	/// --- Clear
	/// --- @param self? Client.UI.Window.PositionFollowerHelper2D 
	/// function XXX ->Clear(self) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- Init
	/// --- @param self? Client.UI.Window.PositionFollowerHelper2D 
	/// --- @param transformTarget? UnityEngine.Transform 
	/// --- @param relativePosition2D? UnityEngine.Vector3 
	/// function XXX ->Init(self, transformTarget, relativePosition2D) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- InitWithOffset
	/// --- @param self? Client.UI.Window.PositionFollowerHelper2D 
	/// --- @param transformTarget? UnityEngine.Transform 
	/// --- @param relativePosition2D? UnityEngine.Vector3 
	/// --- @param offset2D? UnityEngine.Vector3 
	/// function XXX ->InitWithOffset(self, transformTarget, relativePosition2D, offset2D) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- LateTick
	/// --- @param self? Client.UI.Window.PositionFollowerHelper2D 
	/// function XXX ->LateTick(self) end
	///
	/// 
	/// </code>
	/// </summary>
	public class PositionFollowerHelper2DWrap
	{
		public PositionFollowerHelper2DWrap() { }
		public static void Register(System.IntPtr L)
		{
			// Each entry maps a Lua-visible name to its static callback, and RegisterLib publishes
			// them under the full class path, so a name changed here must be changed in the Lua
			// scripts too.
			Lua.LuaMethod[] methods = { 
					new Lua.LuaMethod("New", New),
					new Lua.LuaMethod("GetClassType", GetClassType),
					new Lua.LuaMethod("Clear", Clear),
					new Lua.LuaMethod("Init", Init),
					new Lua.LuaMethod("InitWithOffset", InitWithOffset),
					new Lua.LuaMethod("LateTick", LateTick),
			};
			Lua.LuaField[] fields = { 
			};
			// The base type is System.Object, so on the Lua side this class inherits no members
			// from another registered wrapper.
			Lua.LuaManager.RegisterLib(L, "Client.UI.Window.PositionFollowerHelper2D", typeof(Client.UI.Window.PositionFollowerHelper2D), methods, fields, typeof(System.Object));
		}

		#region Lua Methods
		// Class will be initialized
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			// lua_gettop gives the number of values on the Lua stack, which is the argument count.
			// New takes no self, so a plain call must arrive with zero values.
			int argc = LuaInterface.LuaDLL.lua_gettop(L);
			// New with No Argument
			if (argc == 0)
			{
				Client.UI.Window.PositionFollowerHelper2D __cl_gen_ret = new Client.UI.Window.PositionFollowerHelper2D();
				Lua.LuaManager.Push(L, __cl_gen_ret);
				return 1;
			}
			// Any other count ends with a Lua error that carries the count received.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PositionFollowerHelper2D.New, argc = " + argc);
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.UI.Window.PositionFollowerHelper2D));
			return 1;
		}
		// Lua: PositionFollowerHelper2D XXX ->Clear(PositionFollowerHelper2D XXX)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Clear(System.IntPtr L)
		{
			// A method called with colon syntax receives the instance as stack slot 1, so "no
			// argument" means a count of exactly one.
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// Clear With No Argument
			if (luaArgc == 1)
			{
				// The cast is unchecked beyond the C# cast itself; a slot 1 that holds another
				// type throws InvalidCastException instead of raising a Lua error.
				Client.UI.Window.PositionFollowerHelper2D XXX = (Client.UI.Window.PositionFollowerHelper2D)Lua.LuaManager.GetNetObject(L, 1);
				XXX.Clear();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PositionFollowerHelper2D.Clear, argc = " + luaArgc);
			return 0;
		}
		// Lua: PositionFollowerHelper2D XXX ->Init(PositionFollowerHelper2D XXX, UnityEngine.Transform transformTarget, UnityEngine.Vector3 relativePosition2D)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Init(System.IntPtr L)
		{
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// Init With 3 Param(s)
			if (luaArgc == 3)
			{
				// Stack slots are fixed: 1 is the helper, 2 the target Transform, 3 the 2D
				// relative position read as a Vector3.
				Client.UI.Window.PositionFollowerHelper2D XXX = (Client.UI.Window.PositionFollowerHelper2D)Lua.LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform transformTarget = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
				UnityEngine.Vector3 relativePosition2D = Lua.LuaManager.GetVector3(L, 3);
				XXX.Init(transformTarget, relativePosition2D);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PositionFollowerHelper2D.Init, argc = " + luaArgc);
			return 0;
		}
		// Lua: PositionFollowerHelper2D XXX ->InitWithOffset(PositionFollowerHelper2D XXX, UnityEngine.Transform transformTarget, UnityEngine.Vector3 relativePosition2D, UnityEngine.Vector3 offset2D)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int InitWithOffset(System.IntPtr L)
		{
			// Overloads are told apart only by count here: four values select the offset form,
			// three select Init.
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// InitWithOffset With 4 Param(s)
			if (luaArgc == 4)
			{
				Client.UI.Window.PositionFollowerHelper2D XXX = (Client.UI.Window.PositionFollowerHelper2D)Lua.LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform transformTarget = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
				UnityEngine.Vector3 relativePosition2D = Lua.LuaManager.GetVector3(L, 3);
				// Slot 4 holds the offset and is read like slot 3, so scripts pass both in the
				// same vector form.
				UnityEngine.Vector3 offset2D = Lua.LuaManager.GetVector3(L, 4);
				XXX.InitWithOffset(transformTarget, relativePosition2D, offset2D);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PositionFollowerHelper2D.InitWithOffset, argc = " + luaArgc);
			return 0;
		}
		// Lua: PositionFollowerHelper2D XXX ->LateTick(PositionFollowerHelper2D XXX)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int LateTick(System.IntPtr L)
		{
			// Called from script on each late update; the helper does nothing by itself until it
			// is ticked.
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// LateTick With No Argument
			if (luaArgc == 1)
			{
				Client.UI.Window.PositionFollowerHelper2D XXX = (Client.UI.Window.PositionFollowerHelper2D)Lua.LuaManager.GetNetObject(L, 1);
				XXX.LateTick();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.PositionFollowerHelper2D.LateTick, argc = " + luaArgc);
			return 0;
		}

		#endregion
	}
}
