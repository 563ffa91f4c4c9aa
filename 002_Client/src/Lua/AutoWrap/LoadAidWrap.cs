/*
 * Exposes LoadAid reading operations to Lua scripts through LuaInterface callbacks. Register
 * builds a table of LuaMethod entries and hands it to LuaManager.RegisterLib under a name fetched
 * by numeric lookup, with no fields and object as the base type. Apart from DisposeEx, each
 * callback checks the Lua stack height and ignores the receiver in slot 1. It acts instead on the
 * object returned by MetadataManager.GetGlobalLoadAid() at the moment of the call, then pushes at
 * most one result. A wrong argument count raises a Lua error that includes the count received.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;
using Metadata;
using Unique;
using System.Collections;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Static bridge between Lua and LoadAid; scripts never reach LoadAid members except through
	/// the callbacks registered below.
	/// </summary>
	public class LoadAidWrap
	{
		/// <summary>
		/// Holds no state; every callback is static, so creating an instance has no effect on
		/// registration.
		/// </summary>
		public LoadAidWrap()
		{
		}
		/// <summary>
		/// Has to run on a Lua state before scripts can call any of these methods.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry pairs the string looked up by its number with the static callback that
			// Lua invokes for it.
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(157220), New),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(157230), GetClassType),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(339798), Dispose),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(339816), DisposeEx),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482850), EnumerateIDs),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482878), GetTexts),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482898), ReadBoolean),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482924), ReadByte),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482944), ReadColor),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482966), ReadDouble),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(482990), ReadInt16),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483012), ReadInt32),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483034), ReadInt64),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483056), ReadSByte),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483078), ReadSingle),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483102), ReadString),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483126), ReadUInt16),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483150), ReadUInt32),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483174), ReadUInt64),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483198), ReadVector2),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483224), ReadVector3),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483250), ReadVector4),
				new LuaMethod(Unique.ObfuscationHandler.AiVF0Wc6T(483276), Seek),
			};
			// No properties are exposed, so scripts use LoadAid only through the methods above.
			LuaField[] fields = new LuaField[]
			{
			};
			// typeof(LoadAid) ties the library to that .NET type, which GetClassType also returns;
			// object is passed as its base type.
			LuaManager.RegisterLib(L, Unique.ObfuscationHandler.AiVF0Wc6T(483288), typeof(LoadAid), regs, fields, typeof(object));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// Constructing LoadAid from Lua is refused: this call always raises a Lua error, so
			// scripts work only with the instance the other callbacks obtain themselves.
			LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(483324));
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object for LoadAid and reports one return value.
			LuaManager.Push(L, typeof(LoadAid));
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Dispose(IntPtr L)
		{
			// The count includes the receiver, so a method-style call obj:Dispose() gives 1; the
			// receiver is never read and the global LoadAid is disposed instead.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				self.Dispose();
				return 0;
			}
			else
			{
				// On any other count, such as 2 for obj:Dispose(x), the received count is appended
				// to the Lua error message.
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(483446) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DisposeEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// Unlike the other callbacks, this one uses the object passed in slot 1, cast to
				// IDisposable; an object that does not implement that interface makes the cast
				// throw InvalidCastException.
				IDisposable target = (IDisposable)LuaManager.GetNetObject(L, 1);
				target.DisposeEx();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(483554) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int EnumerateIDs(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Two values are expected: the receiver, which is ignored, and a type number in slot
			// 2.
			if (count == 2)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				ushort type;
				// The cast truncates the Lua number toward zero, so 5.9 selects type 5.
				type = (ushort)LuaManager.GetNumber(L, 2);
				IEnumerable<int> ret = self.EnumerateIDs(type);
				// The sequence is pushed exactly as LoadAid returns it; it is not copied into a
				// Lua table here.
				LuaManager.Push(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(483666) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetTexts(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				string[] ret = self.GetTexts();
				// The string array goes through LuaManager.Push, which takes general objects,
				// rather than through a raw LuaDLL push.
				LuaManager.Push(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(483784) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadBoolean(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				bool ret = self.ReadBoolean();
				// The result reaches Lua as a native boolean, not a number.
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(483894) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadByte(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				byte ret = self.ReadByte();
				// Byte values from 0 to 255 fit exactly in a Lua number.
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484010) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				UnityEngine.Color ret = self.ReadColor();
				// Color is a struct, so it goes through LuaManager.Push, which takes general
				// objects, rather than through a numeric push.
				LuaManager.Push(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484120) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadDouble(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				double ret = self.ReadDouble();
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484232) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadInt16(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				short ret = self.ReadInt16();
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484346) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadInt32(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				int ret = self.ReadInt32();
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484458) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadInt64(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				long ret = self.ReadInt64();
				// lua_pushnumber takes a double, so magnitudes above 2^53 lose precision:
				// 9007199254740993 arrives in Lua as 9007199254740992.
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484570) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadSByte(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				sbyte ret = self.ReadSByte();
				// Signed bytes keep their sign, so -128 arrives as -128.
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484682) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadSingle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				float ret = self.ReadSingle();
				// Widening float to double is exact, so Lua sees the same value LoadAid read.
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484794) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadString(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				string ret = self.ReadString();
				// The string is pushed with lua_pushstring as a plain Lua string, not as a .NET
				// object.
				LuaDLL.lua_pushstring(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(484908) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadUInt16(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				ushort ret = self.ReadUInt16();
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485022) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadUInt32(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				uint ret = self.ReadUInt32();
				// Every uint value from 0 to 4294967295 fits exactly in a double.
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485136) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadUInt64(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				ulong ret = self.ReadUInt64();
				// The same double conversion applies: ulong.MaxValue, 18446744073709551615,
				// arrives in Lua as 18446744073709551616.
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485250) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadVector2(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				UnityEngine.Vector2 ret = self.ReadVector2();
				// Like ReadColor, the vector struct goes through LuaManager.Push; ReadVector3 and
				// ReadVector4 below work the same way.
				LuaManager.Push(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485364) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadVector3(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				UnityEngine.Vector3 ret = self.ReadVector3();
				LuaManager.Push(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485480) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReadVector4(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				UnityEngine.Vector4 ret = self.ReadVector4();
				LuaManager.Push(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485596) + count);
				return 0;
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Seek(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Three values are expected: the receiver, which is ignored, a type number and an ID.
			// Both numbers are truncated toward zero when cast, so 2.5 and 10.9 become 2 and 10.
			if (count == 3)
			{
				LoadAid self = MetadataManager.GetGlobalLoadAid();
				ushort type;
				type = (ushort)LuaManager.GetNumber(L, 2);
				int id;
				id = (int)LuaManager.GetNumber(L, 3);
				bool ret = self.Seek(type, id);
				// The boolean from LoadAid.Seek is passed back unchanged, and the Lua caller must
				// check it itself.
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, Unique.ObfuscationHandler.AiVF0Wc6T(485712) + count);
				return 0;
			}
		}
	}
}
