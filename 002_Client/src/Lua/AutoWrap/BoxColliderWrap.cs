/*
 * Exposes Unity's BoxCollider to Lua under the name "BoxCollider", with Collider as the base type.
 * It adds a constructor, a type query, SetEnableEx, and readable and writable center and size
 * fields. Each callback checks the argument count with lua_gettop and reads its arguments by stack
 * index.
 */
using System;
using LuaInterface;
using Unique.UIEngine;
using UnityEngine;

namespace Lua.AutoWrap
{
	public class BoxColliderWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] array = new LuaMethod[]
			{
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
				new LuaMethod("SetEnableEx", new LuaCSFunction(SetEnableEx))
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("center", new LuaCSFunction(get_center), new LuaCSFunction(set_center)),
				new LuaField("size", new LuaCSFunction(get_size), new LuaCSFunction(set_size))
			};
			LuaManager.RegisterLib(L, "BoxCollider", typeof(BoxCollider), array, fields, typeof(Collider));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Only the zero-argument form is accepted. Any other count raises a Lua error with the
			// count appended to the text.
			if (num == 0)
			{
				BoxCollider o = new BoxCollider();
				LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: BoxCollider.New" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(BoxCollider));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEnableEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Slot 1 is cast straight to BoxCollider and slot 2 is read as a boolean.
				BoxCollider boxCollider = (BoxCollider)LuaManager.GetNetObject(L, 1);
				bool enable = LuaManager.GetBoolean(L, 2);
				// The collider and the flag are passed to ExtendedBoxCollider.SetEnableEx, and
				// nothing is pushed back to Lua.
				ExtendedBoxCollider.SetEnableEx(boxCollider, enable);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: BoxCollider.SetEnableEx" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_center(IntPtr L)
		{
			// A nil self raises a Lua error that names the field before the cast.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot get value center, because self is null");
			}
			BoxCollider boxCollider = (BoxCollider)luaObject;
			LuaManager.Push(L, boxCollider.center);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_center(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot set value center, because self is null");
			}
			BoxCollider boxCollider = (BoxCollider)luaObject;
			// Unlike the Bounds setters, nothing is written back to slot 1. BoxCollider is a
			// class, so the assignment lands on the collider object itself. The value comes from
			// slot 3, after self and the field name.
			boxCollider.center = LuaManager.GetVector3(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_size(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot get value size, because self is null");
			}
			BoxCollider boxCollider = (BoxCollider)luaObject;
			LuaManager.Push(L, boxCollider.size);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_size(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot set value size, because self is null");
			}
			BoxCollider boxCollider = (BoxCollider)luaObject;
			// As with center, the new size goes directly onto the referenced collider, with no
			// write-back step.
			boxCollider.size = LuaManager.GetVector3(L, 3);
			return 0;
		}
	}
}
