/*
 * Lets Lua scripts call GameObjectProfilerInstance.Sample with one string tag. Register adds
 * "New", "GetClassType" and "Sample" under the type's full name with an empty field table. Sample
 * accepts exactly one argument; any other count raises a Lua error.
 */
namespace Lua.AutoWrap
{
	using System;
	using Unique.GameMemProfiler;
	using MonoPInvokeCallbackAttribute = LuaInterface.MonoPInvokeCallbackAttribute;
    public class GameObjectProfilerInstanceWrap
    {
        public GameObjectProfilerInstanceWrap () { }
        public static void Register (System.IntPtr L) {
            Lua.LuaMethod[] array = new Lua.LuaMethod [] { new Lua.LuaMethod ("New", New), new Lua.LuaMethod ("GetClassType", GetClassType), new Lua.LuaMethod ("Sample", Sample) };
            // No fields are exposed, so Lua sees only the three method entries.
            Lua.LuaField[] fields = new Lua.LuaField [] {  };
            Lua.LuaManager.RegisterLib (L, "Unique.GameMemProfiler.GameObjectProfilerInstance", typeof (Unique.GameMemProfiler.GameObjectProfilerInstance), array, fields, typeof (object));
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New (System.IntPtr L) {
            // Construction from Lua is not offered; calling New only raises this error.
            LuaInterface.LuaDLL.luaL_error (L, "No constructor for Unique.GameMemProfiler.GameObjectProfilerInstance class!");
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType (System.IntPtr L) {
            Lua.LuaManager.Push (L, typeof (Unique.GameMemProfiler.GameObjectProfilerInstance));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Sample (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            // Exactly one argument is required; calling with none, or with a tag plus extras, goes
            // to the error below.
            if (count == 1) {
                System.String tag;
                tag = Lua.LuaManager.GetString (L, 1);
                Unique.GameMemProfiler.GameObjectProfilerInstance.Sample (tag);
                return 0;
            }
            // The count is joined straight onto the name, so a call with no arguments reports
            // "...Sample0".
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Unique.GameMemProfiler.GameObjectProfilerInstance.Sample" + count);
            return 0;
        }
    }
}
