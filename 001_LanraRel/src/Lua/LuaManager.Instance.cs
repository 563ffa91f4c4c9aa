using System;
using LuaInterface;

namespace Lua
{
	/// <summary>
	/// The game's single Lua state: created by Init, bound through LuaBinder, looked up by name.
	/// </summary>
	public partial class LuaManager
	{
		static LuaManager _instance;

		LuaState _luaState;
		bool _isInited;

		public static LuaManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new LuaManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Creates the state and starts binding the C# libraries; IsInited turns true when the
		/// binders report that they are done.
		/// </summary>
		public void Init()
		{
			_luaState = new LuaState();
			_isInited = false;
			LuaBinder.BindAll(_luaState.L, delegate { _isInited = true; });
		}

		public bool IsInited()
		{
			return _isInited;
		}

		public LuaState GetLuaState()
		{
			return _luaState;
		}

		public static ObjectTranslator GetTranslator()
		{
			return Instance.GetLuaState().translator;
		}

		/// <summary>
		/// A table by global name, dotted path from the globals, or loaded module name; null if
		/// the name leads to no table.
		/// </summary>
		public LuaTable GetLuaTable(string name)
		{
			return _GetByName(name) as LuaTable;
		}

		public LuaFunction GetLuaFunction(string name)
		{
			return _GetByName(name) as LuaFunction;
		}

		object _GetByName(string name)
		{
			_luaState.DrainUnrefs();
			IntPtr L = _luaState.L;
			int top = LuaDLL.lua_gettop(L);
			_luaState.PushByName(L, name);
			object value = _luaState.translator.getObject(L, -1);
			LuaDLL.lua_settop(L, top);
			return value;
		}

		public string GetTraceBack()
		{
			return GetTraceBack(_luaState.L);
		}

		/// <summary>
		/// A full Lua collection, after releasing the references of collected C# handles.
		/// </summary>
		public void CollectGarbage()
		{
			_luaState.DrainUnrefs();
			LuaDLL.lua_gc(_luaState.L, LuaGCOptions.LUA_GCCOLLECT, 0);
		}

		public void Dispose()
		{
			if (_luaState != null)
			{
				_luaState.Dispose();
				_luaState = null;
			}
			_isInited = false;
		}
	}
}
