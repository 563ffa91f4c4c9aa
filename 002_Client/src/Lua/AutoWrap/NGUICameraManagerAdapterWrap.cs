/*
 * Exposes NGUICameraManagerAdapter to Lua with two instance methods, a type query and a static
 * Instance field with a getter and a setter. Lua cannot build the type through New, so it reads
 * Instance and passes that object as slot 1 to _GetUICamera or _PlaySound.
 */
using Lua;
using LuaInterface;
using Unique.UIEngine;

namespace Lua.AutoWrap
{

public class NGUICameraManagerAdapterWrap
{

    public NGUICameraManagerAdapterWrap()
    {
    }

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod("New",			_CreateNGUICameraManagerAdapter),
		new LuaMethod("GetClassType",			_GetClassType),
		new LuaMethod("_GetUICamera",			_GetUICamera),
		new LuaMethod("_PlaySound",			_PlaySound),
	};

		LuaField[] fields = new LuaField[] {
		new LuaField("Instance",			get_Instance,				set_Instance),
	};

		LuaManager.RegisterLib(L, "global::NGUICameraManagerAdapter", typeof(global::NGUICameraManagerAdapter), methods, fields, typeof(System.Object));
	}
    //构造函数不应该被lua直接调用
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateNGUICameraManagerAdapter(System.IntPtr L)
	{
		// Raises a Lua error whatever the arguments, so no object is ever pushed.
		LuaDLL.luaL_error(L, "Can't create Type global::NGUICameraManagerAdapter by calling Ctor invalid. Try to create by calling ‘SomeEnum.Ctor(arg1,arg2...)’");
        return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _GetClassType(System.IntPtr L)
    {
		LuaManager.Push(L, typeof(global::NGUICameraManagerAdapter));
		return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _GetUICamera(System.IntPtr L)
    {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			global::NGUICameraManagerAdapter obj = (global::NGUICameraManagerAdapter)LuaManager.GetNetObject(L, 1);
			// The layer arrives as a number, which is cast to int and then to UILayer, so 2 gives
			// the enum value 2. No range check is made, so a number with no matching member still
			// passes through.
			Unique.UIEngine.UILayer arg0 = (Unique.UIEngine.UILayer)(int)LuaManager.GetNumber(L, 2);
			UnityEngine.Camera o = obj._GetUICamera(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: global::NGUICameraManagerAdapter._GetUICamera" + count);
			return 0;
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _PlaySound(System.IntPtr L)
    {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			global::NGUICameraManagerAdapter obj = (global::NGUICameraManagerAdapter)LuaManager.GetNetObject(L, 1);
			string arg0 = LuaManager.GetString(L, 2);
			// Slot 2 is read as a string and passed to _PlaySound, and nothing is pushed back.
			obj._PlaySound(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: global::NGUICameraManagerAdapter._PlaySound" + count);
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		// Pushes the static Instance and reads nothing from the stack.
		LuaManager.Push(L, global::NGUICameraManagerAdapter.Instance);
        return 1;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Instance(System.IntPtr L)
	{
		// Takes the new value from slot 3 and reads nothing from slots 1 and 2.
		global::NGUICameraManagerAdapter.Instance = (global::NGUICameraManagerAdapter)LuaManager.GetNetObject(L, 3);
        return 0;
	}
}

}
