/*
 * Wraps a Lua function, held either as a registry reference or as a C# LuaCSFunction delegate, and
 * calls it through a protected call. Each CallFunc overload runs PrepareFunction to record the
 * stack top and push a traceback handler, the function and an optional instance table, then pushes
 * its own arguments and passes the count to _CallFunction. _CallFunction runs lua_pcall keeping
 * every result and wraps the stack position and any error text in a LuaResult. The results stay on
 * the Lua stack until the LuaResult is read or SetOldTop is called; every CallAction overload
 * calls SetOldTop at once to discard them.
 */
namespace LuaInterface {
    using System;
    using UnityEngine;

    public class LuaFunction : LuaBase {
        /// <summary>
        /// Set only by the delegate constructor; push and Equals use it when _reference is 0.
        /// </summary>
        private LuaCSFunction _csFunction;
        private ObjectTranslator _translator;
        private IntPtr _luaState;
        /// <summary>
        /// When set, it is pushed as the first argument of every later call, ahead of the caller's
        /// arguments.
        /// </summary>
        private LuaTable _instanceTable = null;

        public LuaFunction(int reference, LuaState interpreter) {
            _reference = reference;
            _csFunction = null;
            _interpreter = interpreter;
            _translator = _interpreter.translator;
            _luaState = interpreter.L;
        }

        /// <summary>
        /// Finds the translator from the raw state, then takes the interpreter and its state from
        /// that translator.
        /// </summary>
        public LuaFunction(int reference, IntPtr luaState) {
            _reference = reference;
            _csFunction = null;
            _translator = ObjectTranslator.FromState(luaState);
            _interpreter = _translator.interpreter;
            _luaState = _interpreter.L;
        }

        /// <summary>
        /// A reference of 0 marks this instance as delegate-backed, which push, Equals and
        /// GetHashCode all check.
        /// </summary>
        public LuaFunction(LuaCSFunction function, LuaState interpreter) {
            _reference = 0;
            _csFunction = function;
            _interpreter = interpreter;
            _translator = _interpreter.translator;
            _luaState = interpreter.L;
        }

        internal void push(IntPtr luaState) {
            // A nonzero reference pushes the registered Lua value; otherwise the interpreter
            // pushes the C# delegate as a callable function.
            if(_reference != 0) {
                LuaDLL.lua_getref(luaState, _reference);
            } else {
                _interpreter.pushCSFunction(_csFunction);
            }
        }

        public LuaResult CallFunc() {
            // The returned LuaResult still holds the results on the stack, so the caller must read
            // a value or call SetOldTop to restore it.
            PrepareFunction(out var oldTop, out var nArgs);
            return _CallFunction(oldTop, nArgs, -1);
        }

        // Call func, and ignore the return value
        public void CallAction() {
            CallFunc().SetOldTop();
        }

        public LuaResult CallFunc(bool b) {
            PrepareFunction(out var oldTop, out var nArgs);
            LuaDLL.lua_pushboolean(_luaState, b);
            return _CallFunction(oldTop, nArgs + 1, -1);
        }

        // Call func, and ignore the return value
        public void CallAction(bool b) {
            CallFunc(b).SetOldTop();
        }

        public LuaResult CallFunc(int d) {
            // Integer and float overloads widen to double and share the lua_pushnumber path, so
            // Lua receives a plain number.
            return CallFunc((double)d);
        }
        
        public LuaResult CallFunc(long d) {
            return CallFunc((double)d);
        }

        public LuaResult CallFunc(float d) {
            return CallFunc((double)d);
        }

        public LuaResult CallFunc(double d) {
            PrepareFunction(out var oldTop, out var nArgs);
            LuaDLL.lua_pushnumber(_luaState, d);
            return _CallFunction(oldTop, nArgs + 1, -1);
        }

        // Call func, and ignore the return value
        public void CallAction(double d) {
            CallFunc(d).SetOldTop();
        }

        public LuaResult CallFunc(string text) {
            PrepareFunction(out var oldTop, out var nArgs);
            LuaDLL.lua_pushstring(_luaState, text);
            return _CallFunction(oldTop, nArgs + 1, -1);
        }

        // Call func, and ignore the return value
        public void CallAction(string text) {
            CallFunc(text).SetOldTop();
        }

        public LuaResult CallFunc(object obj) {
            PrepareFunction(out var oldTop, out var nArgs);
            _translator.push(_luaState, obj);
            return _CallFunction(oldTop, nArgs + 1, -1);
        }

        // Call func, and ignore the return value
        public void CallAction(object obj) {
            CallFunc(obj).SetOldTop();
        }

        public LuaResult CallFunc(UnityEngine.Object obj) {
            // The cast selects the object overload; without it this call would resolve to this
            // same method again.
            return CallFunc((object)obj);
        }

        // Call func, and ignore the return value
        public void CallAction(UnityEngine.Object obj) {
            CallFunc(obj).SetOldTop();
        }

        public LuaResult CallFunc(object arg1, object arg2) {
            PrepareFunction(out var oldTop, out var nArgs);
            _translator.push(_luaState, arg1);
            _translator.push(_luaState, arg2);
            return _CallFunction(oldTop, nArgs + 2, -1);
        }

        public LuaResult CallFunc(object arg1, object arg2, object arg3) {
            PrepareFunction(out var oldTop, out var nArgs);
            _translator.push(_luaState, arg1);
            _translator.push(_luaState, arg2);
            _translator.push(_luaState, arg3);
            return _CallFunction(oldTop, nArgs + 3, -1);
        }

        public LuaResult CallFunc(object arg1, object arg2, object arg3, object arg4) {
            PrepareFunction(out var oldTop, out var nArgs);
            _translator.push(_luaState, arg1);
            _translator.push(_luaState, arg2);
            _translator.push(_luaState, arg3);
            _translator.push(_luaState, arg4);
            return _CallFunction(oldTop, nArgs + 4, -1);
        }

        public LuaResult CallFunc(object arg1, object arg2, object arg3, object arg4, object arg5) {
            PrepareFunction(out var oldTop, out var nArgs);
            _translator.push(_luaState, arg1);
            _translator.push(_luaState, arg2);
            _translator.push(_luaState, arg3);
            _translator.push(_luaState, arg4);
            _translator.push(_luaState, arg5);
            return _CallFunction(oldTop, nArgs + 5, -1);
        }

        public LuaResult CallFunc(object arg1, object arg2, object arg3, object arg4, object arg5, object arg6) {
            PrepareFunction(out var oldTop, out var nArgs);
            _translator.push(_luaState, arg1);
            _translator.push(_luaState, arg2);
            _translator.push(_luaState, arg3);
            _translator.push(_luaState, arg4);
            _translator.push(_luaState, arg5);
            _translator.push(_luaState, arg6);
            return _CallFunction(oldTop, nArgs + 6, -1);
        }

        // Call func, and ignore the return value
        public void CallAction(LuaTable arg1, float arg2) {
            // The table is pushed as a Lua value by its own push, not through the translator, and
            // the number follows it as the second argument.
            PrepareFunction(out var oldTop, out var nArgs);
            arg1.push(_luaState);
            LuaDLL.lua_pushnumber(_luaState, arg2);
            _CallFunction(oldTop, nArgs + 2, -1).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(LuaTable arg1, long arg2) {
            PrepareFunction(out var oldTop, out var nArgs);
            arg1.push(_luaState);
            LuaDLL.lua_pushnumber(_luaState, arg2);
            _CallFunction(oldTop, nArgs + 2, -1).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(LuaTable arg1, int arg2) {
            PrepareFunction(out var oldTop, out var nArgs);
            arg1.push(_luaState);
            LuaDLL.lua_pushnumber(_luaState, arg2);
            _CallFunction(oldTop, nArgs + 2, -1).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(object arg1, object arg2) {
            CallFunc(arg1, arg2).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(object arg1, object arg2, object arg3) {
            CallFunc(arg1, arg2, arg3).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(object arg1, object arg2, object arg3, object arg4) {
            CallFunc(arg1, arg2, arg3, arg4).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(object arg1, object arg2, object arg3, object arg4, object arg5) {
            CallFunc(arg1, arg2, arg3, arg4, arg5).SetOldTop();
        }

        // Call func, and ignore the return value
        public void CallAction(object arg1, object arg2, object arg3, object arg4, object arg5, object arg6) {
            CallFunc(arg1, arg2, arg3, arg4, arg5, arg6).SetOldTop();
        }

        /*
         * Pushes the function and arguments onto the Lua stack, along with a
         * traceback function
         */
        private void PrepareFunction(out int oldTop, out int nArgs) {
            // The saved top is where the stack is restored to after the call, on success, on error
            // or on exception.
            oldTop = LuaDLL.lua_gettop(_luaState);

            // The traceback handler sits at oldTop + 1, under the function, so lua_pcall can use
            // it as its error handler.
            LuaDLL.lua_pushstdcallcfunction(_luaState, _translator.interpreter.tracebackFunction);
            // The function lands at oldTop + 2; after the call its results start at that same
            // slot, which is where LuaResult reads them.
            push(_luaState);

            nArgs = 0;
#pragma warning disable 252
            // nArgs counts the instance table so callers only add their own argument count on top
            // of it.
            if(_instanceTable != null) {
                _instanceTable.push(_luaState);
                nArgs = 1;
            }
#pragma warning restore 252
        }

        private LuaResult _CallFunction(int oldTop, int nArgs, int nResults) {
            IntPtr luaState = _luaState;
            string errorText = null;
            try {
                // The handler index counts down from the top past the arguments and the function:
                // with nArgs 2 the stack ends in traceback, function, arg, arg, so the handler is
                // at -4.
                int errCode = LuaDLL.lua_pcall(luaState, nArgs, nResults, -nArgs - 2);
                if(errCode != 0) {
#pragma warning disable 252
                    // On failure the value on top is whatever the traceback handler returned; a
                    // missing string falls back to a fixed message.
                    errorText = LuaDLL.lua_tostring(luaState, -1) ?? "Unknown Lua Error";
#pragma warning restore 252
                    // Resetting here leaves nothing of the failed call on the stack, so a later
                    // SetOldTop on the result only sets the same top again.
                    LuaDLL.lua_settop(luaState, oldTop);
                    Console.Error.WriteLine("errorCode= {0}, errorText={1}", errCode.ToString(), errorText);
                }
            } catch(Exception ex) {
                // The traceback is taken before the stack is reset to oldTop.
                errorText = Lua.LuaManager.GetTraceBack(luaState);
                LuaDLL.lua_settop(luaState, oldTop);
                Console.Error.WriteLine("luaTraceBack={0},\n\n ex={1}", errorText, ex.ToString());
            }
            // A non-null errorText makes the result's getters return their defaults without
            // reading the stack.
            return new LuaResult(_luaState, oldTop, _translator, errorText);
        }

        public override string ToString() {
            return "function";
        }

        public override bool Equals(object o) {
            if(o is LuaFunction) {
                LuaFunction l = (LuaFunction)o;
                // Two referenced functions are compared by the interpreter through their
                // references; in any other case the delegates are compared.
                if(_reference != 0 && l._reference != 0) {
                    return _interpreter.compareRef(l._reference, _reference);
                } else {
                    return _csFunction == l._csFunction;
                }
            } else {
                return false;
            }
        }

        public override int GetHashCode() {
            // Hashes on the same field that Equals looks at first: the reference when set, else
            // the delegate.
            if(_reference != 0) {
                return _reference;
            } else {
                return _csFunction.GetHashCode();
            }
        }

        /// <summary>
        /// Passing null stops the extra first argument on later calls.
        /// </summary>
        public void SetInstanceTable(LuaTable table) {
            _instanceTable = table;
        }
    }
}
