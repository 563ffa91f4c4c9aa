/*
 * Exposes Unity's Bounds struct to Lua. Register hands LuaManager.RegisterLib a table of callbacks
 * and a table of getter/setter pairs under the name "Bounds", with ValueType as the base type.
 * Each callback counts its arguments with lua_gettop and picks an overload by that count, and in
 * two cases also by argument types. It then reads arguments by stack index, calls the matching
 * Bounds member and returns how many results it pushed. Bounds is a struct, so the callbacks that
 * change it work on an unboxed copy and write that copy back to stack slot 1 with SetValueObject.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap
{
	public class BoundsWrap
	{
		public static void Register(IntPtr L)
		{
			// These names are the keys Lua code calls. __eq and __tostring are Lua metamethod
			// names, so == and tostring on a wrapped Bounds land in the callbacks below.
			LuaMethod[] array = new LuaMethod[]
			{
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
				new LuaMethod("__eq", new LuaCSFunction(__eq)),
				new LuaMethod("__tostring", new LuaCSFunction(__tostring)),
				new LuaMethod("ClosestPoint", new LuaCSFunction(ClosestPoint)),
				new LuaMethod("Contains", new LuaCSFunction(Contains)),
				new LuaMethod("Encapsulate", new LuaCSFunction(Encapsulate)),
				new LuaMethod("Equals", new LuaCSFunction(Equals)),
				new LuaMethod("Expand", new LuaCSFunction(Expand)),
				new LuaMethod("GetHashCode", new LuaCSFunction(GetHashCode)),
				new LuaMethod("IntersectRay", new LuaCSFunction(IntersectRay)),
				new LuaMethod("Intersects", new LuaCSFunction(Intersects)),
				new LuaMethod("SetMinMax", new LuaCSFunction(SetMinMax)),
				new LuaMethod("SqrDistance", new LuaCSFunction(SqrDistance))
			};
			// All five fields describe the same box, so writing one through its setter changes
			// what some of the others return.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("center", new LuaCSFunction(get_center), new LuaCSFunction(set_center)),
				new LuaField("size", new LuaCSFunction(get_size), new LuaCSFunction(set_size)),
				new LuaField("extents", new LuaCSFunction(get_extents), new LuaCSFunction(set_extents)),
				new LuaField("min", new LuaCSFunction(get_min), new LuaCSFunction(set_min)),
				new LuaField("max", new LuaCSFunction(get_max), new LuaCSFunction(set_max))
			};
			LuaManager.RegisterLib(L, "Bounds", typeof(Bounds), array, fields, typeof(ValueType));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// Exactly two arguments are accepted, center then size, both read as Vector3. Any
			// other count raises a Lua error with the count appended directly to the text, e.g.
			// "Bounds.New3" for three arguments.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Vector3 vector = LuaManager.GetVector3(L, 1);
				Vector3 vector2 = LuaManager.GetVector3(L, 2);
				Bounds o = new Bounds(vector, vector2);
				LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Bounds.New" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Bounds));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int __eq(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Both operands are cast straight to Bounds, so comparing a Bounds with a value of
				// another type fails at the cast instead of yielding false.
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Bounds bounds2 = (Bounds)LuaManager.GetNetObject(L, 2);
				bool b = bounds == bounds2;
				LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.op_Equality" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				string str = bounds.ToString();
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			// With a second argument, the string is used as the numeric format for each component,
			// e.g. "F3" prints three decimals.
			if (num == 2)
			{
				Bounds bounds2 = (Bounds)LuaManager.GetNetObject(L, 1);
				string format = LuaManager.GetString(L, 2);
				string str2 = bounds2.ToString(format);
				LuaDLL.lua_pushstring(L, str2);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.ToString" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ClosestPoint(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Vector3 point = LuaManager.GetVector3(L, 2);
				Vector3 v = bounds.ClosestPoint(point);
				LuaManager.Push(L, v);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.ClosestPoint" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Contains(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Vector3 point = LuaManager.GetVector3(L, 2);
				bool b = bounds.Contains(point);
				LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.Contains" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Encapsulate(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// CheckTypes, starting at index 1, selects the overload. When both arguments are
			// Bounds, the box grows to enclose the other box. Any other two-argument call treats
			// argument 2 as a Vector3 point.
			if (num == 2 && LuaManager.CheckTypes(L, 1, typeof(Bounds), typeof(Bounds)))
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Bounds bounds2 = (Bounds)LuaManager.GetNetObject(L, 2);
				bounds.Encapsulate(bounds2);
				// Encapsulate changed only this unboxed copy, so writing it back to slot 1 is what
				// makes the change visible to the Lua caller. No result is pushed.
				LuaManager.SetValueObject(L, 1, bounds);
				return 0;
			}
			if (num == 2)
			{
				Bounds bounds3 = (Bounds)LuaManager.GetNetObject(L, 1);
				Vector3 point = LuaManager.GetVector3(L, 2);
				bounds3.Encapsulate(point);
				LuaManager.SetValueObject(L, 1, bounds3);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.Encapsulate" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Equals(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				// Argument 2 stays an object and is not cast, so any wrapped value reaches
				// Bounds.Equals. This differs from __eq, which casts both sides.
				object obj = LuaManager.GetNetObject(L, 2);
				bool b = bounds.Equals(obj);
				LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.Equals" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Expand(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// A Lua table in slot 2 is read as a Vector3 and grows each axis by its own amount.
			// Otherwise slot 2 is read as a single number applied to all axes. For example,
			// passing a vector takes this branch and passing 0.5 takes the next one.
			if (num == 2 && LuaManager.CheckTypes(L, 1, typeof(Bounds), typeof(LuaTable)))
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Vector3 vector = LuaManager.GetVector3(L, 2);
				bounds.Expand(vector);
				LuaManager.SetValueObject(L, 1, bounds);
				return 0;
			}
			if (num == 2)
			{
				Bounds bounds2 = (Bounds)LuaManager.GetNetObject(L, 1);
				float num2 = (float)LuaManager.GetNumber(L, 2);
				bounds2.Expand(num2);
				LuaManager.SetValueObject(L, 1, bounds2);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.Expand" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetHashCode(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				int num2 = bounds.GetHashCode();
				// The int hash is pushed as a Lua number.
				LuaDLL.lua_pushnumber(L, num2);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.GetHashCode" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IntersectRay(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Ray ray = (Ray)LuaManager.GetNetObject(L, 2);
				bool b = bounds.IntersectRay(ray);
				LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			// The three-argument form pushes two results, the hit flag and then the distance along
			// the ray, which is why it returns 2.
			if (num == 3)
			{
				Bounds bounds2 = (Bounds)LuaManager.GetNetObject(L, 1);
				Ray ray2 = (Ray)LuaManager.GetNetObject(L, 2);
				// The third argument is read as a number; IntersectRay overwrites it anyway.
				float num2 = (float)LuaManager.GetNumber(L, 3);
				bool b2 = bounds2.IntersectRay(ray2, out num2);
				LuaDLL.lua_pushboolean(L, b2);
				LuaManager.Push(L, num2);
				return 2;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.IntersectRay" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Intersects(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Bounds bounds2 = (Bounds)LuaManager.GetNetObject(L, 2);
				bool b = bounds.Intersects(bounds2);
				LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.Intersects" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetMinMax(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// This needs self, min and max. As with Encapsulate, the updated copy replaces slot 1,
			// so the Lua value's center and extents follow the new corners.
			if (num == 3)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Vector3 min = LuaManager.GetVector3(L, 2);
				Vector3 max = LuaManager.GetVector3(L, 3);
				bounds.SetMinMax(min, max);
				LuaManager.SetValueObject(L, 1, bounds);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.SetMinMax" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SqrDistance(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Bounds bounds = (Bounds)LuaManager.GetNetObject(L, 1);
				Vector3 point = LuaManager.GetVector3(L, 2);
				float num2 = bounds.SqrDistance(point);
				// The float squared distance is widened to double for lua_pushnumber.
				LuaDLL.lua_pushnumber(L, (double)num2);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Bounds.SqrDistance" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_center(IntPtr L)
		{
			// Getters read only self from slot 1 and push the requested vector. A nil self raises
			// a Lua error that names the field.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot get value center, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			LuaManager.Push(L, bounds.center);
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
			Bounds bounds = (Bounds)luaObject;
			// Setters take the new value from slot 3, after self and the field name. Like the
			// mutating methods, they must write the edited copy back to slot 1, or the assignment
			// is lost.
			bounds.center = LuaManager.GetVector3(L, 3);
			LuaManager.SetValueObject(L, 1, bounds);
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
			Bounds bounds = (Bounds)luaObject;
			LuaManager.Push(L, bounds.size);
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
			Bounds bounds = (Bounds)luaObject;
			// Setting size keeps center, so extents become half of it. For example, size (4,4,4)
			// makes extents read (2,2,2).
			bounds.size = LuaManager.GetVector3(L, 3);
			LuaManager.SetValueObject(L, 1, bounds);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_extents(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot get value extents, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			LuaManager.Push(L, bounds.extents);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_extents(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot set value extents, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			bounds.extents = LuaManager.GetVector3(L, 3);
			LuaManager.SetValueObject(L, 1, bounds);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_min(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot get value min, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			LuaManager.Push(L, bounds.min);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_min(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot set value min, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			// Setting min keeps max fixed, so center and extents both shift to span the new
			// corners.
			bounds.min = LuaManager.GetVector3(L, 3);
			LuaManager.SetValueObject(L, 1, bounds);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_max(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot get value max, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			LuaManager.Push(L, bounds.max);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_max(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "cannot set value max, because self is null");
			}
			Bounds bounds = (Bounds)luaObject;
			// Setting max keeps min fixed, so center and extents both shift to span the new
			// corners.
			bounds.max = LuaManager.GetVector3(L, 3);
			LuaManager.SetValueObject(L, 1, bounds);
			return 0;
		}
	}
}
