/*
 * Static C callbacks for a Lua state: a panic handler that throws, an error handler that builds a
 * traceback, print-style functions that write Lua values to the console streams, and loaders that
 * read Lua chunks from Unity Resources. The print-style functions share one StringBuilder through
 * _CollectPrintText, which joins all arguments with tabs and may append a Lua traceback. Each
 * returns the count of values it leaves as results; the others return 0, so whatever they leave on
 * the stack is dropped.
 */
namespace LuaInterface {
    using System;
    using System.Text;
    using AOT;

    public class LuaStatic {
        static readonly StringBuilder _sbPrintText = new StringBuilder();

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int panic(IntPtr L) {
            // The message is read from the top of the stack and raised as a .NET LuaException
            // instead of returning to Lua.
            string reason = string.Format("unprotected error in call to Lua API ({0})", LuaDLL.lua_tostring(L, -1));
            throw new LuaException(reason);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int traceback(IntPtr L) {
            LuaDLL.lua_getglobal(L, "debug");
            LuaDLL.lua_getfield(L, -1, "traceback");
            // Slot 1 holds the error value passed to the handler; level 2 starts the trace above
            // this handler, and the single returned string becomes the error result of the
            // protected call.
            LuaDLL.lua_pushvalue(L, 1);
            LuaDLL.lua_pushnumber(L, 2);
            LuaDLL.lua_call(L, 2, 1);
            return 1;
        }

        /// <summary>
        /// collect print content
        /// </summary>
        /// <param name="L">pointer points to lua state</param>
        /// <returns>collected text</returns>
        private static string _CollectPrintText(IntPtr L, bool forceTraceBack) {
            // n is taken before tostring is pushed, so it counts only the arguments passed to
            // print.
            int n = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getglobal(L, "tostring");
            _sbPrintText.Append("Lua: ");
            for(int i = 1; i <= n; i++) {
                // A copy of tostring is pushed for each argument because lua_call consumes the
                // function it calls.
                LuaDLL.lua_pushvalue(L, -1);
                LuaDLL.lua_pushvalue(L, i);
                LuaDLL.lua_call(L, 1, 1);
                string s = LuaDLL.lua_tostring(L, -1);
                if(i > 1) {
                    _sbPrintText.Append("\t");
                }
                _sbPrintText.Append(s);
                LuaDLL.lua_pop(L, 1);
            }
            // pcall with no handler keeps a failing traceback from raising, and a null result
            // becomes an empty string.
            if (forceTraceBack || Unique.os.isEditorMode) {
                LuaDLL.lua_getglobal(L, "debug");
                LuaDLL.lua_getfield(L, -1, "traceback");
                LuaDLL.lua_pcall(L, 0, 1, 0);
                string s = LuaDLL.lua_tostring(L, -1) ?? "";
                _sbPrintText.Append("\n");
                _sbPrintText.Append(s);
            }
            string ret = _sbPrintText.ToString();
            // The shared builder is emptied so the next call starts from the "Lua: " prefix again.
            _sbPrintText.Length = 0;
            return ret;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int print(IntPtr L) {
            // Only print skips the forced traceback; outside editor mode it writes just the joined
            // arguments.
            string message = _CollectPrintText(L, false);
            Console.WriteLine(message);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int editor_print(IntPtr L) {
            if (Unique.os.isEditorMode) {
                string message = _CollectPrintText(L, true);
                Console.WriteLine(message);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int pause(IntPtr L) {
            string message = _CollectPrintText(L, true);
            Console.WriteLine(message);
            // Prints with a traceback, then asks Unity to pause the editor.
            UnityEngine.Debug.Break();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int warning(IntPtr L) {
            string message = _CollectPrintText(L, true);
            LuaInterface.Console.Warning.WriteLine(message);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int editor_warning(IntPtr L) {
            if (Unique.os.isEditorMode) {
                string message = _CollectPrintText(L, true);
                LuaInterface.Console.Warning.WriteLine(message);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int error(IntPtr L) {
            // Only writes to the error stream and returns 0; it does not raise a Lua error.
            string message = _CollectPrintText(L, true);
            Console.Error.WriteLine(message);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int loader(IntPtr L) {
            string fileName = string.Empty;
            fileName = LuaDLL.lua_tostring(L, 1);          
            // A module name such as "ui.main" becomes the path "ui/main.lua", keeping the suffix
            // in the name passed to Resources.Load.
            fileName = fileName.Replace('.', '/');
            fileName += ".lua";

            UnityEngine.TextAsset asset = (UnityEngine.TextAsset)UnityEngine.Resources.Load(fileName);
            if (asset == null) {
                // Returning 0 gives the caller no value when the asset is not found.
                return 0;
            }
            
            // The load result is ignored; luaL_loadbuffer pushes either the compiled chunk or an
            // error message, and that one value is returned.
            LuaDLL.luaL_loadbuffer(L, asset.bytes, asset.bytes.Length, fileName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int dofile(IntPtr L) {
            string fileName = string.Empty;
            fileName = LuaDLL.lua_tostring(L, 1);
            fileName = fileName.Replace('.', '/');
            fileName += ".lua";
            
            // n is taken after the name argument, so the difference returned below counts only
            // values pushed from here on.
            int n = LuaDLL.lua_gettop(L);          

            UnityEngine.TextAsset asset = (UnityEngine.TextAsset)UnityEngine.Resources.Load(fileName);
            if (asset == null) {
                return LuaDLL.lua_gettop(L) - n;
            }
            
            if (LuaDLL.luaL_loadbuffer(L, asset.bytes, asset.bytes.Length, fileName) == 0) {
                // LUA_MULTRET keeps every value the chunk returns; if loading failed, the pushed
                // error message is left and counted instead.
                LuaDLL.lua_call(L, 0, LuaDLL.LUA_MULTRET);
            }

            return LuaDLL.lua_gettop(L) - n;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int loadfile(IntPtr L) {
            // Behaves exactly like loader.
            return loader(L);
        }
    }
}
