/*
 * Exposes members of Client.Character.Character to Lua scripts through static callbacks that the
 * Lua runtime invokes with a raw state pointer. Each getter takes the indexed object from stack
 * slot 1, raises a Lua error when it is null, casts it to Character, pushes one value and returns
 * 1 as its result count. Each setter does the same lookup, then reads the new value from slot 3
 * and returns 0. Enum-typed members travel as plain integers in both directions. Some members,
 * such as MoveSpeed, have only a getter in this file, so these callbacks give Lua no way to assign
 * them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Client;
using Client.Character;
using LuaInterface;
using Lua;
using Lua.AutoWrap;
using Unique;
using Unique.Skill;
using UnityEngine;

namespace Lua.AutoWrap
{
	public partial class CharacterWrap
	{
		#region accessor auto wrap

		/// <summary>
		/// The attribute marks this static method as a callback with the LuaCSFunction delegate
		/// shape, so native Lua code can call it through a function pointer. Every accessor below
		/// carries it for the same reason.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_AttackSection(System.IntPtr L)
		{
			// Slot 1 holds the object being indexed, the obj in a Lua expression such as
			// obj.AttackSection. GetLuaObject returns it as an untyped managed object, which is
			// null when nothing usable is there.
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			// In the Lua C API, luaL_error raises an error and does not return normally. A null
			// object therefore surfaces in Lua as an error naming the property, and the cast below
			// is not reached.
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index AttackSection" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			// The cast has no type test in front of it. If slot 1 resolves to a managed object of
			// some other type, this throws InvalidCastException rather than producing a Lua error
			// message.
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			LuaManager.Push(L, __cl_gen_ret.AttackSection);


			// The return value is the number of results left on the Lua stack. Here 1 means the
			// value just pushed is what the Lua index expression evaluates to.
			return 1;
		}

		/// <summary>
		/// Handles assignments such as obj.AttackSection = v. The argument order matches Lua's
		/// __newindex convention of object, key, value, which is why slot 2 is skipped and the
		/// value is read from slot 3.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_AttackSection(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index AttackSection" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Casting a fractional Lua number to int truncates toward zero, so 3.9 stores 3 and
			// -2.5 stores -2. A number outside the int range gives an unspecified result in an
			// unchecked context.
			__cl_gen_ret.AttackSection = (int)LuaManager.GetNumber(L, 3);

			// Returning 0 tells Lua that the assignment leaves no results on the stack.
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_MainElement(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElement" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// MainElement is converted to its integer value before pushing. Lua scripts see and
			// compare numbers, not enum member names.
			LuaManager.Push(L, (int)__cl_gen_ret.MainElement);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_MainElement(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElement" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The number is cast first to int and then to ElementType. C# does not check that the
			// integer matches a defined member, so 2.6 stores the member whose value is 2, and an
			// undefined value is stored unchanged.
			__cl_gen_ret.MainElement = (ElementType)(int)LuaManager.GetNumber(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_MainElementValue(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElementValue" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// This file has only a getter for MainElementValue, so no setter callback here handles
			// Lua assignments to it.
			LuaManager.Push(L, __cl_gen_ret.MainElementValue);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_MoveSpeed(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MoveSpeed" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Read-only from Lua through these callbacks, because no set_MoveSpeed is defined in
			// this file.
			LuaManager.Push(L, __cl_gen_ret.MoveSpeed);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_MoveSpeedRate(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MoveSpeedRate" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Only a getter is provided for MoveSpeedRate. Whatever value the property computes at
			// the moment of the call is pushed as is.
			LuaManager.Push(L, __cl_gen_ret.MoveSpeedRate);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_EscapeSpeedRate(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index EscapeSpeedRate" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// EscapeSpeedRate, like MoveSpeedRate, has a getter but no setter in this file.
			LuaManager.Push(L, __cl_gen_ret.EscapeSpeedRate);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_IsNativeInThisClient(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsNativeInThisClient" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Pushes a Lua boolean. The matching setter below reads its value back with
			// GetBoolean.
			LuaManager.Push(L, __cl_gen_ret.IsNativeInThisClient);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_IsNativeInThisClient(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsNativeInThisClient" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// GetBoolean turns slot 3 into a C# bool. How non-boolean Lua values such as nil or
			// numbers are treated is decided inside LuaManager.
			__cl_gen_ret.IsNativeInThisClient = LuaManager.GetBoolean(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ID(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ID" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ID is pushed with the Push overload chosen by its static type. The setter below
			// converts the incoming value back through an int cast.
			LuaManager.Push(L, __cl_gen_ret.ID);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ID(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ID" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Truncation applies here as well, so assigning 12.7 stores ID 12. Scripts need to
			// pass whole numbers to get the exact ID they expect.
			__cl_gen_ret.ID = (int)LuaManager.GetNumber(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Camp(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Camp" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Camp is exposed as the integer value of its enum. The setter below turns that
			// integer back into the enum, so the value makes a full round trip.
			LuaManager.Push(L, (int)__cl_gen_ret.Camp);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_Camp(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Camp" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Writing 1 stores the EffectCampType whose underlying value is 1. No check is made
			// that the value names a defined camp.
			__cl_gen_ret.Camp = (EffectCampType)(int)LuaManager.GetNumber(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_HitWithOthers(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HitWithOthers" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// HitWithOthers is a boolean flag and is pushed as a Lua boolean.
			LuaManager.Push(L, __cl_gen_ret.HitWithOthers);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_HitWithOthers(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HitWithOthers" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The flag is overwritten directly from slot 3, with no other state changed in this
			// callback.
			__cl_gen_ret.HitWithOthers = LuaManager.GetBoolean(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ReceiveSkillEffect(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ReceiveSkillEffect" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ReceiveSkillEffect is read straight from the character and pushed unchanged.
			LuaManager.Push(L, __cl_gen_ret.ReceiveSkillEffect);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ReceiveSkillEffect(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ReceiveSkillEffect" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The value is assigned as a bool taken from slot 3, following the same rules as the
			// other boolean setters.
			__cl_gen_ret.ReceiveSkillEffect = LuaManager.GetBoolean(L, 3);

			return 0;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_FishingSubStatus(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index FishingSubStatus" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// FishingSubStatus is pushed as its integer enum value. It has no setter here, so Lua
			// can only observe it.
			LuaManager.Push(L, (int)__cl_gen_ret.FishingSubStatus);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_CampIndicatorType(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index CampIndicatorType" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// CampIndicatorType is also converted to int and exposed read-only through this file.
			LuaManager.Push(L, (int)__cl_gen_ret.CampIndicatorType);


			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ModelScale(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelScale" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ModelScale is pushed as a Lua number. The setter below narrows it back to float.
			LuaManager.Push(L, __cl_gen_ret.ModelScale);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ModelScale(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelScale" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The (float) cast narrows the Lua number to about seven significant digits, so 0.1 is
			// stored as the nearest float. The setter applies no range check, so zero or negative
			// scales pass straight to the property.
			__cl_gen_ret.ModelScale = (float)LuaManager.GetNumber(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ModelAlpha(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelAlpha" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ModelAlpha follows the same float round trip as ModelScale.
			LuaManager.Push(L, __cl_gen_ret.ModelAlpha);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ModelAlpha(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelAlpha" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// This setter does no clamping, so a value outside 0 to 1 is handed to the ModelAlpha
			// property unchanged.
			__cl_gen_ret.ModelAlpha = (float)LuaManager.GetNumber(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ModelEmission(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelEmission" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ModelEmission goes through the Push overload that matches its type. It is read back
			// in the setter with GetColor.
			LuaManager.Push(L, __cl_gen_ret.ModelEmission);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ModelEmission(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelEmission" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// GetColor reads slot 3 as a UnityEngine.Color, so Lua must pass a value that
			// LuaManager can convert to a Color.
			__cl_gen_ret.ModelEmission = LuaManager.GetColor(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ModelXRay(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelXRay" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ModelXRay uses the same Color round trip as ModelEmission.
			LuaManager.Push(L, __cl_gen_ret.ModelXRay);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ModelXRay(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelXRay" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The Color from slot 3 replaces the current ModelXRay value in a single assignment.
			__cl_gen_ret.ModelXRay = LuaManager.GetColor(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ModelVisible(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelVisible" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ModelVisible is pushed as a Lua boolean.
			LuaManager.Push(L, __cl_gen_ret.ModelVisible);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ModelVisible(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelVisible" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The boolean from slot 3 is assigned to ModelVisible directly.
			__cl_gen_ret.ModelVisible = LuaManager.GetBoolean(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_ModelGender(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelGender" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// ModelGender crosses to Lua as the integer value of its GenderType enum.
			LuaManager.Push(L, (int)__cl_gen_ret.ModelGender);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_ModelGender(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelGender" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The number is truncated to int and then cast to GenderType, with no check that a
			// matching member exists.
			__cl_gen_ret.ModelGender = (GenderType)(int)LuaManager.GetNumber(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_IsSkillInvisible(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsSkillInvisible" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// IsSkillInvisible has only a getter here, so Lua can read the value but not assign it
			// through these callbacks.
			LuaManager.Push(L, __cl_gen_ret.IsSkillInvisible);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_WeaponVisible(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index WeaponVisible" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// WeaponVisible is pushed as a boolean. It can be set through set_WeaponVisible below.
			LuaManager.Push(L, __cl_gen_ret.WeaponVisible);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_WeaponVisible(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index WeaponVisible" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The boolean taken from slot 3 replaces WeaponVisible.
			__cl_gen_ret.WeaponVisible = LuaManager.GetBoolean(L, 3);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_UseWeaponActionPostfix(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index UseWeaponActionPostfix" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// UseWeaponActionPostfix is exposed as a Lua boolean in both directions.
			LuaManager.Push(L, __cl_gen_ret.UseWeaponActionPostfix);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_UseWeaponActionPostfix(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index UseWeaponActionPostfix" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// Assigns the flag from slot 3, following the same boolean conversion as the other
			// setters in this file.
			__cl_gen_ret.UseWeaponActionPostfix = LuaManager.GetBoolean(L, 3);

			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int get_MaxManuallyMoveDistance(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MaxManuallyMoveDistance" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// MaxManuallyMoveDistance is pushed as a Lua number.
			LuaManager.Push(L, __cl_gen_ret.MaxManuallyMoveDistance);


			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static private int set_MaxManuallyMoveDistance(System.IntPtr L)
		{
			object __cl_object = LuaManager.GetLuaObject(L, 1);
			
			if (__cl_object == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MaxManuallyMoveDistance" + " a null value ");
			}
			
			Client.Character.Character __cl_gen_ret;
			__cl_gen_ret = (Client.Character.Character)__cl_object;
			// The value is narrowed to float with no range check, so a negative or zero distance
			// from Lua is stored as given.
			__cl_gen_ret.MaxManuallyMoveDistance = (float)LuaManager.GetNumber(L, 3);

			return 0;
		}
		#endregion
	}
}
