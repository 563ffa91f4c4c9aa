/*
 * Exposes System.Enum to Lua scripts as the library "System.Enum" by pairing each Lua-visible name
 * with a static callback that reads its arguments off the Lua stack, calls the matching .NET
 * member and pushes the result back. Register must run once on a Lua state before scripts can
 * reach any of these names. Every callback checks the argument count from lua_gettop first and
 * raises a Lua error when no form of the member fits. Instance members expect the enum value at
 * stack index 1, and static members expect a System.Type there. The return value of each callback
 * is the number of results left on the stack.
 */
using LuaInterface;
using System;
using Lua;

namespace Lua.AutoWrap {
	/// <summary>
	/// Holds only static callbacks, so an instance carries no state and the empty constructor has
	/// no role in the binding.
	/// </summary>
	public class EnumWrap {
		public EnumWrap ()
		{
		}

		/// <summary>
		/// Builds the method table and an empty field table and hands both to
		/// LuaManager.RegisterLib with System.ValueType as the base type, matching the .NET
		/// inheritance of System.Enum.
		/// </summary>
		public static void Register (IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod ("New", New),
				new LuaMethod ("GetClassType", GetClassType),
				new LuaMethod ("__tostring", __tostring),
				new LuaMethod ("CompareTo", CompareTo),
				new LuaMethod ("Equals", Equals),
				new LuaMethod ("Format", Format),
				new LuaMethod ("GetHashCode", GetHashCode),
				new LuaMethod ("GetName", GetName),
				new LuaMethod ("GetNames", GetNames),
				new LuaMethod ("GetTypeCode", GetTypeCode),
				new LuaMethod ("GetUnderlyingType", GetUnderlyingType),
				new LuaMethod ("GetValues", GetValues),
				new LuaMethod ("IsDefined", IsDefined),
				new LuaMethod ("Parse", Parse),
				new LuaMethod ("ToObject", ToObject),
			};

			// Empty because System.Enum has no public fields or constants of its own to expose.
			LuaField[] fields = new LuaField[]{
			};

            LuaManager.RegisterLib(L, "System.Enum", typeof(System.Enum), regs, fields, typeof(System.ValueType));
        }

		/// <summary>
		/// Bound to the name "New" so that a script trying to construct System.Enum gets a clear
		/// Lua error instead of an instance.
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "System.Enum class does not have a constructor function");
			// Keeps every path returning a count, even though luaL_error raises a Lua error.
			return 0;
		}

		/// <summary>
		/// Pushes the System.Type object itself, which scripts can then pass as the enumType
		/// argument of GetNames, Parse, ToObject and the other static callbacks.
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(System.Enum));
			return 1;
		}

		/// <summary>
		/// 'public virtual string System.Enum.ToString()'
		/// 'public  System.Enum.ToString(string format)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int __tostring(IntPtr L)
		{
			// Lua calls the __tostring metamethod with just the value, so one argument maps to
			// ToString(). A second argument is passed through as a .NET format string, so "D" on a
			// value whose number is 2 yields "2".
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				System.Enum obj = (System.Enum)LuaManager.GetNetObject(L, 1);
				var ret = obj.ToString();
				
				LuaDLL.lua_pushstring(L, ret);
				
				return 1;
			} else if (count == 2) {
				System.Enum obj = (System.Enum)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				var ret = obj.ToString(arg0);
				
				LuaDLL.lua_pushstring(L, ret);
				
				return 1;
			} else {
				// The error text ends with the received argument count, appended directly to the
				// member name.
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.ToString" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public int System.Enum.CompareTo(object target)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int CompareTo(IntPtr L)
		{
			// Expects the enum value and another boxed value. CompareTo returns a negative, zero
			// or positive int, which is pushed as a Lua number, and .NET throws when the second
			// value is a different enum type.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.Enum obj = (System.Enum)LuaManager.GetNetObject(L, 1);
				object arg0 = LuaManager.GetNetObject(L, 2);
				int ret = obj.CompareTo(arg0);
				
				LuaDLL.lua_pushnumber(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.CompareTo" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public virtual bool System.Enum.Equals(object obj)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int Equals(IntPtr L)
		{
			// Compares through .NET Equals on the boxed objects, so the result depends on the .NET
			// values fetched by GetNetObject, not on Lua equality.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.Enum obj = (System.Enum)LuaManager.GetNetObject(L, 1);
				object arg0 = LuaManager.GetNetObject(L, 2);
				bool ret = obj.Equals(arg0);
				
				LuaDLL.lua_pushboolean(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.Equals" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static string System.Enum.Format(System.Type enumType, object value, string format)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int Format(IntPtr L)
		{
			// Static form: argument 1 is the enum Type, argument 2 the value and argument 3 a
			// format such as "G", "D", "X" or "F".
			int count = LuaDLL.lua_gettop(L);

			if (count == 3) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				object arg1 = LuaManager.GetNetObject(L, 2);
				string arg2 = LuaManager.GetString(L, 3);
				string ret = System.Enum.Format(arg0, arg1, arg2);
				
				LuaDLL.lua_pushstring(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.Format" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public virtual int System.Enum.GetHashCode()'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetHashCode(IntPtr L)
		{
			// The int hash is pushed as a Lua number, so scripts receive it as a plain number.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				System.Enum obj = (System.Enum)LuaManager.GetNetObject(L, 1);
				int ret = obj.GetHashCode();
				
				LuaDLL.lua_pushnumber(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.GetHashCode" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static string System.Enum.GetName(System.Type enumType, object value)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetName(IntPtr L)
		{
			// Looks up the constant name for a value of the enum Type at index 1, and the
			// resulting string is pushed as is.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				object arg1 = LuaManager.GetNetObject(L, 2);
				string ret = System.Enum.GetName(arg0, arg1);
				
				LuaDLL.lua_pushstring(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.GetName" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static string[] System.Enum.GetNames(System.Type enumType)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetNames(IntPtr L)
		{
			// The string array is passed to LuaManager.Push whole, so how scripts see it depends
			// on that conversion.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				string[] ret = System.Enum.GetNames(arg0);
				
				LuaManager.Push(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.GetNames" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public System.TypeCode System.Enum.GetTypeCode()'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetTypeCode(IntPtr L)
		{
			// Pushes the TypeCode of the enum's underlying type as its numeric value, so an
			// int-based enum gives 9 (TypeCode.Int32) rather than a name.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				System.Enum obj = (System.Enum)LuaManager.GetNetObject(L, 1);
				System.TypeCode ret = obj.GetTypeCode();
				
				LuaDLL.lua_pushnumber(L, (double)ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.GetTypeCode" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static System.Type System.Enum.GetUnderlyingType(System.Type enumType)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetUnderlyingType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Returns the underlying integral Type of the enum Type at index 1 as a .NET object,
			// not a number.
			if (count == 1) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				System.Type ret = System.Enum.GetUnderlyingType(arg0);
				
				LuaManager.Push(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.GetUnderlyingType" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static System.Array System.Enum.GetValues(System.Type enumType)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetValues(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The System.Array from GetValues goes to LuaManager.Push unchanged, and its elements
			// are boxed enum values.
			if (count == 1) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				System.Array ret = System.Enum.GetValues(arg0);
				
				LuaManager.Push(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.GetValues" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static bool System.Enum.IsDefined(System.Type enumType, object value)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int IsDefined(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// .NET throws when the value is neither a string nor of the enum's underlying type, so
			// a script should pass a value of the matching kind.
			if (count == 2) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				object arg1 = LuaManager.GetNetObject(L, 2);
				bool ret = System.Enum.IsDefined(arg0, arg1);
				
				LuaDLL.lua_pushboolean(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.IsDefined" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static object System.Enum.Parse(System.Type enumType, string value)'
		/// 'public static object System.Enum.Parse(System.Type enumType, string value, bool ignoreCase)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int Parse(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments parse case-sensitively. A third boolean selects ignoreCase, so "red"
			// matches a constant named Red only when it is true. .NET throws when no name matches.
			if (count == 2) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				string arg1 = LuaManager.GetString(L, 2);
				object returnValue = System.Enum.Parse(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 3) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				string arg1 = LuaManager.GetString(L, 2);
				bool arg2 = LuaManager.GetBoolean(L, 3);
				object returnValue = System.Enum.Parse(arg0, arg1, arg2);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.Parse" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static object System.Enum.ToObject(System.Type enumType, object value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, sbyte value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, short value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, int value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, byte value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, ushort value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, uint value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, ulong value)'
		/// 'public static object System.Enum.ToObject(System.Type enumType, long value)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int ToObject(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Picks an overload by testing the two stack slots against each candidate type in this
			// fixed order, and the first branch whose CheckTypes passes wins. Reordering these
			// branches can change which overload a given Lua number reaches.
			if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(ushort))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				// The cast drops any fraction of the Lua number before the value reaches ToObject.
				ushort arg1 = (ushort)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(sbyte))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				sbyte arg1 = (sbyte)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(ulong))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				ulong arg1 = (ulong)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(uint))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				uint arg1 = (uint)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(object))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				object arg1 = LuaManager.GetNetObject(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(short))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				short arg1 = (short)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(byte))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				byte arg1 = (byte)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(System.Type), typeof(long))) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				long arg1 = (long)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else if (count == 2) {
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				object returnValue = System.Enum.ToObject(arg0, arg1);
				LuaManager.Push(L, returnValue);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.ToObject" + count);
			}
			
			return 0;
		}
	}
}
