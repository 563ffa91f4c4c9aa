/*
 * Exposes Unique.Physics.PhysicsObject to Lua scripts. Register hands the interpreter two tables,
 * one of callable methods and one of property accessors, and each entry is a static callback that
 * reads its arguments from the Lua stack, calls the matching member on the C# object and pushes
 * any result back. Method callbacks take the object from stack index 1 and their arguments from
 * index 2 on, and each accepts exactly one argument count, raising a Lua error for any other.
 * Property callbacks also take the object from index 1, and setters read the new value from index
 * 3, following the (object, key, value) order of a Lua assignment. Every callback returns the
 * number of values it left on the stack for Lua to receive.
 */
using System;
using Unique.Physics;
using LuaInterface;
using Lua;
using Unique;
using UnityEngine;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state. Lua reaches members only through the name strings in Register, so renaming a
	/// Lua-visible member means changing the string there, not the C# method name.
	/// </summary>
	public class PhysicsObjectWrap
	{
		public static void Register(IntPtr L)
		{
			// These strings are the names Lua code calls. Each one maps to exactly one callback
			// below, and a name left out of this list has no binding from Lua.
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("FixPhysicsCenter", FixPhysicsCenter),
				new LuaMethod("FixPhysicsStepOffset", FixPhysicsStepOffset),
				new LuaMethod("PhysicsAutoMove", PhysicsAutoMove),
				new LuaMethod("PhysicsMove", PhysicsMove),
				new LuaMethod("ResetAutoMoveTimer", ResetAutoMoveTimer),
				new LuaMethod("SetPosition", SetPosition),
				new LuaMethod("Tick", Tick),
				new LuaMethod("TranslateTo", TranslateTo),
			};

			// Each entry pairs a getter with a setter. Controller, PhysicsVelocity,
			// PhysicsIsGrounded and LastCollisionFlags get a null setter, so they have no write
			// callback from Lua.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("Controller", get_Controller, null),
				new LuaField("PhysicsLayer", get_PhysicsLayer, set_PhysicsLayer),
				new LuaField("PhysicsDetectCollisions", get_PhysicsDetectCollisions, set_PhysicsDetectCollisions),
				new LuaField("PhysicsRadius", get_PhysicsRadius, set_PhysicsRadius),
				new LuaField("PhysicsCenter", get_PhysicsCenter, set_PhysicsCenter),
				new LuaField("PhysicsHeight", get_PhysicsHeight, set_PhysicsHeight),
				new LuaField("PhysicsSlopeLimit", get_PhysicsSlopeLimit, set_PhysicsSlopeLimit),
				new LuaField("PhysicsStepOffset", get_PhysicsStepOffset, set_PhysicsStepOffset),
				new LuaField("PhysicsVelocity", get_PhysicsVelocity, null),
				new LuaField("PhysicsIsGrounded", get_PhysicsIsGrounded, null),
				new LuaField("PhysicsHasGravity", get_PhysicsHasGravity, set_PhysicsHasGravity),
				new LuaField("PhysicsGravity", get_PhysicsGravity, set_PhysicsGravity),
				new LuaField("PhysicsVerticalSpeed", get_PhysicsVerticalSpeed, set_PhysicsVerticalSpeed),
				new LuaField("LastCollisionFlags", get_LastCollisionFlags, null),
			};

			// Both tables are registered under the full type name, with the TransformObject type
			// passed last. This must run before any script refers to that name.
			LuaManager.RegisterLib(L, "Unique.Physics.PhysicsObject", typeof(Unique.Physics.PhysicsObject), regs, fields, typeof(Unique.TransformObject));
		}

		/// <summary>
		/// The attribute lets native Lua code call this static method on ahead-of-time compiled
		/// platforms. Every callback below carries it for the same reason.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns how many values are on the stack, which here equals the number of
			// arguments passed. Only zero is accepted, so New() succeeds and New(x) raises an
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Unique.Physics.PhysicsObject obj = new Unique.Physics.PhysicsObject();
				// The new object is pushed as the single result, matching the return of 1.
				LuaManager.Push(L, obj);
				return 1;
			}

			// luaL_error raises a Lua error and does not return here, so the return below only
			// satisfies the signature. The count is appended directly after the name, so a call
			// with two arguments gives a message ending in "New2".
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Unique.Physics.PhysicsObject.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the Type object for PhysicsObject without reading the stack, so any arguments
			// passed are ignored.
			LuaManager.Push(L, typeof(Unique.Physics.PhysicsObject));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FixPhysicsCenter(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// A count of 1 means the stack holds only the object itself, as passed by a colon call
			// such as obj:FixPhysicsCenter().
			if (count == 1)
			{
				// The explicit cast throws InvalidCastException if index 1 holds a different .NET
				// type. A null reference passes the cast and only fails at the method call below.
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				obj.FixPhysicsCenter();
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.FixPhysicsCenter" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FixPhysicsStepOffset(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// As with FixPhysicsCenter, the only accepted stack content is the object itself.
			if (count == 1)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				obj.FixPhysicsStepOffset();
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.FixPhysicsStepOffset" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int PhysicsAutoMove(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Expects three values: the object, a Vector3 at index 2 and a number at index 3.
			if (count == 3)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// The Lua number is narrowed to float before the call, so digits beyond float
				// precision are lost. For example, 0.1 arrives as the nearest float value.
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				obj.PhysicsAutoMove(arg0, arg1);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.PhysicsAutoMove" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int PhysicsMove(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Accepts the object plus one Vector3. A missing or extra argument falls through to
			// the error below.
			if (count == 2)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				obj.PhysicsMove(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.PhysicsMove" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ResetAutoMoveTimer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes no arguments besides the object. Any extra argument, such as
			// obj:ResetAutoMoveTimer(0), is rejected.
			if (count == 1)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				obj.ResetAutoMoveTimer();
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.ResetAutoMoveTimer" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetPosition(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				// The number is cast straight to UnityEngine.Space, whose members are World = 0
				// and Self = 1, so passing 1 selects Self. Other integers become enum values that
				// have no named member.
				UnityEngine.Space arg1 = (UnityEngine.Space)LuaManager.GetNumber(L, 3);
				obj.SetPosition(arg0, arg1);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.SetPosition" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Tick(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Accepts the object plus one number, which is forwarded to Tick as a float.
			if (count == 2)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.Tick" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int TranslateTo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes the same argument layout as PhysicsAutoMove: the object, a Vector3 at index 2
			// and a number at index 3.
			if (count == 3)
			{
				Unique.Physics.PhysicsObject obj = (Unique.Physics.PhysicsObject)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				obj.TranslateTo(arg0, arg1);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Physics.PhysicsObject.Unique.Physics.PhysicsObject.TranslateTo" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Controller(IntPtr L)
		{
			// A null from GetLuaObject makes luaL_error raise, so the cast below never receives
			// null on the error path.
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Controller on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The Controller value is pushed as the getter's single result.
			LuaManager.Push(L, objRet.Controller);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsLayer(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsLayer on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsLayer);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsLayer(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsLayer on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The assigned value sits at index 3, after the object and the key. The cast to int
			// truncates toward zero, so 3.9 becomes 3 and -1.5 becomes -1.
			objRet.PhysicsLayer = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsDetectCollisions(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsDetectCollisions on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsDetectCollisions);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsDetectCollisions(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsDetectCollisions on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// Reads the assigned flag from index 3, as in obj.PhysicsDetectCollisions = false.
			objRet.PhysicsDetectCollisions = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsRadius on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsRadius);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsRadius on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The Lua number is narrowed to float before the property is set.
			objRet.PhysicsRadius = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsCenter(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsCenter on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsCenter);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsCenter(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsCenter on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The Vector3 is read from index 3, using the same conversion the method callbacks
			// apply at index 2.
			objRet.PhysicsCenter = LuaManager.GetVector3(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsHeight(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsHeight on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsHeight);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsHeight(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsHeight on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// Uses the same float narrowing as the other numeric setters. A value of 2 from Lua
			// arrives as 2f.
			objRet.PhysicsHeight = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsSlopeLimit(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsSlopeLimit on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsSlopeLimit);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsSlopeLimit(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsSlopeLimit on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The value is forwarded without range checks in this callback, so limits, if any, are
			// applied by the property itself.
			objRet.PhysicsSlopeLimit = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsStepOffset(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsStepOffset on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsStepOffset);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsStepOffset(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsStepOffset on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The value comes from index 3 and is narrowed to float, like the other numeric
			// setters.
			objRet.PhysicsStepOffset = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsVelocity(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsVelocity on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// PhysicsVelocity is registered with a null setter, so this getter is its only access
			// from Lua.
			LuaManager.Push(L, objRet.PhysicsVelocity);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsIsGrounded(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsIsGrounded on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// PhysicsIsGrounded is also read-only from Lua. It is pushed on each read, so a script
			// must read it again after movement to see a new value.
			LuaManager.Push(L, objRet.PhysicsIsGrounded);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsHasGravity(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsHasGravity on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsHasGravity);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsHasGravity(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsHasGravity on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// Writes the flag from index 3. The getter above reads the same property.
			objRet.PhysicsHasGravity = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsGravity(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsGravity on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsGravity);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsGravity(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsGravity on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The assigned number is narrowed to float before it reaches the property.
			objRet.PhysicsGravity = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsVerticalSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsVerticalSpeed on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			LuaManager.Push(L, objRet.PhysicsVerticalSpeed);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsVerticalSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsVerticalSpeed on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// Lua can both read and write this value, unlike PhysicsVelocity, which has no setter.
			objRet.PhysicsVerticalSpeed = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LastCollisionFlags(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index LastCollisionFlags on a nil value");
			}

			Unique.Physics.PhysicsObject objRet = (Unique.Physics.PhysicsObject)obj;
			// The value is cast to int so Lua receives a plain number, and scripts test it with
			// numeric or bitwise operations rather than enum members.
			LuaManager.Push(L, (int)objRet.LastCollisionFlags);
			return 1;
		}
	}
}
