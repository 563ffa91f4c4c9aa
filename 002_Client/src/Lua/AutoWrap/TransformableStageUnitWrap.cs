/*
 * Exposes TransformableStageUnit to Lua scripts. Register hands LuaManager.RegisterLib a table of
 * named static callbacks plus one Name property, and each callback then serves one Lua call. Each
 * method callback follows the same path: it reads the argument count with lua_gettop and picks an
 * overload by that count. Where two overloads share a count, LuaManager.CheckTypes decides between
 * them. The callback then unwraps stack slot 1 as the unit, converts the remaining slots to Unity
 * values, calls the unit's method and pushes any result. The returned int is the number of values
 * left on the Lua stack for the caller. The class keeps no state of its own.
 */
using System;
using LuaInterface;
using Unique;
using Unique.StageUnits;
using UnityEngine;

namespace Lua.AutoWrap
{
	public class TransformableStageUnitWrap
	{
		public TransformableStageUnitWrap()
		{
		}

		/// <summary>
		/// Scripts reach the callbacks below only through the names registered here.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each LuaMethod pairs the name a Lua script calls with one static callback below.
			// Scripts see the string, not the C# method name, so renaming a string changes the
			// script interface without touching the callback.
			LuaMethod[] lUaMethods = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(TransformableStageUnitWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(TransformableStageUnitWrap.GetClassType)), new LuaMethod("AttachChild", new LuaCSFunction(TransformableStageUnitWrap.AttachChild)), new LuaMethod("Destroy", new LuaCSFunction(TransformableStageUnitWrap.Destroy)), new LuaMethod("DetachChild", new LuaCSFunction(TransformableStageUnitWrap.DetachChild)), new LuaMethod("GetChildCount", new LuaCSFunction(TransformableStageUnitWrap.GetChildCount)), new LuaMethod("GetEulerAngles", new LuaCSFunction(TransformableStageUnitWrap.GetEulerAngles)), new LuaMethod("GetForward", new LuaCSFunction(TransformableStageUnitWrap.GetForward)), new LuaMethod("GetInstanceID", new LuaCSFunction(TransformableStageUnitWrap.GetInstanceID)), new LuaMethod("GetLocalToWorldMatrix", new LuaCSFunction(TransformableStageUnitWrap.GetLocalToWorldMatrix)), new LuaMethod("GetPosition", new LuaCSFunction(TransformableStageUnitWrap.GetPosition)), new LuaMethod("GetRight", new LuaCSFunction(TransformableStageUnitWrap.GetRight)), new LuaMethod("GetRoot", new LuaCSFunction(TransformableStageUnitWrap.GetRoot)), new LuaMethod("GetRotation", new LuaCSFunction(TransformableStageUnitWrap.GetRotation)), new LuaMethod("GetScale", new LuaCSFunction(TransformableStageUnitWrap.GetScale)), new LuaMethod("GetTransformObject", new LuaCSFunction(TransformableStageUnitWrap.GetTransformObject)), new LuaMethod("GetUp", new LuaCSFunction(TransformableStageUnitWrap.GetUp)), new LuaMethod("GetWorldToLocalMatrix", new LuaCSFunction(TransformableStageUnitWrap.GetWorldToLocalMatrix)), new LuaMethod("ResetTransformTimer", new LuaCSFunction(TransformableStageUnitWrap.ResetTransformTimer)), new LuaMethod("RotateTo", new LuaCSFunction(TransformableStageUnitWrap.RotateTo)), new LuaMethod("ScaleTo", new LuaCSFunction(TransformableStageUnitWrap.ScaleTo)), new LuaMethod("SetEulerAngles", new LuaCSFunction(TransformableStageUnitWrap.SetEulerAngles)), new LuaMethod("SetPosition", new LuaCSFunction(TransformableStageUnitWrap.SetPosition)), new LuaMethod("SetRotation", new LuaCSFunction(TransformableStageUnitWrap.SetRotation)), new LuaMethod("SetScale", new LuaCSFunction(TransformableStageUnitWrap.SetScale)), new LuaMethod("Tick", new LuaCSFunction(TransformableStageUnitWrap.Tick)), new LuaMethod("TranslateTo", new LuaCSFunction(TransformableStageUnitWrap.TranslateTo)) };
			// Name is the only property exposed here, with get_Name as its reader and set_Name as
			// its writer; no other field or property of the unit is reachable from Lua through
			// this wrapper.
			LuaField[] luaFieldArray = new LuaField[] { new LuaField("Name", new LuaCSFunction(TransformableStageUnitWrap.get_Name), new LuaCSFunction(TransformableStageUnitWrap.set_Name)) };
			// The class is registered under its full namespace name with TransformableStageUnit as
			// the wrapped type, and StageUnit is passed as the final type argument beside it.
			LuaManager.RegisterLib(L, "Unique.StageUnits.TransformableStageUnit", typeof(TransformableStageUnit), lUaMethods, luaFieldArray, typeof(StageUnit));
		}

		/// <summary>
		/// Registered as New, yet it always raises a Lua error, so Lua code cannot construct a
		/// TransformableStageUnit through this table.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "No constructor for type Unique.StageUnits.TransformableStageUnit");
			return 0;
		}

		/// <summary>
		/// Pushes the System.Type object itself, not an instance, and returns 1 for that single
		/// result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(TransformableStageUnit));
			return 1;
		}

		/// <summary>
		/// Accepts six call shapes: 2, 3 or 4 arguments, with the child given either as a
		/// TransformObject or as a Unity Transform. A third argument is read with GetVector3 and a
		/// fourth with GetQuaternion.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int AttachChild(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// The typed check must come before the untyped branch of the same count. In the
			// reverse order the TransformObject overload would never be reached and every child
			// would be cast to Transform.
			if (num == 2 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(TransformObject)))
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				netObject.AttachChild((TransformObject)LuaManager.GetNetObject(L, 2));
				return 0;
			}
			// Fallback for two arguments when CheckTypes rejects them: slot 2 is cast to
			// Transform, so a value of another type makes the cast throw InvalidCastException
			// rather than raise a Lua argument error.
			if (num == 2)
			{
				TransformableStageUnit transformableStageUnit = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				transformableStageUnit.AttachChild((Transform)LuaManager.GetNetObject(L, 2));
				return 0;
			}
			// Same ordering as the two-argument case: the TransformObject-plus-table check runs
			// first and the Transform cast is only the fallback.
			if (num == 3 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(TransformObject), typeof(LuaTable)))
			{
				TransformableStageUnit transformableStageUnit1 = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				TransformObject netObject1 = (TransformObject)LuaManager.GetNetObject(L, 2);
				transformableStageUnit1.AttachChild(netObject1, LuaManager.GetVector3(L, 3));
				return 0;
			}
			if (num == 3)
			{
				TransformableStageUnit netObject2 = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				netObject2.AttachChild((Transform)LuaManager.GetNetObject(L, 2), LuaManager.GetVector3(L, 3));
				return 0;
			}
			// Four arguments add a rotation from slot 4, read after the Vector3 from slot 3.
			if (num == 4 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(TransformObject), typeof(LuaTable), typeof(LuaTable)))
			{
				TransformableStageUnit transformableStageUnit2 = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				TransformObject transformObject = (TransformObject)LuaManager.GetNetObject(L, 2);
				transformableStageUnit2.AttachChild(transformObject, LuaManager.GetVector3(L, 3), LuaManager.GetQuaternion(L, 4));
				return 0;
			}
			if (num == 4)
			{
				TransformableStageUnit transformableStageUnit3 = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				transformableStageUnit3.AttachChild((Transform)LuaManager.GetNetObject(L, 2), LuaManager.GetVector3(L, 3), LuaManager.GetQuaternion(L, 4));
				return 0;
			}
			// The count is appended straight after the method name, so five arguments yield a
			// message ending in "AttachChild5". Only counts other than 2, 3 or 4 land here.
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.AttachChild", num));
			return 0;
		}

		/// <summary>
		/// Forwards to the unit's Destroy with no arguments. Passing anything beyond the unit
		/// itself, such as obj:Destroy(true), makes the count 2 and raises the error below.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Destroy(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).Destroy();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.Destroy", num));
			return 0;
		}

		/// <summary>
		/// Mirrors the two-argument AttachChild dispatch: a TransformObject when CheckTypes agrees,
		/// otherwise slot 2 is cast to Transform.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DetachChild(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(TransformObject)))
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				netObject.DetachChild((TransformObject)LuaManager.GetNetObject(L, 2));
				return 0;
			}
			if (num == 2)
			{
				TransformableStageUnit transformableStageUnit = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				transformableStageUnit.DetachChild((Transform)LuaManager.GetNetObject(L, 2));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.DetachChild", num));
			return 0;
		}

		/// <summary>
		/// The int count is pushed with lua_pushnumber, so Lua receives it as a number value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetChildCount(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				int childCount = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetChildCount();
				LuaDLL.lua_pushnumber(L, childCount);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetChildCount", num));
			return 0;
		}

		/// <summary>
		/// With only the unit on the stack, the angles are read in Space.World. A second argument
		/// is a number cast through int to UnityEngine.Space, where 0 selects World and 1 selects
		/// Self.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetEulerAngles(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Vector3 eulerAngles = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetEulerAngles(Space.World);
				LuaManager.Push(L, eulerAngles);
				return 1;
			}
			if (num == 2)
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				// Slot 2 is read as a double and truncated by the int cast, so 1.7 becomes 1
				// (Self); the cast itself does not reject values outside the enum's range.
				Vector3 eulerAngle = netObject.GetEulerAngles((Space)(int)LuaManager.GetNumber(L, 2));
				LuaManager.Push(L, eulerAngle);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetEulerAngles", num));
			return 0;
		}

		/// <summary>
		/// Takes no arguments beyond the unit and pushes the returned Vector3 as one Lua result;
		/// GetRight and GetUp below follow the same shape.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetForward(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Vector3 forward = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetForward();
				LuaManager.Push(L, forward);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetForward", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetInstanceID(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				int instanceID = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetInstanceID();
				LuaDLL.lua_pushnumber(L, instanceID);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetInstanceID", num));
			return 0;
		}

		/// <summary>
		/// One argument in, one pushed Matrix4x4 out; GetWorldToLocalMatrix below has the same
		/// shape.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetLocalToWorldMatrix(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Matrix4x4 localToWorldMatrix = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetLocalToWorldMatrix();
				LuaManager.Push(L, localToWorldMatrix);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetLocalToWorldMatrix", num));
			return 0;
		}

		/// <summary>
		/// Defaults to Space.World with one argument, like GetEulerAngles and GetRotation. Passing
		/// 1 as the second argument reads the position in Space.Self instead.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetPosition(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Vector3 position = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetPosition(Space.World);
				LuaManager.Push(L, position);
				return 1;
			}
			if (num == 2)
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				Vector3 vector3 = netObject.GetPosition((Space)(int)LuaManager.GetNumber(L, 2));
				LuaManager.Push(L, vector3);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetPosition", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetRight(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Vector3 right = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetRight();
				LuaManager.Push(L, right);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetRight", num));
			return 0;
		}

		/// <summary>
		/// The unit's GetRoot returns a GameObject, so Lua receives that Unity object rather than
		/// another wrapped unit.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetRoot(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				GameObject root = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetRoot();
				LuaManager.Push(L, root);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetRoot", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetRotation(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Quaternion rotation = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetRotation(Space.World);
				LuaManager.Push(L, rotation);
				return 1;
			}
			if (num == 2)
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				Quaternion quaternion = netObject.GetRotation((Space)(int)LuaManager.GetNumber(L, 2));
				LuaManager.Push(L, quaternion);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetRotation", num));
			return 0;
		}

		/// <summary>
		/// Unlike the other getters here, the one-argument form defaults to Space.Self, not
		/// Space.World. A script that wants world scale must pass 0 explicitly.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetScale(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Vector3 scale = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetScale(Space.Self);
				LuaManager.Push(L, scale);
				return 1;
			}
			if (num == 2)
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				Vector3 vector3 = netObject.GetScale((Space)(int)LuaManager.GetNumber(L, 2));
				LuaManager.Push(L, vector3);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetScale", num));
			return 0;
		}

		/// <summary>
		/// The pushed value is typed only as the ITransformObject interface, whatever concrete
		/// object the unit returns for it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetTransformObject(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				ITransformObject transformObject = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetTransformObject();
				LuaManager.Push(L, transformObject);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetTransformObject", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetUp(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Vector3 up = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetUp();
				LuaManager.Push(L, up);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetUp", num));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetWorldToLocalMatrix(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Matrix4x4 worldToLocalMatrix = ((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).GetWorldToLocalMatrix();
				LuaManager.Push(L, worldToLocalMatrix);
				return 1;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.GetWorldToLocalMatrix", num));
			return 0;
		}

		/// <summary>
		/// Accepts exactly one argument, the unit; any extra argument raises the error below.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ResetTransformTimer(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).ResetTransformTimer();
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.ResetTransformTimer", num));
			return 0;
		}

		/// <summary>
		/// The two overloads are told apart by count alone, with no CheckTypes call. Three
		/// arguments mean a Quaternion from slot 2 and a number; four mean two Vector3 values from
		/// slots 2 and 3 followed by the number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int RotateTo(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).RotateTo(LuaManager.GetQuaternion(L, 2), (float)LuaManager.GetNumber(L, 3));
				return 0;
			}
			if (num == 4)
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				Vector3 vector3 = LuaManager.GetVector3(L, 2);
				Vector3 vector31 = LuaManager.GetVector3(L, 3);
				// The trailing number is narrowed from double to float before the call, as with
				// every float parameter in this wrapper.
				netObject.RotateTo(vector3, vector31, (float)LuaManager.GetNumber(L, 4));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.RotateTo", num));
			return 0;
		}

		/// <summary>
		/// Both overloads take three arguments, so the type check chooses. A table in slot 2
		/// followed by a value CheckTypes accepts as float selects the Vector3 overload. Otherwise
		/// slot 2 is read as a number, so ScaleTo(2, t) passes 2 as the float first argument.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ScaleTo(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(LuaTable), typeof(float)))
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).ScaleTo(LuaManager.GetVector3(L, 2), (float)LuaManager.GetNumber(L, 3));
				return 0;
			}
			// Reached whenever the check above fails, including when slot 3 is not accepted as a
			// float; slot 2 is then read with GetNumber.
			if (num == 3)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).ScaleTo((float)LuaManager.GetNumber(L, 2), (float)LuaManager.GetNumber(L, 3));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.ScaleTo", num));
			return 0;
		}

		/// <summary>
		/// Defaults to Space.World with two arguments; a third argument is the Space given as a
		/// number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEulerAngles(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetEulerAngles(LuaManager.GetVector3(L, 2), Space.World);
				return 0;
			}
			if (num == 3)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetEulerAngles(LuaManager.GetVector3(L, 2), (Space)(int)LuaManager.GetNumber(L, 3));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.SetEulerAngles", num));
			return 0;
		}

		/// <summary>
		/// Same pattern as SetEulerAngles: SetPosition(pos) writes in Space.World, and
		/// SetPosition(pos, 1) writes in Space.Self.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPosition(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetPosition(LuaManager.GetVector3(L, 2), Space.World);
				return 0;
			}
			if (num == 3)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetPosition(LuaManager.GetVector3(L, 2), (Space)(int)LuaManager.GetNumber(L, 3));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.SetPosition", num));
			return 0;
		}

		/// <summary>
		/// Takes three shapes: a quaternion alone in Space.World, two tables read as Vector3 values
		/// with no Space, or a quaternion plus a Space number. With three arguments, the CheckTypes
		/// test asking for tables in slots 2 and 3 runs first; if it fails, the call falls to the
		/// quaternion-plus-Space overload.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetRotation(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetRotation(LuaManager.GetQuaternion(L, 2), Space.World);
				return 0;
			}
			if (num == 3 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(LuaTable), typeof(LuaTable)))
			{
				TransformableStageUnit netObject = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				Vector3 vector3 = LuaManager.GetVector3(L, 2);
				netObject.SetRotation(vector3, LuaManager.GetVector3(L, 3));
				return 0;
			}
			if (num == 3)
			{
				TransformableStageUnit transformableStageUnit = (TransformableStageUnit)LuaManager.GetNetObject(L, 1);
				Quaternion quaternion = LuaManager.GetQuaternion(L, 2);
				transformableStageUnit.SetRotation(quaternion, (Space)(int)LuaManager.GetNumber(L, 3));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.SetRotation", num));
			return 0;
		}

		/// <summary>
		/// Handles four branches from two counts. With two arguments, a table in slot 2 means a
		/// Vector3 scale and anything else a single float, both in Space.Self to match GetScale.
		/// With three, the check asks for a table and an int, and any failure falls through to the
		/// float branch, so SetScale(2, 0) sets a float scale of 2 in Space.World.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetScale(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(LuaTable)))
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetScale(LuaManager.GetVector3(L, 2), Space.Self);
				return 0;
			}
			if (num == 2)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetScale((float)LuaManager.GetNumber(L, 2), Space.Self);
				return 0;
			}
			if (num == 3 && LuaManager.CheckTypes(L, 1, typeof(TransformableStageUnit), typeof(LuaTable), typeof(int)))
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetScale(LuaManager.GetVector3(L, 2), (Space)(int)LuaManager.GetNumber(L, 3));
				return 0;
			}
			if (num == 3)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).SetScale((float)LuaManager.GetNumber(L, 2), (Space)(int)LuaManager.GetNumber(L, 3));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.SetScale", num));
			return 0;
		}

		/// <summary>
		/// Requires exactly the unit and one number, which is narrowed to float before reaching the
		/// unit's Tick.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Tick(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).Tick((float)LuaManager.GetNumber(L, 2));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.Tick", num));
			return 0;
		}

		/// <summary>
		/// Requires exactly three arguments: a Vector3 from slot 2 and a number from slot 3
		/// narrowed to float.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int TranslateTo(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				((TransformableStageUnit)LuaManager.GetNetObject(L, 1)).TranslateTo(LuaManager.GetVector3(L, 2), (float)LuaManager.GetNumber(L, 3));
				return 0;
			}
			LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Unique.StageUnits.TransformableStageUnit.TranslateTo", num));
			return 0;
		}

		/// <summary>
		/// Unlike the method callbacks, the property accessors read slot 1 with GetLuaObject and
		/// test it for null, raising a Lua error that names the property.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Name(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
			TransformableStageUnit transformableStageUnit = (TransformableStageUnit)luaObject;
			LuaManager.Push(L, transformableStageUnit.Name);
			return 1;
		}

		/// <summary>
		/// The new value is taken from slot 3, not slot 2, and converted with GetString; slot 2 is
		/// not read at all.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_Name(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
			((TransformableStageUnit)luaObject).Name = LuaManager.GetString(L, 3);
			return 0;
		}
	}
}
