namespace LuaInterface
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// A Lua table held by registry reference. Keys are used as given (a dotted string is one
	/// key); numbers come back as double and a missing key as null.
	/// </summary>
	public class LuaTable : LuaBase
	{
		public LuaTable(int reference, LuaState interpreter)
		{
			_reference = reference;
			_interpreter = interpreter;
		}

		public object this[string key]
		{
			get { return _interpreter.GetField(_reference, key); }
			set { _interpreter.SetField(_reference, key, value); }
		}

		public object this[object key]
		{
			get { return _interpreter.GetField(_reference, key); }
			set { _interpreter.SetField(_reference, key, value); }
		}

		public LuaFunction GetFunction(string name)
		{
			return this[name] as LuaFunction;
		}

		/// <summary>
		/// The function with this table passed as its first argument (self), as for T:name(...).
		/// </summary>
		public LuaFunction GetInstanceFunction(string name)
		{
			LuaFunction function = GetFunction(name);
			if (function != null)
			{
				function.SetInstanceTable(this);
			}
			return function;
		}

		/// <summary>
		/// A snapshot of the values, in lua_next order.
		/// </summary>
		public ICollection Values
		{
			get { return _Snapshot().Values; }
		}

		/// <summary>
		/// Enumerates a snapshot of the entries (raw, without metamethods).
		/// </summary>
		public IDictionaryEnumerator GetEnumerator()
		{
			return ((IDictionary)_Snapshot()).GetEnumerator();
		}

		Dictionary<object, object> _Snapshot()
		{
			IntPtr L = _interpreter.L;
			ObjectTranslator translator = _interpreter.translator;
			Dictionary<object, object> entries = new Dictionary<object, object>();
			int top = LuaDLL.lua_gettop(L);
			push(L);
			LuaDLL.lua_pushnil(L);
			while (LuaDLL.lua_next(L, top + 1) != 0)
			{
				entries[translator.getObject(L, -2)] = translator.getObject(L, -1);
				LuaDLL.lua_pop(L, 1);
			}
			LuaDLL.lua_settop(L, top);
			return entries;
		}

		public void push(IntPtr luaState)
		{
			LuaDLL.lua_getref(luaState, _reference);
		}

		public override string ToString()
		{
			return "table";
		}
	}
}
