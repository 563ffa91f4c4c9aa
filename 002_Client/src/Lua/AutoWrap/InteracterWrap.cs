/*
 * Exposes the game's Interacter type to Lua scripts as a library named
 * Client.StageUnits.Interacter, with six callable functions and six read/write properties.
 * Register is the entry point: it pairs each Lua-visible name with a static callback here and
 * hands both tables to LuaManager.RegisterLib. Each callback reads its arguments from fixed Lua
 * stack slots, converts them through LuaManager, forwards the call to the Interacter, and returns
 * how many values it pushed back. Methods check the exact argument count and raise a Lua error
 * naming the count they received; property accessors instead raise a Lua error when slot 1 holds
 * no object.
 */
using System;
using Client.StageUnits;
using Lua;
using LuaInterface;
using Metadata;
using Unique;
using UnityEngine;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state; every member used by Lua is static and takes only the native state pointer,
	/// so the empty constructor is never needed for the binding to work.
	/// </summary>
	public class InteracterWrap
	{
		public InteracterWrap()
		{
		}

		/// <summary>
		/// Must run once against a state before any Lua script refers to the Interacter library.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// The six method entries map Lua names to New, GetClassType, CheckInteractive,
			// Dispose, DisposeEx and OnInteract, in that order.
			LuaMethod[] array = new LuaMethod[6]
			{
				new LuaMethod(EncryptedStrings.Get(157220), new LuaCSFunction(New)),
				new LuaMethod(EncryptedStrings.Get(157230), new LuaCSFunction(GetClassType)),
				new LuaMethod(EncryptedStrings.Get(466290), new LuaCSFunction(CheckInteractive)),
				new LuaMethod(EncryptedStrings.Get(339798), new LuaCSFunction(Dispose)),
				new LuaMethod(EncryptedStrings.Get(339816), new LuaCSFunction(DisposeEx)),
				new LuaMethod(EncryptedStrings.Get(466326), new LuaCSFunction(OnInteract))
			};
			// Each field entry pairs a getter with its setter, so every one of the six properties
			// can be both read and assigned from Lua.
			LuaField[] array2 = new LuaField[6]
			{
				new LuaField(EncryptedStrings.Get(466350), new LuaCSFunction(get_interactText), new LuaCSFunction(set_interactText)),
				new LuaField(EncryptedStrings.Get(466378), new LuaCSFunction(get_interactSpriteAtlas), new LuaCSFunction(set_interactSpriteAtlas)),
				new LuaField(EncryptedStrings.Get(466420), new LuaCSFunction(get_interactSpriteName), new LuaCSFunction(set_interactSpriteName)),
				new LuaField(EncryptedStrings.Get(466460), new LuaCSFunction(get_position), new LuaCSFunction(set_position)),
				new LuaField(EncryptedStrings.Get(466480), new LuaCSFunction(get_sqrtRange), new LuaCSFunction(set_sqrtRange)),
				new LuaField(EncryptedStrings.Get(319122), new LuaCSFunction(get_IsInteractive), new LuaCSFunction(set_IsInteractive))
			};
			// typeof(object) is passed as the base type, so Lua sees no parent class other than
			// object.
			LuaManager.RegisterLib(L, "Client.StageUnits.Interacter", typeof(Interacter), array, array2, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// The constructor accepts exactly three arguments: a call with two or four fails here
			// instead of using defaults.
			if (num == 3)
			{
				// The slots are fixed by position: 1 must be an IInteractive, 2 a vector, 3 an
				// InteractMetadata; a value of the wrong C# type in slot 1 or 3 makes the cast
				// throw InvalidCastException.
				IInteractive unit = (IInteractive)LuaManager.GetNetObject(L, 1);
				Vector3 position = LuaManager.GetVector3(L, 2);
				InteractMetadata meta = (InteractMetadata)LuaManager.GetNetObject(L, 3);
				Interacter o = new Interacter(unit, position, meta);
				LuaManager.Push(L, o);
				return 1;
			}
			// The received count is appended to the message, so a call with 2 arguments reports 2.
			LuaDLL.luaL_error(L, EncryptedStrings.Get(466502) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Takes no arguments and ignores any that are passed; it always pushes the Interacter
			// Type object.
			LuaManager.Push(L, typeof(Interacter));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int CheckInteractive(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Interacter interacter = (Interacter)LuaManager.GetNetObject(L, 1);
				// The result of CheckInteractive goes back to Lua as a single boolean.
				bool flag = interacter.CheckInteractive();
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, EncryptedStrings.Get(466608) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Dispose(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Interacter interacter = (Interacter)LuaManager.GetNetObject(L, 1);
				interacter.Dispose();
				// Returns 0 because nothing is pushed, so the Lua call yields no values.
				return 0;
			}
			LuaDLL.luaL_error(L, EncryptedStrings.Get(466740) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DisposeEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Casts to IDisposable rather than Interacter, so any pushed object implementing
				// IDisposable is accepted here.
				IDisposable disposable = (IDisposable)LuaManager.GetNetObject(L, 1);
				disposable.DisposeEx();
				return 0;
			}
			LuaDLL.luaL_error(L, EncryptedStrings.Get(466854) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnInteract(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Interacter interacter = (Interacter)LuaManager.GetNetObject(L, 1);
				// Like Dispose, this returns no values to Lua.
				interacter.OnInteract();
				return 0;
			}
			LuaDLL.luaL_error(L, EncryptedStrings.Get(466972) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_interactText(IntPtr L)
		{
			// Every getter reads only slot 1, the object being indexed, and raises a Lua error if
			// that slot holds no object.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467092));
			}
			Interacter interacter = (Interacter)luaObject;
			LuaManager.Push(L, interacter.interactText);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_interactText(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467180));
			}
			Interacter interacter = (Interacter)luaObject;
			// Setters take the new value from slot 3 because an index assignment puts the target
			// object in slot 1, the key in slot 2 and the value in slot 3.
			interacter.interactText = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_interactSpriteAtlas(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467268));
			}
			Interacter interacter = (Interacter)luaObject;
			LuaManager.Push(L, interacter.interactSpriteAtlas);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_interactSpriteAtlas(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467370));
			}
			Interacter interacter = (Interacter)luaObject;
			interacter.interactSpriteAtlas = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_interactSpriteName(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467472));
			}
			Interacter interacter = (Interacter)luaObject;
			LuaManager.Push(L, interacter.interactSpriteName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_interactSpriteName(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467572));
			}
			Interacter interacter = (Interacter)luaObject;
			interacter.interactSpriteName = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_position(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467672));
			}
			Interacter interacter = (Interacter)luaObject;
			LuaManager.Push(L, interacter.position);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_position(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467752));
			}
			Interacter interacter = (Interacter)luaObject;
			// A Lua assignment replaces the whole position with the vector read from slot 3.
			interacter.position = LuaManager.GetVector3(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_sqrtRange(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467832));
			}
			Interacter interacter = (Interacter)luaObject;
			LuaManager.Push(L, interacter.sqrtRange);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_sqrtRange(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467914));
			}
			Interacter interacter = (Interacter)luaObject;
			// Lua numbers are converted to float here, so a value such as 0.1 is stored with float
			// precision rather than double precision.
			interacter.sqrtRange = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_IsInteractive(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(319956));
			}
			Interacter interacter = (Interacter)luaObject;
			LuaManager.Push(L, interacter.IsInteractive);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_IsInteractive(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, EncryptedStrings.Get(467996));
			}
			Interacter interacter = (Interacter)luaObject;
			// Slot 3 is read with LuaManager.GetBoolean and stored directly in IsInteractive.
			interacter.IsInteractive = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
