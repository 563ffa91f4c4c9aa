using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LuaInterface {
    /// <summary>
    /// This class represents the result of Lua function.
    /// </summary>
    public struct LuaResult {
        /// <summary>
        /// A pointer points to the lua status
        /// </summary>
        private IntPtr _luaState;

        /// <summary>
        /// The lua stack pointer (`lua_top`) before performing the function,
        /// used to set `lua_top` to normal
        /// </summary>
        private int _oldTop;

        /// <summary>
        /// The translator to translate lua result to objects
        /// </summary>
        private ObjectTranslator _translator;

        /// <summary>
        /// Flag to indicate that whether user has set lua stack to normal
        /// </summary>
        private bool _isOldTopSet;

        /// <summary>
        /// The error message (if has) when performing the function
        /// </summary>
        private string _errorText;

        /// <summary>
        /// Constructs an lua result from raw info
        /// </summary>
        /// <param name="luaState">pointer points to the lua status</param>
        /// <param name="oldTop">the lua stack pointer (`lua_top`) before
        /// performing the function, used to set `lua_top` to normal</param>
        /// <param name="translator">the result from lua is a lua hidden data,
        /// need to translate it to objects.</param>
        public LuaResult(IntPtr luaState, int oldTop, ObjectTranslator translator,
                         string errorText) {
            // _oldTop must be the top captured before the traceback handler was pushed, since
            // results are read at _oldTop + 2.
            _luaState = luaState;
            _oldTop = oldTop;
            _translator = translator;
            _errorText = errorText;
            _isOldTopSet = false;
        }

        /// <summary>
        /// Tries to get the result of calling to a boolean
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetBool(out bool result, bool defaultValue) {
            // fail fast and safe
            if (HasError()) {
                result = defaultValue;
                return false;
            }

            // Slot _oldTop + 1 holds the traceback handler, so the first return value is at
            // _oldTop + 2.
            int t = _oldTop + 2;
            LuaTypes luaType = LuaDLL.lua_type(_luaState, t);
            // Only a real boolean counts: nil or a number gives defaultValue, with no Lua
            // truthiness applied.
            bool success = (luaType == LuaTypes.LUA_TBOOLEAN);
            if (success) {
                result = LuaDLL.lua_toboolean(_luaState, t);
            } else {
                result = defaultValue;
            }
            // Every getter resets the stack, so only one getter may be used per result; a second
            // one reads whatever now sits above the old top.
            SetOldTop();
            return success;
        }
        
        /// <summary>
        /// Tries to get the result of calling to a 32-bits integer
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetInt(out int result, int defaultValue) {
            // fail fast and safe
            if (HasError()) {
                result = defaultValue;
                return false;
            }

            // Error results skip the stack entirely; _CallFunction already reset it.
            double number;
            bool success = this.TryGetDouble(out number, defaultValue);
            // Truncates toward zero: 2.9 gives 2, -2.9 gives -2. Values outside the int range give
            // an unspecified int.
            result = (int)number;
            return success;
        }

        /// <summary>
        /// Tries to get the result of calling to a double
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetDouble(out double result, double defaultValue) {
            // fail fast and safe
            if (HasError()) {
                result = defaultValue;
                return false;
            }

            int t = _oldTop + 2;
            LuaTypes type = LuaDLL.lua_type(_luaState, t);
            // Only LUA_TNUMBER is accepted; numeric strings such as "12" fail and yield
            // defaultValue.
            bool success = (type == LuaTypes.LUA_TNUMBER);
            if (success) {
                result = LuaDLL.lua_tonumber(_luaState, t);
            } else {
                result = defaultValue;
            }
            SetOldTop();
            return success;
        }

        /// <summary>
        /// Tries to get the result of calling to a string
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetString(out string result, string defaultValue) {
            // fail fast and safe
            if (HasError()) {
                result = defaultValue;
                return false;
            }

            int t = _oldTop + 2;
            LuaTypes type = LuaDLL.lua_type(_luaState, t);
            // Only LUA_TSTRING is accepted; numbers are not converted to text here.
            bool success = (type == LuaTypes.LUA_TSTRING);
#pragma warning disable 252
            if (success) {
                result = LuaDLL.lua_tostring(_luaState, t);
            } else {
                result = defaultValue;
            }
#pragma warning restore 252
            SetOldTop();
            return success;
        }

        /// <summary>
        /// Gets the result of calling as boolean
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>result of calling if successful, `defaultValue` if casting failed</returns>
        public bool GetBoolean(bool defaultValue = false) {
            TryGetBool(out var ret, defaultValue);
            return ret;
        }

        /// <summary>
        /// Gets the result of calling as a 32-bits integer
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>result of calling if successful, `defaultValue` if casting failed</returns>
        public int GetInt32(int defaultValue = 0) {
            // The default goes through double and back, so it comes back unchanged for any int.
            double ret;
            this.TryGetDouble(out ret, defaultValue);
            return (int)ret;
        }

        /// <summary>
        /// Gets the result of calling as a double
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>result of calling if successful, `defaultValue` if casting failed</returns>
        public double GetDouble(double defaultValue = 0) {
            double res;
            this.TryGetDouble(out res, defaultValue);
            return res;
        }

        /// <summary>
        /// Gets the result of calling as a string
        /// </summary>
        /// <param name="defaultValue">value to return if failed</param>
        /// <returns>result of calling if successful, `defaultValue` if casting failed</returns>
        public string GetString(string defaultValue = "") {
            string res;
            this.TryGetString(out res, defaultValue);
            return res;
        }

        /// <summary>
        /// Gets the result of calling, treated as
        /// arbitrary Lua object to its corresponding C# object
        /// </summary>
        /// <returns>
        /// result of calling (`object`) if successful, `null` if converting failed
        /// </returns>
        public object GetObject() {
            // fail fast and safe
            if (HasError()) {
                return null;
            }

            // Whatever value is at the first result slot is converted, including nil.
            object result = _translator.getObject(_luaState, _oldTop + 2);
            SetOldTop();

            return result;
        }
    
        /// <summary>
        /// Tries to get the result of calling to a list of 32-bits integer
        /// </summary>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetList(List<int> list) {
            return this._TryGetList<int>(list, _lpfnIntListGetter);
        }

        /// <summary>
        /// Cached in a static field so the same delegate instance is reused for every int list.
        /// </summary>
        private static readonly Func<IntPtr, int, int> _lpfnIntListGetter = _IntListGetter;
        private static int _IntListGetter(IntPtr L, int index) {
            // Elements are truncated like TryGetInt: 3.7 becomes 3.
            return (int)LuaDLL.lua_tonumber(L, index);
        }

        /// <summary>
        /// Tries to get the result of calling to a list of doubles
        /// </summary>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetList(List<double> list) {
            return this._TryGetList<double>(list, LuaDLL.lua_tonumber);
        }

        /// <summary>
        /// Tries to get the result of calling to a list of string
        /// </summary>
        /// <returns>`true` if successful casting, `false` if casting failed</returns>
        public bool TryGetList(List<string> list) {
            return this._TryGetList<string>(list, LuaDLL.lua_tostring);
        }

        /// <summary>
        /// Appends to the list without clearing it. A null list returns false but still resets the
        /// stack.
        /// </summary>
        private bool _TryGetList<T>(List<T> list, Func<IntPtr, int, T> getter) {
            // fail fast and safe
            if (HasError()) {
                return false;
            }

            bool success = false;
            if (list != null) {
                IntPtr s = _luaState;
                int t = _oldTop + 2;
                LuaTypes type = LuaDLL.lua_type(s, t);
                success = (type == LuaTypes.LUA_TTABLE);
                if (success) {
                    // Reads indices 1..len in order. Each value is popped right after it is read,
                    // and SetOldTop at the end resets the stack.
                    int len = LuaDLL.luaL_getn(s, t);
                    for(int i = 1; i <= len; ++i) {
                        LuaDLL.lua_pushnumber(s, i);
                        LuaDLL.lua_gettable(s, t);
                        T value = getter(s, -1);
                        LuaDLL.lua_settop(s, -2);
                        list.Add(value);
                    }
                }
            }
            SetOldTop();
            
            return success;
        }

        /// <summary>
        /// Sets the lua stack back to `_oldTop`
        /// </summary>
        public void SetOldTop() {
            // A repeated call only logs and still resets the stack. The flag belongs to this
            // struct copy only.
            if (_isOldTopSet) {
                Console.Error.WriteLine($"[LuaResult.SetOldTop()] SetOldTop() has been called once, result has been extracted.");
            }
            _isOldTopSet = true;
            LuaDLL.lua_settop(_luaState, _oldTop);
        }

        public string GetErrorText() {
            return _errorText;
        }

        public bool HasError() {
            return _errorText != null;
        }
    }
}
