namespace LuaInterface
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// The Lua 5.1 C API over Debian's liblua5.1.so.0, with the C macros written in C#. Nothing
	/// here longjmps through managed frames: luaL_error and lua_call throw, and the trampoline of
	/// the state turns the exception into a Lua error on the Lua side.
	/// </summary>
	public static class LuaDLL
	{
		const string LUADLL = "liblua5.1.so.0";

		public const int LUA_MULTRET = -1;

		// State
		[DllImport(LUADLL)]
		public static extern IntPtr luaL_newstate();
		[DllImport(LUADLL)]
		public static extern void luaL_openlibs(IntPtr L);
		[DllImport(LUADLL)]
		public static extern void lua_close(IntPtr L);
		[DllImport(LUADLL)]
		public static extern IntPtr lua_atpanic(IntPtr L, IntPtr panicf);
		[DllImport(LUADLL)]
		public static extern IntPtr lua_newthread(IntPtr L);
		[DllImport(LUADLL)]
		public static extern int lua_resume(IntPtr L, int narg);
		[DllImport(LUADLL)]
		public static extern int lua_status(IntPtr L);
		[DllImport(LUADLL)]
		public static extern void lua_xmove(IntPtr from, IntPtr to, int n);
		[DllImport(LUADLL)]
		public static extern int lua_gc(IntPtr L, LuaGCOptions what, int data);

		// Stack
		[DllImport(LUADLL)]
		public static extern int lua_gettop(IntPtr L);
		[DllImport(LUADLL)]
		public static extern void lua_settop(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_pushvalue(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_remove(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_insert(IntPtr L, int index);

		public static void lua_pop(IntPtr L, int n)
		{
			lua_settop(L, -n - 1);
		}

		// Reading values
		[DllImport(LUADLL)]
		public static extern LuaTypes lua_type(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern double lua_tonumber(IntPtr L, int index);
		[DllImport(LUADLL, EntryPoint = "lua_toboolean")]
		static extern int lua_toboolean_raw(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern IntPtr lua_tolstring(IntPtr L, int index, out UIntPtr len);
		[DllImport(LUADLL)]
		public static extern UIntPtr lua_objlen(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern IntPtr lua_touserdata(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern int lua_rawequal(IntPtr L, int index1, int index2);

		public static bool lua_toboolean(IntPtr L, int index)
		{
			return lua_toboolean_raw(L, index) != 0;
		}

		/// <summary>
		/// UTF-8 text of a string or number (a number is converted in place); null otherwise.
		/// </summary>
		public static string lua_tostring(IntPtr L, int index)
		{
			UIntPtr len;
			IntPtr p = lua_tolstring(L, index, out len);
			if (p == IntPtr.Zero)
			{
				return null;
			}
			return Marshal.PtrToStringUTF8(p, (int)len);
		}

		public static int luaL_getn(IntPtr L, int index)
		{
			return (int)lua_objlen(L, index);
		}

		public static bool lua_isnil(IntPtr L, int index)
		{
			return lua_type(L, index) == LuaTypes.LUA_TNIL;
		}

		// Pushing values
		[DllImport(LUADLL)]
		public static extern void lua_pushnil(IntPtr L);
		[DllImport(LUADLL)]
		public static extern void lua_pushnumber(IntPtr L, double number);
		[DllImport(LUADLL, EntryPoint = "lua_pushboolean")]
		static extern void lua_pushboolean_raw(IntPtr L, int value);
		[DllImport(LUADLL)]
		public static extern void lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
		[DllImport(LUADLL)]
		public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
		[DllImport(LUADLL)]
		public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);

		public static void lua_pushboolean(IntPtr L, bool value)
		{
			lua_pushboolean_raw(L, value ? 1 : 0);
		}

		/// <summary>
		/// Pushes the UTF-8 bytes (NUL included); null pushes nil.
		/// </summary>
		public static void lua_pushstring(IntPtr L, string s)
		{
			if (s == null)
			{
				lua_pushnil(L);
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
		}

		/// <summary>
		/// Pushes a C# function through the trampoline of the state L belongs to; the delegate
		/// stays rooted while the state lives. n upvalues on the stack go to the function.
		/// </summary>
		public static void lua_pushstdcallcfunction(IntPtr L, LuaCSFunction function, int n = 0)
		{
			ObjectTranslator.FromState(L).interpreter.PushCSFunction(L, function, n);
		}

		// Tables
		[DllImport(LUADLL)]
		public static extern void lua_gettable(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_getfield(IntPtr L, int index, string k);
		[DllImport(LUADLL)]
		public static extern void lua_rawget(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_rawgeti(IntPtr L, int index, int n);
		[DllImport(LUADLL)]
		public static extern void lua_createtable(IntPtr L, int narr, int nrec);
		[DllImport(LUADLL)]
		public static extern IntPtr lua_newuserdata(IntPtr L, UIntPtr size);
		[DllImport(LUADLL)]
		public static extern int lua_getmetatable(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_settable(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_setfield(IntPtr L, int index, string k);
		[DllImport(LUADLL)]
		public static extern void lua_rawset(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern void lua_rawseti(IntPtr L, int index, int n);
		[DllImport(LUADLL)]
		public static extern int lua_setmetatable(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern int lua_next(IntPtr L, int index);
		[DllImport(LUADLL)]
		public static extern int luaL_newmetatable(IntPtr L, string tname);

		public static void lua_getglobal(IntPtr L, string name)
		{
			lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, name);
		}

		public static void lua_setglobal(IntPtr L, string name)
		{
			lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, name);
		}

		public static void lua_newtable(IntPtr L)
		{
			lua_createtable(L, 0, 0);
		}

		// References
		[DllImport(LUADLL)]
		public static extern int luaL_ref(IntPtr L, int t);
		[DllImport(LUADLL)]
		public static extern void luaL_unref(IntPtr L, int t, int reference);

		public static void lua_getref(IntPtr L, int reference)
		{
			lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
		}

		// Loading and calling
		[DllImport(LUADLL)]
		public static extern int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc);
		[DllImport(LUADLL, EntryPoint = "luaL_loadbuffer")]
		static extern int luaL_loadbuffer_raw(IntPtr L, byte[] buff, UIntPtr size, string name);

		public static int luaL_loadbuffer(IntPtr L, byte[] buff, int size, string name)
		{
			return luaL_loadbuffer_raw(L, buff, (UIntPtr)size, name);
		}

		/// <summary>
		/// Runs protected and throws the error as a LuaException, so an error never unwinds
		/// through the managed frame that called it.
		/// </summary>
		public static void lua_call(IntPtr L, int nArgs, int nResults)
		{
			if (lua_pcall(L, nArgs, nResults, 0) != 0)
			{
				string msg = lua_tostring(L, -1) ?? "error object is not a string";
				lua_pop(L, 1);
				throw new LuaException(msg);
			}
		}

		/// <summary>
		/// Raises msg as a Lua error: it throws, and the trampoline of the calling C# function
		/// hands the message to the Lua side. The int return lets callers write
		/// return luaL_error(...).
		/// </summary>
		public static int luaL_error(IntPtr L, string msg)
		{
			throw new LuaException(msg);
		}
	}
}
