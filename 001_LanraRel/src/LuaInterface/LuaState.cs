namespace LuaInterface
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// One Lua 5.1 state with the standard libraries, the translator and the luanet table. Every
	/// C# function handed to Lua goes through one trampoline: it catches any exception (luaL_error
	/// throws) and returns an error mark, and a Lua wrapper raises the message with error(), so no
	/// Lua error ever unwinds through a managed frame.
	/// </summary>
	public class LuaState : IDisposable
	{
		public IntPtr L;
		public ObjectTranslator translator;
		public LuaCSFunction tracebackFunction;

		/// <summary>
		/// The address pushed as light userdata in front of an error message.
		/// </summary>
		static readonly IntPtr _errorMark = Marshal.AllocHGlobal(1);

		/// <summary>
		/// Lua side of the runtime, run once per state: the error-raising wrapper, protected table
		/// access, global lookup by name and the library tables RegisterLib fills.
		/// </summary>
		const string _runtimeChunk = @"
local MARK, G = ...
local error, rawequal, rawget, rawset, select, type, setmetatable, tostring =
	error, rawequal, rawget, rawset, select, type, setmetatable, tostring
local gmatch, loaded = string.gmatch, package.loaded

local function check(...)
	if rawequal((...), MARK) then error((select(2, ...)), 0) end
	return ...
end

local function wrap(f)
	return function(...) return check(f(...)) end
end

local function get(t, k) return t[k] end
local function set(t, k, v) t[k] = v end

local function path(t, name)
	for part in gmatch(name, '[^%.]+') do
		local tt = type(t)
		if tt ~= 'table' and tt ~= 'userdata' then return nil end
		t = t[part]
	end
	return t
end

local function find(name)
	local v = rawget(G, name)
	if v == nil then v = path(G, name) end
	if v == nil then v = loaded[name] end
	return v
end

local function ensure(name)
	local t = G
	for part in gmatch(name, '[^%.]+') do
		local v = rawget(t, part)
		if v == nil then v = {} rawset(t, part, v) end
		t = v
	end
	return t
end

local function library(mt, lib, base)
	mt.lib, mt.base = lib, base
	mt.get = mt.get or {}
	mt.set = mt.set or {}
	mt.__index = function(o, k)
		local m = mt
		while m do
			local v = rawget(m.lib, k)
			if v ~= nil then return v end
			local g = m.get[k]
			if g then return g(o, k) end
			m = m.base
		end
		return nil
	end
	mt.__newindex = function(o, k, v)
		local m = mt
		while m do
			local s = m.set[k]
			if s then s(o, k, v) return end
			if m.get[k] then error('field or property ' .. tostring(k) .. ' is read-only', 2) end
			m = m.base
		end
		if type(o) == 'table' then rawset(o, k, v)
		else error('field or property ' .. tostring(k) .. ' does not exist', 2) end
	end
	setmetatable(lib, mt)
end

local function callable(f)
	return function(_, ...) return f(...) end
end

return wrap, get, set, find, ensure, library, callable
";

		readonly Dictionary<LuaCSFunction, int> _functionRefs = new Dictionary<LuaCSFunction, int>();
		readonly List<Delegate> _rooted = new List<Delegate>();
		readonly ConcurrentQueue<int> _unrefs = new ConcurrentQueue<int>();
		LuaCSFunction _panic;
		IntPtr _currentThread;
		internal int wrapRef, getRef, setRef, findRef, ensureRef, libraryRef, callableRef;

		public LuaState()
		{
			L = LuaDLL.luaL_newstate();
			LuaDLL.luaL_openlibs(L);
			_panic = Panic;
			LuaDLL.lua_atpanic(L, Marshal.GetFunctionPointerForDelegate(_panic));

			byte[] chunk = Encoding.UTF8.GetBytes(_runtimeChunk);
			LuaDLL.luaL_loadbuffer(L, chunk, chunk.Length, "=LuaState");
			LuaDLL.lua_pushlightuserdata(L, _errorMark);
			LuaDLL.lua_pushvalue(L, LuaIndexes.LUA_GLOBALSINDEX);
			LuaDLL.lua_call(L, 2, 7);
			callableRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			libraryRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			ensureRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			findRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			setRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			getRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			wrapRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

			translator = new ObjectTranslator(this, L);
			tracebackFunction = LuaStatic.traceback;
			PushCSFunction(L, LuaStatic.print, 0);
			LuaDLL.lua_setglobal(L, "print");
		}

		/// <summary>
		/// Lua calls this on an error outside any protected call and then exits the process.
		/// </summary>
		int Panic(IntPtr luaState)
		{
			try
			{
				LuaStatic.panic(luaState);
			}
			catch (Exception e)
			{
				System.Console.Error.WriteLine(e.Message);
			}
			return 0;
		}

		/// <summary>
		/// The thread (main or coroutine) whose call into C# is running; the main thread when
		/// none is.
		/// </summary>
		internal IntPtr CurrentThread
		{
			get { return _currentThread != IntPtr.Zero ? _currentThread : L; }
		}

		/// <summary>
		/// Pushes the C# function onto luaState (any thread of this state) as a Lua function that
		/// calls it through the trampoline. n upvalues on the stack go to the C function.
		/// </summary>
		internal void PushCSFunction(IntPtr luaState, LuaCSFunction function, int n)
		{
			int reference;
			if (n == 0 && _functionRefs.TryGetValue(function, out reference))
			{
				LuaDLL.lua_rawgeti(luaState, LuaIndexes.LUA_REGISTRYINDEX, reference);
				return;
			}
			LuaCSFunction trampoline = delegate(IntPtr state)
			{
				IntPtr previous = _currentThread;
				_currentThread = state;
				try
				{
					return function(state);
				}
				catch (Exception e)
				{
					string message = e is LuaException ? e.Message : e.ToString();
					LuaDLL.lua_settop(state, 0);
					LuaDLL.lua_pushlightuserdata(state, _errorMark);
					LuaDLL.lua_pushstring(state, message);
					return 2;
				}
				finally
				{
					_currentThread = previous;
				}
			};
			_rooted.Add(function);
			_rooted.Add(trampoline);
			LuaDLL.lua_pushcclosure(luaState, Marshal.GetFunctionPointerForDelegate(trampoline), n);
			LuaDLL.lua_rawgeti(luaState, LuaIndexes.LUA_REGISTRYINDEX, wrapRef);
			LuaDLL.lua_insert(luaState, -2);
			LuaDLL.lua_call(luaState, 1, 1);
			if (n == 0)
			{
				LuaDLL.lua_pushvalue(luaState, -1);
				_functionRefs[function] = LuaDLL.luaL_ref(luaState, LuaIndexes.LUA_REGISTRYINDEX);
			}
		}

		public void pushCSFunction(LuaCSFunction function)
		{
			PushCSFunction(L, function, 0);
		}

		/// <summary>
		/// Runs the registry function helper with the values on top of the stack (nArgs of them),
		/// protected; an error comes back as a LuaScriptException.
		/// </summary>
		internal void CallHelper(IntPtr luaState, int helper, int nArgs, int nResults)
		{
			LuaDLL.lua_rawgeti(luaState, LuaIndexes.LUA_REGISTRYINDEX, helper);
			LuaDLL.lua_insert(luaState, -nArgs - 1);
			if (LuaDLL.lua_pcall(luaState, nArgs, nResults, 0) != 0)
			{
				string message = LuaDLL.lua_tostring(luaState, -1);
				LuaDLL.lua_pop(luaState, 1);
				throw new LuaScriptException(message, string.Empty);
			}
		}

		/// <summary>
		/// Pushes the value a name leads to: a global, a dotted path from the globals, or a loaded
		/// module; nil if none.
		/// </summary>
		internal void PushByName(IntPtr luaState, string name)
		{
			LuaDLL.lua_pushstring(luaState, name);
			CallHelper(luaState, findRef, 1, 1);
		}

		/// <summary>
		/// t[key] for the table or userdata held by reference; metamethods apply.
		/// </summary>
		internal object GetField(int reference, object key)
		{
			DrainUnrefs();
			int top = LuaDLL.lua_gettop(L);
			LuaDLL.lua_getref(L, reference);
			translator.push(L, key);
			CallHelper(L, getRef, 2, 1);
			object value = translator.getObject(L, -1);
			LuaDLL.lua_settop(L, top);
			return value;
		}

		internal void SetField(int reference, object key, object value)
		{
			int top = LuaDLL.lua_gettop(L);
			LuaDLL.lua_getref(L, reference);
			translator.push(L, key);
			translator.push(L, value);
			CallHelper(L, setRef, 3, 0);
			LuaDLL.lua_settop(L, top);
		}

		/// <summary>
		/// Called by finalizers of LuaBase values (any thread).
		/// </summary>
		internal void QueueUnref(int reference)
		{
			_unrefs.Enqueue(reference);
		}

		/// <summary>
		/// Releases the references of collected LuaBase values.
		/// </summary>
		internal void DrainUnrefs()
		{
			int reference;
			while (L != IntPtr.Zero && _unrefs.TryDequeue(out reference))
			{
				LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
			}
		}

		/// <summary>
		/// Compiles and runs the chunk; returns its results, or throws LuaScriptException with the
		/// error and traceback.
		/// </summary>
		public object[] DoString(string chunk)
		{
			DrainUnrefs();
			int oldTop = LuaDLL.lua_gettop(L);
			byte[] bytes = Encoding.UTF8.GetBytes(chunk);
			pushCSFunction(tracebackFunction);
			if (LuaDLL.luaL_loadbuffer(L, bytes, bytes.Length, "chunk") != 0
				|| LuaDLL.lua_pcall(L, 0, LuaDLL.LUA_MULTRET, oldTop + 1) != 0)
			{
				string message = LuaDLL.lua_tostring(L, -1);
				LuaDLL.lua_settop(L, oldTop);
				throw new LuaScriptException(message, string.Empty);
			}
			return PopResults(oldTop + 2, oldTop);
		}

		object[] PopResults(int first, int oldTop)
		{
			int top = LuaDLL.lua_gettop(L);
			object[] results = new object[Math.Max(0, top - first + 1)];
			for (int i = first; i <= top; i++)
			{
				results[i - first] = translator.getObject(L, i);
			}
			LuaDLL.lua_settop(L, oldTop);
			return results;
		}

		/// <summary>
		/// The function a global name or dotted path leads to; null if it is not a function.
		/// </summary>
		public LuaFunction GetFunction(string name)
		{
			DrainUnrefs();
			int top = LuaDLL.lua_gettop(L);
			PushByName(L, name);
			object value = translator.getObject(L, -1);
			LuaDLL.lua_settop(L, top);
			return value as LuaFunction;
		}

		public LuaTable NewTable(int narr, int nrec)
		{
			LuaDLL.lua_createtable(L, narr, nrec);
			return new LuaTable(LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX), this);
		}

		public bool compareRef(int ref1, int ref2)
		{
			LuaDLL.lua_getref(L, ref1);
			LuaDLL.lua_getref(L, ref2);
			bool equal = LuaDLL.lua_rawequal(L, -1, -2) != 0;
			LuaDLL.lua_pop(L, 2);
			return equal;
		}

		public object getObject(int reference, string field)
		{
			return GetField(reference, field);
		}

		public object getObject(int reference, object field)
		{
			return GetField(reference, field);
		}

		public void setObject(int reference, string field, object value)
		{
			SetField(reference, field, value);
		}

		public void setObject(int reference, object field, object value)
		{
			SetField(reference, field, value);
		}

		/// <summary>
		/// Calls the function (any callable value) with the arguments; returns all its results.
		/// </summary>
		public object[] callFunction(object function, object[] args)
		{
			int oldTop = LuaDLL.lua_gettop(L);
			pushCSFunction(tracebackFunction);
			translator.push(L, function);
			int n = args == null ? 0 : args.Length;
			for (int i = 0; i < n; i++)
			{
				translator.push(L, args[i]);
			}
			if (LuaDLL.lua_pcall(L, n, LuaDLL.LUA_MULTRET, oldTop + 1) != 0)
			{
				string message = LuaDLL.lua_tostring(L, -1);
				LuaDLL.lua_settop(L, oldTop);
				throw new LuaScriptException(message, string.Empty);
			}
			return PopResults(oldTop + 2, oldTop);
		}

		/// <summary>
		/// Closes the state; the C# functions handed to it are released afterwards.
		/// </summary>
		public void Dispose()
		{
			if (L == IntPtr.Zero)
			{
				return;
			}
			LuaDLL.lua_close(L);
			translator.Release();
			L = IntPtr.Zero;
			_functionRefs.Clear();
			_rooted.Clear();
		}
	}
}
