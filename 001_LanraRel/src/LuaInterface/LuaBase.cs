namespace LuaInterface
{
	using System;

	/// <summary>
	/// A Lua value held from C# by a registry reference of its interpreter. BeginPCall, Push,
	/// PCall and EndPCall call it step by step with arguments of any type.
	/// </summary>
	public abstract class LuaBase
	{
		protected int _reference;
		protected LuaState _interpreter;

		int _callTop;
		int _callArgs;

		/// <summary>
		/// The reference is released on the main thread the next time the state drains its queue.
		/// </summary>
		~LuaBase()
		{
			if (_reference > 0 && _interpreter != null)
			{
				_interpreter.QueueUnref(_reference);
			}
		}

		/// <summary>
		/// Pushes the traceback handler and this value.
		/// </summary>
		public void BeginPCall()
		{
			IntPtr L = _interpreter.L;
			_callTop = LuaDLL.lua_gettop(L);
			_callArgs = 0;
			_interpreter.pushCSFunction(_interpreter.tracebackFunction);
			_interpreter.translator.push(L, this);
		}

		public void Push(object arg)
		{
			_interpreter.translator.push(_interpreter.L, arg);
			_callArgs++;
		}

		/// <summary>
		/// Calls with the pushed arguments; an error is logged and its message dropped.
		/// </summary>
		public void PCall()
		{
			IntPtr L = _interpreter.L;
			if (LuaDLL.lua_pcall(L, _callArgs, LuaDLL.LUA_MULTRET, _callTop + 1) != 0)
			{
				Console.Error.WriteLine(LuaDLL.lua_tostring(L, -1));
				LuaDLL.lua_settop(L, _callTop);
			}
		}

		/// <summary>
		/// Drops the results and the handler.
		/// </summary>
		public void EndPCall()
		{
			LuaDLL.lua_settop(_interpreter.L, _callTop);
		}
	}
}
