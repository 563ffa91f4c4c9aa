/*
 * Exposes UnityEngine.Transform to Lua scripts. Register hands LuaManager.RegisterLib two tables
 * under the Lua name UnityEngine.Transform, with Component as the base type: one of named static
 * callbacks for methods and one of getter/setter pairs for properties. Each callback receives only
 * the Lua state pointer and reads its arguments off the Lua stack, with the Transform at index 1.
 * Where overloads exist it picks one by argument count, and by LuaManager.CheckTypes where counts
 * collide, then calls the Unity member and pushes any result back. The class keeps no state of its
 * own, and Register must run before scripts can reach any callback.
 */
using System;
using Lua;
using LuaInterface;


namespace Lua.AutoWrap
{
	/// <summary>
	/// Holder of static Lua C-function callbacks only; it has no fields, so all Transform state
	/// lives in the Unity objects passed in from Lua.
	/// </summary>
	public class TransformWrap
	{
		
		/// <summary>
		/// Call once per Lua state before scripts use UnityEngine.Transform. The arrays built here
		/// are the only link between Lua names and the callbacks below, so a callback missing from
		/// them cannot be reached from Lua.
		/// </summary>
		static public void Register(IntPtr L)
        {			
			// Each entry pairs the string scripts call with a callback; the string, not the C#
			// method name, is what Lua sees, so renaming a method only needs its entry updated.
			LuaMethod[] funcs =
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("DeepFindEx", DeepFindEx),
				new LuaMethod("DetachChildren", DetachChildren),
				new LuaMethod("DetachFromParentEx", DetachFromParentEx),
				new LuaMethod("Find", Find),
				new LuaMethod("FindChild", FindChild),
				new LuaMethod("GetActiveEx", GetActiveEx),
				new LuaMethod("GetChild", GetChild),
				new LuaMethod("GetComponentEx", GetComponentEx),
				new LuaMethod("GetEnumerator", GetEnumerator),
				new LuaMethod("GetFindPathEx", GetFindPathEx),
				new LuaMethod("GetSiblingIndex", GetSiblingIndex),
				new LuaMethod("InverseTransformDirection", InverseTransformDirection),
				new LuaMethod("InverseTransformPoint", InverseTransformPoint),
				new LuaMethod("InverseTransformVector", InverseTransformVector),
				new LuaMethod("IsChildOf", IsChildOf),
				new LuaMethod("LookAt", LookAt),
				new LuaMethod("Rotate", Rotate),
				new LuaMethod("RotateAround", RotateAround),
				new LuaMethod("SetActiveEx", SetActiveEx),
				new LuaMethod("SetAsFirstSibling", SetAsFirstSibling),
				new LuaMethod("SetAsLastSibling", SetAsLastSibling),
				new LuaMethod("SetParent", SetParent),
				new LuaMethod("SetSiblingIndex", SetSiblingIndex),
				new LuaMethod("TransformDirection", TransformDirection),
				new LuaMethod("TransformPoint", TransformPoint),
				new LuaMethod("TransformVector", TransformVector),
				new LuaMethod("Translate", Translate),
			};

			// Property bindings: the second delegate reads and the third writes. Six entries pass
			// null as the setter: the two matrices, root, childCount, lossyScale and
			// hierarchyCount, so no write callback is registered for them.
			LuaField[] fields =
			{
				new LuaField("position", get_position, set_position),
				new LuaField("localPosition", get_localPosition, set_localPosition),
				new LuaField("eulerAngles", get_eulerAngles, set_eulerAngles),
				new LuaField("localEulerAngles", get_localEulerAngles, set_localEulerAngles),
				new LuaField("right", get_right, set_right),
				new LuaField("up", get_up, set_up),
				new LuaField("forward", get_forward, set_forward),
				new LuaField("rotation", get_rotation, set_rotation),
				new LuaField("localRotation", get_localRotation, set_localRotation),
				new LuaField("localScale", get_localScale, set_localScale),
				new LuaField("parent", get_parent, set_parent),
				new LuaField("worldToLocalMatrix", get_worldToLocalMatrix, null),
				new LuaField("localToWorldMatrix", get_localToWorldMatrix, null),
				new LuaField("root", get_root, null),
				new LuaField("childCount", get_childCount, null),
				new LuaField("lossyScale", get_lossyScale, null),
				new LuaField("hasChanged", get_hasChanged, set_hasChanged),
				new LuaField("hierarchyCapacity", get_hierarchyCapacity, set_hierarchyCapacity),
				new LuaField("hierarchyCount", get_hierarchyCount, null),
			};

			// The Lua name string must match what scripts use, and the last argument names
			// Component as the base type of the registered class.
			LuaManager.RegisterLib(L, "UnityEngine.Transform", typeof(UnityEngine.Transform), funcs, fields, typeof(UnityEngine.Component));
		}

		/// <summary>
		/// The attribute marks a static method that native Lua code calls through a function
		/// pointer; ahead-of-time compiled Mono builds need it on every method handed to native
		/// code this way.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// Transforms are created by Unity along with their GameObject, so calling the class
			// from Lua raises a Lua error instead of producing an object.
			LuaDLL.luaL_error(L, "Transform class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type for Transform; the return value 1 tells Lua how many results
			// are on the stack, the same convention every callback below follows.
			LuaManager.Push(L, typeof(UnityEngine.Transform));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DeepFindEx(IntPtr L)
		{
			// lua_gettop gives the argument count including the Transform itself when scripts use
			// colon syntax, so count 2 here means self plus one name string.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				string name = LuaManager.GetString(L, 2);
				// The search is delegated to Unique.ExtendedTransform, and its result is pushed
				// unchanged as the single return value.
				UnityEngine.Transform o = Unique.ExtendedTransform.DeepFindEx(obj,name);
				LuaManager.Push(L, o);
				return 1;
			}

			// Any other count raises a Lua error. The count is appended straight after the method
			// name, so a call with three arguments reports "...DeepFindEx3".
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.DeepFindEx" + count);
			// Reached only if control comes back from luaL_error, and then reports no results.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DetachChildren(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Unity's DetachChildren unparents every direct child of obj; nothing is pushed,
				// hence the 0.
				obj.DetachChildren();
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.DetachChildren" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DetachFromParentEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// This helper is in Unique.UIEngine.ExtendedTransform, a different class from the
				// Unique.ExtendedTransform that DeepFindEx and GetFindPathEx use.
				Unique.UIEngine.ExtendedTransform.DetachFromParentEx(obj);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.DetachFromParentEx" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Find(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				System.String arg0 = LuaManager.GetString(L, 2);
				// Unity's Find takes a child name or a slash-separated path searched relative to
				// obj, and the match, or nothing, is pushed back.
				UnityEngine.Transform o = obj.Find(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.Find" + count);
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FindChild(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				string name = LuaManager.GetString(L, 2);
				// Same argument layout as Find, with self at index 1 and a name string at index 2.
				UnityEngine.Transform o = obj.FindChild(name);
				LuaManager.Push(L, o);
				return 1;
			}			

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.FindChild" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetActiveEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				bool o = Unique.UIEngine.ExtendedTransform.GetActiveEx(obj);
				// The flag is pushed with lua_pushboolean directly rather than LuaManager.Push, so
				// scripts get a plain Lua boolean.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.GetActiveEx" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetChild(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// The Lua number is truncated to int with no offset, so indices stay zero-based as
				// in Unity: 1.9 becomes 1, the second child. An out-of-range index is left for
				// Unity to reject.
				int index = (int)LuaManager.GetNumber(L, 2);
				UnityEngine.Transform o = obj.GetChild(index);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.GetChild" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetComponentEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Two arguments look a component up by name alone.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				System.String compName = LuaManager.GetString(L, 2);
				UnityEngine.Component o = Unique.UIEngine.ExtendedTransform.GetComponentEx(obj, compName);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// Three arguments also pass a namespace string from index 3 to the three-parameter
				// helper overload.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				System.String compName = LuaManager.GetString(L, 2);
				System.String compNamespace = LuaManager.GetString(L, 3);
				UnityEngine.Component o = Unique.UIEngine.ExtendedTransform.GetComponentEx(obj, compName, compNamespace);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.GetComponentEx" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEnumerator(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Transform's enumerator walks its direct children; it is pushed to Lua as a C#
				// object.
				System.Collections.IEnumerator o = obj.GetEnumerator();
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.GetEnumerator" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetFindPathEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				string o = Unique.ExtendedTransform.GetFindPathEx(obj);
				// The path string is pushed with lua_pushstring, giving scripts a native Lua
				// string.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.GetFindPathEx" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetSiblingIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				int o = obj.GetSiblingIndex();
				// The zero-based index is widened to a Lua number; it is the same value
				// SetSiblingIndex accepts.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.GetSiblingIndex" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int InverseTransformDirection(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Two accepted shapes: one Vector3 at index 2, or three numbers at indices 2 to 4
			// (count 4). A count of 3 matches neither and falls through to the error.
			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// Turns a world-space direction into obj's local space; Unity applies only the
				// rotation, so position and scale leave the result unchanged.
				UnityEngine.Vector3 o = obj.InverseTransformDirection(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Each component is narrowed from the Lua double to float before the call.
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Vector3 o = obj.InverseTransformDirection(arg0,arg1,arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.InverseTransformDirection" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int InverseTransformPoint(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// Unlike the direction form, a point is also offset by obj's position and affected
				// by its scale.
				UnityEngine.Vector3 o = obj.InverseTransformPoint(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Vector3 o = obj.InverseTransformPoint(arg0,arg1,arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.InverseTransformPoint" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int InverseTransformVector(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// A vector is affected by rotation and scale, but not by position.
				UnityEngine.Vector3 o = obj.InverseTransformVector(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Vector3 o = obj.InverseTransformVector(arg0,arg1,arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.InverseTransformVector" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsChildOf(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// The second argument is cast to Transform; a C# object of another type makes the
				// cast throw InvalidCastException.
				UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				bool o = obj.IsChildOf(parent);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.IsChildOf" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LookAt(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Both two-argument overloads take self plus one value, so CheckTypes decides: a Lua
			// table at index 2 is read as a world position. This typed test must stay ahead of the
			// untyped count == 2 branch, or vectors would reach the Transform cast.
			if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(LuaTable)))
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 worldPosition = LuaManager.GetVector3(L, 2);
				obj.LookAt(worldPosition);
				return 0;
			}
			else if (count == 2)
			{
				// Fallback for any two-argument call whose second value failed the table check: it
				// is cast to Transform and obj turns to face that target.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform target = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				obj.LookAt(target);
				return 0;
			}
			else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(LuaTable)))
			{
				// Tables at both indices 2 and 3 give a world position plus a world-up vector.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 worldPosition = LuaManager.GetVector3(L, 2);
				UnityEngine.Vector3 worldUp = LuaManager.GetVector3(L, 3);
				obj.LookAt(worldPosition,worldUp);
				return 0;
			}
			else if (count == 3)
			{
				// Any other three-argument call is a target Transform with a world-up Vector3 from
				// index 3.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform target = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				UnityEngine.Vector3 worldUp = LuaManager.GetVector3(L, 3);
				obj.LookAt(target,worldUp);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.LookAt" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Rotate(IntPtr L)
		{
			// Rotate has six shapes told apart by count and, for counts 3 and 4, by CheckTypes. In
			// each colliding pair the typed test comes first, and the untyped branch takes every
			// other call with that count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 eulerAngles = LuaManager.GetVector3(L, 2);
				// One Vector3 of Euler angles in degrees, applied with the overload that takes no
				// Space argument.
				obj.Rotate(eulerAngles);
				return 0;
			}
			else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(float)))
			{
				// A table followed by a number is an axis and an angle.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 axis = LuaManager.GetVector3(L, 2);
				float angle = (float)LuaManager.GetNumber(L, 3);
				obj.Rotate(axis,angle);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 eulerAngles = LuaManager.GetVector3(L, 2);
				// Other three-argument calls read index 3 as a Space value: the Lua number is
				// truncated to int and cast, so 1.0 and 1.6 both give (Space)1.
				UnityEngine.Space relativeTo = (UnityEngine.Space)(int)LuaManager.GetNumber(L, 3);
				obj.Rotate(eulerAngles,relativeTo);
				return 0;
			}
			else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(float), typeof(int)))
			{
				// Table, number, number: an axis, an angle and a Space, checked before the
				// three-angle form that shares this count.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 axis = LuaManager.GetVector3(L, 2);
				float angle = (float)LuaManager.GetNumber(L, 3);
				UnityEngine.Space relativeTo = (UnityEngine.Space)(int)LuaManager.GetNumber(L, 4);
				obj.Rotate(axis,angle,relativeTo);
				return 0;
			}
			else if (count == 4)
			{
				// Any other four-argument call is three separate Euler angles, using the overload
				// without a Space argument.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float xAngle = (float)LuaManager.GetNumber(L, 2);
				float yAngle = (float)LuaManager.GetNumber(L, 3);
				float zAngle = (float)LuaManager.GetNumber(L, 4);
				obj.Rotate(xAngle,yAngle,zAngle);
				return 0;
			}
			else if (count == 5)
			{
				// Five arguments: three angles and a Space from index 5, with the same truncating
				// cast as above.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float xAngle = (float)LuaManager.GetNumber(L, 2);
				float yAngle = (float)LuaManager.GetNumber(L, 3);
				float zAngle = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Space relativeTo = (UnityEngine.Space)(int)LuaManager.GetNumber(L, 5);
				obj.Rotate(xAngle,yAngle,zAngle,relativeTo);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.Rotate" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RotateAround(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the four-argument form is bound, with a world-space point and axis as Vector3
			// values and an angle in degrees; no CheckTypes test is made.
			if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 point = LuaManager.GetVector3(L, 2);
				UnityEngine.Vector3 axis = LuaManager.GetVector3(L, 3);
				float angle = (float)LuaManager.GetNumber(L, 4);
				obj.RotateAround(point,axis,angle);
				return 0;
			}			

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.RotateAround" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetActiveEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				bool active = LuaManager.GetBoolean(L, 2);
				// GetBoolean reads the flag from index 2, and the helper in
				// Unique.UIEngine.ExtendedTransform applies it.
				Unique.UIEngine.ExtendedTransform.SetActiveEx(obj, active);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.SetActiveEx" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetAsFirstSibling(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Moves obj to index 0 among its siblings; the other siblings' indices shift up by
				// one.
				obj.SetAsFirstSibling();
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.SetAsFirstSibling" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetAsLastSibling(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Moves obj to the end of its parent's child list.
				obj.SetAsLastSibling();
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.SetAsLastSibling" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetParent(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Two arguments use Unity's one-parameter SetParent.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				obj.SetParent(parent);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				// With three arguments, worldPositionStays from index 3 decides whether Unity
				// keeps the world pose or the local values when reparenting.
				bool worldPositionStays = LuaManager.GetBoolean(L, 3);
				obj.SetParent(parent,worldPositionStays);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.SetParent" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetSiblingIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Truncated to int like GetChild's index and likewise zero-based.
				int index = (int)LuaManager.GetNumber(L, 2);
				obj.SetSiblingIndex(index);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.SetSiblingIndex" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int TransformDirection(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// Turns a local direction into world space, using rotation only.
				UnityEngine.Vector3 o = obj.TransformDirection(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Vector3 o = obj.TransformDirection(arg0,arg1,arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.TransformDirection" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int TransformPoint(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// Turns a local point into world space, applying position, rotation and scale.
				UnityEngine.Vector3 o = obj.TransformPoint(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Vector3 o = obj.TransformPoint(arg0,arg1,arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.TransformPoint" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int TransformVector(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// Turns a local vector into world space with rotation and scale, but not position.
				UnityEngine.Vector3 o = obj.TransformVector(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				UnityEngine.Vector3 o = obj.TransformVector(arg0,arg1,arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.TransformVector" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Translate(IntPtr L)
		{
			// Translate has six shapes, as Rotate does. The Transform-relative forms are tried
			// through CheckTypes before the untyped branches, which read a Space number at the
			// same count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 translation = LuaManager.GetVector3(L, 2);
				obj.Translate(translation);
				return 0;
			}
			else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(UnityEngine.Transform)))
			{
				// The translation is measured along relativeTo's local axes.
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 translation = LuaManager.GetVector3(L, 2);
				UnityEngine.Transform relativeTo = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
				obj.Translate(translation,relativeTo);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 translation = LuaManager.GetVector3(L, 2);
				// Space comes from a truncated Lua number, as in Rotate.
				UnityEngine.Space relativeTo = (UnityEngine.Space)(int)LuaManager.GetNumber(L, 3);
				obj.Translate(translation,relativeTo);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				// Three numbers form the translation, using the overload without a Space or
				// Transform argument.
				float x = (float)LuaManager.GetNumber(L, 2);
				float y = (float)LuaManager.GetNumber(L, 3);
				float z = (float)LuaManager.GetNumber(L, 4);
				obj.Translate(x,y,z);
				return 0;
			}
			else if (count == 5 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float), typeof(UnityEngine.Transform)))
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float x = (float)LuaManager.GetNumber(L, 2);
				float y = (float)LuaManager.GetNumber(L, 3);
				float z = (float)LuaManager.GetNumber(L, 4);
				// The Transform for relativeTo comes from index 5, after the three offsets.
				UnityEngine.Transform relativeTo = (UnityEngine.Transform)LuaManager.GetNetObject(L, 5);
				obj.Translate(x,y,z,relativeTo);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
				float x = (float)LuaManager.GetNumber(L, 2);
				float y = (float)LuaManager.GetNumber(L, 3);
				float z = (float)LuaManager.GetNumber(L, 4);
				// Any other five-argument call reads index 5 as a Space number.
				UnityEngine.Space relativeTo = (UnityEngine.Space)(int)LuaManager.GetNumber(L, 5);
				obj.Translate(x,y,z,relativeTo);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Transform.Translate" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_position(IntPtr L)
		{
			// Getters fetch the object from index 1 through GetLuaObject, while the methods above
			// use GetNetObject. No other stack slot is read.
			object o = LuaManager.GetLuaObject(L, 1);
			// A C# object that is not a Transform makes this cast throw.
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			// A nil object is reported as a Lua error naming the property, in place of a C# null
			// reference.
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index position a nil value");
			}

			// Reading the property does not change obj; the Vector3 is handed to LuaManager.Push
			// for conversion.
			LuaManager.Push(L, obj.position);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_position(IntPtr L)
		{
			// Setters expect the object at index 1 and the new value at index 3, so index 2 is
			// left unread.
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}

			// Setting the world position moves obj, and its children move with it.
			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			obj.position = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_localPosition(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localPosition a nil value");
			}

			LuaManager.Push(L, obj.localPosition);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_localPosition(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localPosition on a nil value");
			}

			// The position relative to the parent, which equals the world position when obj has no
			// parent.
			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			obj.localPosition = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_eulerAngles(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index eulerAngles a nil value");
			}

			LuaManager.Push(L, obj.eulerAngles);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_eulerAngles(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index eulerAngles on a nil value");
			}

			// Unity stores rotations as quaternions, so reading these angles back can give
			// equivalent but different numbers; for example, -90 may come back as 270.
			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			obj.eulerAngles = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_localEulerAngles(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localEulerAngles a nil value");
			}

			LuaManager.Push(L, obj.localEulerAngles);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_localEulerAngles(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localEulerAngles on a nil value");
			}

			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			obj.localEulerAngles = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_right(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index right a nil value");
			}

			LuaManager.Push(L, obj.right);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_right(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index right on a nil value");
			}

			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			// Assigning right, up or forward rotates obj so that this axis points along the given
			// vector.
			obj.right = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_up(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index up a nil value");
			}

			LuaManager.Push(L, obj.up);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_up(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index up on a nil value");
			}

			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			obj.up = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_forward(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index forward a nil value");
			}

			LuaManager.Push(L, obj.forward);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_forward(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index forward on a nil value");
			}

			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			obj.forward = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_rotation(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index rotation a nil value");
			}

			LuaManager.Push(L, obj.rotation);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_rotation(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index rotation on a nil value");
			}

			// Rotations arrive through GetQuaternion instead of GetVector3.
			UnityEngine.Quaternion arg0 = LuaManager.GetQuaternion(L, 3);
			obj.rotation = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_localRotation(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localRotation a nil value");
			}

			LuaManager.Push(L, obj.localRotation);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_localRotation(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localRotation on a nil value");
			}

			UnityEngine.Quaternion arg0 = LuaManager.GetQuaternion(L, 3);
			obj.localRotation = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_localScale(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localScale a nil value");
			}

			LuaManager.Push(L, obj.localScale);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_localScale(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localScale on a nil value");
			}

			UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 3);
			// Local scale is relative to the parent; the read-only lossyScale gives the world
			// result.
			obj.localScale = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_parent(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index parent a nil value");
			}

			LuaManager.Push(L, obj.parent);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_parent(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index parent on a nil value");
			}

			// The new parent comes from index 3 through GetNetObject. Assigning parent keeps the
			// world pose, like SetParent with worldPositionStays true.
			UnityEngine.Transform arg0 =(UnityEngine.Transform) LuaManager.GetNetObject(L, 3);
			obj.parent = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_worldToLocalMatrix(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index worldToLocalMatrix a nil value");
			}

			// Both matrices are read-only here and are pushed through LuaManager.Push.
			LuaManager.Push(L, obj.worldToLocalMatrix);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_localToWorldMatrix(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localToWorldMatrix a nil value");
			}

			LuaManager.Push(L, obj.localToWorldMatrix);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_root(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index root a nil value");
			}

			// The topmost Transform of obj's hierarchy, which is obj itself when it has no parent.
			LuaManager.Push(L, obj.root);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_childCount(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index childCount a nil value");
			}

			// Counts direct children only, matching GetChild's valid indices 0 to childCount-1.
			LuaManager.Push(L, obj.childCount);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_lossyScale(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index lossyScale a nil value");
			}

			// The world scale as Unity approximates it; it has no setter registered.
			LuaManager.Push(L, obj.lossyScale);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_hasChanged(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hasChanged a nil value");
			}

			// Unity sets this flag when the transform changes but does not clear it; scripts reset
			// it through set_hasChanged.
			LuaManager.Push(L, obj.hasChanged);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_hasChanged(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hasChanged on a nil value");
			}

			// The flag is read with GetBoolean from index 3, the setter value slot.
			bool arg0 = LuaManager.GetBoolean(L, 3);
			obj.hasChanged = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_hierarchyCapacity(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hierarchyCapacity a nil value");
			}

			LuaManager.Push(L, obj.hierarchyCapacity);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_hierarchyCapacity(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hierarchyCapacity on a nil value");
			}

			// The Lua number is truncated to int, so 64.9 becomes 64.
			int arg0 = (int)LuaManager.GetNumber(L, 3);
			obj.hierarchyCapacity = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_hierarchyCount(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hierarchyCount a nil value");
			}

			// Read-only; pushed through LuaManager.Push like the other integer property
			// childCount.
			LuaManager.Push(L, obj.hierarchyCount);
			return 1;
		}
	}
}
