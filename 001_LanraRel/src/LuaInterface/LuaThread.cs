namespace LuaInterface
{
	using System;

	/// <summary>
	/// A Lua coroutine running a function, resumed from C# (for example once per frame).
	/// </summary>
	public class LuaThread : LuaBase
	{
		IntPtr _thread;
		bool _started;
		bool _dead;

		public LuaThread(LuaState state, LuaFunction function)
		{
			_interpreter = state;
			_thread = LuaDLL.lua_newthread(state.L);
			_reference = LuaDLL.luaL_ref(state.L, LuaIndexes.LUA_REGISTRYINDEX);
			function.push(state.L);
			LuaDLL.lua_xmove(state.L, _thread, 1);
		}

		/// <summary>
		/// Runs the function until it first yields or ends.
		/// </summary>
		public void Start()
		{
			_started = true;
			_Resume();
		}

		/// <summary>
		/// Continues a started, suspended thread.
		/// </summary>
		public void Resume()
		{
			if (_started && LuaDLL.lua_status(_thread) == (int)LuaThreadStatus.LUA_YIELD)
			{
				_Resume();
			}
		}

		void _Resume()
		{
			if (_dead)
			{
				return;
			}
			int status = LuaDLL.lua_resume(_thread, 0);
			if (status == (int)LuaThreadStatus.LUA_YIELD)
			{
				LuaDLL.lua_settop(_thread, 0);
				return;
			}
			_dead = true;
			if (status != 0)
			{
				Console.Error.WriteLine("[LuaThread] {0}", LuaDLL.lua_tostring(_thread, -1));
			}
			LuaDLL.lua_settop(_thread, 0);
			LuaDLL.luaL_unref(_interpreter.L, LuaIndexes.LUA_REGISTRYINDEX, _reference);
			_reference = 0;
		}

		/// <summary>
		/// True once the function has returned or raised an error.
		/// </summary>
		public bool IsDead()
		{
			return _dead;
		}
	}
}
