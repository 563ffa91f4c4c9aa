/*
 * Exposes Unique.UIEngine.UICameraManager to Lua. Register collects callbacks for its methods and
 * fields and hands them to LuaManager.RegisterLib under that name. The instance callbacks read the
 * Lua stack, with the manager object in slot 1 and the call's arguments after it. They check the
 * argument count, convert each slot to the C# type the member needs, call the member, and push any
 * result. Each callback returns how many values it pushed, and raises a Lua error through
 * luaL_error when the arguments don't fit.
 */
using System;
namespace Lua.AutoWrap
{
	public class UICameraManagerWrap
	{
		public UICameraManagerWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			// The string in each LuaMethod is the key Lua code calls, so the underscored names
			// "_GetUICamera" and "_PlaySound" are reached from Lua under exactly those names.
			Lua.LuaMethod[] function = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod("New", new LuaInterface.LuaCSFunction(UICameraManagerWrap.New)),
				new Lua.LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(UICameraManagerWrap.GetClassType)),
				new Lua.LuaMethod("_GetUICamera", new LuaInterface.LuaCSFunction(UICameraManagerWrap._GetUICamera)),
				new Lua.LuaMethod("_PlaySound", new LuaInterface.LuaCSFunction(UICameraManagerWrap._PlaySound)),
				new Lua.LuaMethod("GetUICamera", new LuaInterface.LuaCSFunction(UICameraManagerWrap.GetUICamera)),
				new Lua.LuaMethod("GetUICameras", new LuaInterface.LuaCSFunction(UICameraManagerWrap.GetUICameras)),
				new Lua.LuaMethod("Init", new LuaInterface.LuaCSFunction(UICameraManagerWrap.Init)),
				new Lua.LuaMethod("PreActiviteUILay", new LuaInterface.LuaCSFunction(UICameraManagerWrap.PreActiviteUILay)),
				new Lua.LuaMethod("SetUICameraActivite", new LuaInterface.LuaCSFunction(UICameraManagerWrap.SetUICameraActivite))
			};
			// Each field gets a getter and a null setter, so Lua can read Instance and IsInit but
			// registers no way to assign them.
			Lua.LuaField[] field = new Lua.LuaField[]
			{
				new Lua.LuaField("Instance", new LuaInterface.LuaCSFunction(UICameraManagerWrap.get_Instance), null),
				new Lua.LuaField("IsInit", new LuaInterface.LuaCSFunction(UICameraManagerWrap.get_IsInit), null)
			};
			Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.UICameraManager", typeof(Unique.UIEngine.UICameraManager), function, field, typeof(global::NGUICameraManagerAdapter));
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// Lua cannot construct the manager, and any call to New raises an error; scripts reach
			// the object through the Instance field. In the standard Lua API luaL_error does not
			// return, so the return 0 only satisfies the C# signature.
			LuaInterface.LuaDLL.luaL_error(L, "Unique.UIEngine.UICameraManager class does not have a constructor function");
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object itself, not an instance.
			Lua.LuaManager.Push(L, typeof(Unique.UIEngine.UICameraManager));
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int _GetUICamera(IntPtr L)
		{
			// The count includes the manager in slot 1, so 2 means the instance plus one layer
			// argument.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				// The layer arrives as a Lua number, is truncated to int and cast to the enum with
				// no range check; for example 3.7 becomes layer 3.
				Unique.UIEngine.UILayer uILayer = (Unique.UIEngine.UILayer)((int)Lua.LuaManager.GetNumber(L, 2));
				UnityEngine.Camera o = uICameraManager._GetUICamera(uILayer);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			// The count is appended with no separator, so a call with one argument reports
			// "…UICameraManager._GetUICamera1".
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager._GetUICamera" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int _PlaySound(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				// The name is read from slot 2 as a string, and nothing is pushed back to Lua.
				string name = Lua.LuaManager.GetString(L, 2);
				uICameraManager._PlaySound(name);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager._PlaySound" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetUICamera(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.UILayer uILayer = (Unique.UIEngine.UILayer)((int)Lua.LuaManager.GetNumber(L, 2));
				UnityEngine.Camera o = uICameraManager.GetUICamera(uILayer);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager.GetUICamera" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetUICameras(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				// Slot 2 must hold a boxed LayerMask object, not a plain number, because it is
				// read with GetNetObject and unboxed by the cast.
				UnityEngine.LayerMask layerMask = (UnityEngine.LayerMask)Lua.LuaManager.GetNetObject(L, 2);
				// The caller's own List<Camera> object is passed into GetUICameras, and its int
				// return value is pushed to Lua as a number.
				System.Collections.Generic.List<UnityEngine.Camera> cameras = (System.Collections.Generic.List<UnityEngine.Camera>)Lua.LuaManager.GetNetObject(L, 3);
				int num2 = uICameraManager.GetUICameras(layerMask, cameras);
				LuaInterface.LuaDLL.lua_pushnumber(L, num2);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager.GetUICameras" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int Init(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				// Only the instance is needed, so a count of exactly 1 is required.
				uICameraManager.Init();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager.Init" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int PreActiviteUILay(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Overloads are tried in order: first a UILayerMask object in slot 2.
			if (num == 2 && Lua.LuaManager.CheckTypes(L, 1, new Type[]
			{
				typeof(Unique.UIEngine.UICameraManager),
				typeof(Unique.UIEngine.UILayerMask)
			}))
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.UILayerMask layer = (Unique.UIEngine.UILayerMask)Lua.LuaManager.GetNetObject(L, 2);
				uICameraManager.PreActiviteUILay(layer);
				return 0;
			}
			// If slot 2 instead passes CheckTypes as an int, it is truncated and cast to UILayer
			// and sent to that overload.
			if (num == 2 && Lua.LuaManager.CheckTypes(L, 1, new Type[]
			{
				typeof(Unique.UIEngine.UICameraManager),
				typeof(int)
			}))
			{
				Unique.UIEngine.UICameraManager uICameraManager2 = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.UILayer layer2 = (Unique.UIEngine.UILayer)((int)Lua.LuaManager.GetNumber(L, 2));
				uICameraManager2.PreActiviteUILay(layer2);
				return 0;
			}
			// When neither type check matches but the count is 2, slot 2 is read as a number,
			// truncated and passed to the plain int overload.
			if (num == 2)
			{
				Unique.UIEngine.UICameraManager uICameraManager3 = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				int layer3 = (int)Lua.LuaManager.GetNumber(L, 2);
				uICameraManager3.PreActiviteUILay(layer3);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager.PreActiviteUILay" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int SetUICameraActivite(IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				Unique.UIEngine.UICameraManager uICameraManager = (Unique.UIEngine.UICameraManager)Lua.LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.UIWindowBase win = (Unique.UIEngine.UIWindowBase)Lua.LuaManager.GetNetObject(L, 2);
				// Slot 3 is read as a Lua boolean and passed with the window object from slot 2.
				bool isActive = Lua.LuaManager.GetBoolean(L, 3);
				uICameraManager.SetUICameraActivite(win, isActive);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICameraManager.SetUICameraActivite" + num);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Instance(IntPtr L)
		{
			// Reads no stack slots and pushes the static Instance value.
			Lua.LuaManager.Push(L, Unique.UIEngine.UICameraManager.Instance);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_IsInit(IntPtr L)
		{
			// The object in slot 1 supplies IsInit. When that slot gives null, a Lua error is
			// raised before the cast.
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "field 'IsInit' of Unique.UIEngine.UICameraManager does not exist");
			}
			Unique.UIEngine.UICameraManager o = (Unique.UIEngine.UICameraManager)luaObject;
			Lua.LuaManager.Push(L, o.IsInit);
			return 1;
		}
	}
}
