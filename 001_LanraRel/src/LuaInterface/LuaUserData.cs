namespace LuaInterface
{
    using System;

    /// <summary>
    /// Handle for a Lua userdata held by registry reference; field reads, writes and calls all go
    /// through the interpreter with that reference, and push places the referenced value on a given
    /// stack.
    /// </summary>
    public class LuaUserData : LuaBase
    {
        public LuaUserData(int reference, LuaState interpreter)
        {
            _reference = reference;
            _interpreter = interpreter;
        }

        

        public object this [string field] 
        { 
            get { 
                return _interpreter.getObject(_reference, field);
            }

            set { 
                _interpreter.setObject(_reference, field, value); 
            }
        }

        public object this [object field] 
        { 
            get { 
                return _interpreter.getObject(_reference, field);
            }

            set { 
                _interpreter.setObject(_reference, field, value); 
            }
        }

        /// <summary>
        /// Passes this handle and the arguments to the interpreter's callFunction and returns its
        /// result array.
        /// </summary>
        public object[] Call(params object[] args) {
            return _interpreter.callFunction(this, args);
        }
        internal void push(IntPtr luaState) { LuaDLL.lua_getref(luaState, _reference); }
        public override string ToString() { return "userdata"; }
    }
}
