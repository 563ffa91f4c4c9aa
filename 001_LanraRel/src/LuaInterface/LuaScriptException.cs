/*
 * Exception for Lua script errors that records a source string. The second constructor wraps a
 * .NET exception, copying its message and setting IsNetException. Source returns the stored
 * string, and ToString joins the type name, source and message with no separator between the last
 * two.
 */
namespace LuaInterface {
    using System;

    public class LuaScriptException : LuaException {
        bool isNet;
        readonly string source;

        public LuaScriptException(string message, string source) : 
            base(message) {
            this.source = source;
        }

        public LuaScriptException(Exception innerException, string source) :
            base(innerException.Message, innerException) {
            this.source = source;
            this.IsNetException = true;
        }

        public bool IsNetException {
            get {
                return isNet;
            }
            
            set {
                isNet = value;
            }
        }

        public override string Source {
            get {
                return source;
            }
        }

        public override string ToString() {
            return GetType().FullName + ": " + source + Message;
        }
    }
}
