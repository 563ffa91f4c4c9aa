/*
 * Exposes Unique.Web.WebArgument to Lua with a constructor, a type query, a string conversion and
 * two read-write properties, localPath and flags. The type is registered under System.ValueType.
 * For that reason, each property setter unboxes the object from slot 1, changes that copy and
 * stores it back with SetValueObject. The flags property crosses into Lua as an int, which matches
 * the numbers WebFlagsWrap registers.
 */
using System;
using Lua;

namespace Lua.AutoWrap {
    public class WebArgumentWrap {
        public WebArgumentWrap() {
        }
        /// <summary>
        /// 라이브러리를 Lua로 등록한다.
        /// </summary>
        /// <param name="L"></param>
        public static void Register(IntPtr L) {
            var methods = new[]{
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(157220), new LuaInterface.LuaCSFunction(New)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(157230), new LuaInterface.LuaCSFunction(GetClassType)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(54038), new LuaInterface.LuaCSFunction(__tostring)),
			};

            var fields = new[] {
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(671906), new LuaInterface.LuaCSFunction(get_localPath), new LuaInterface.LuaCSFunction(set_localPath)),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918884), new LuaInterface.LuaCSFunction(get_flags), new LuaInterface.LuaCSFunction(set_flags)),
            };
            Lua.LuaManager.RegisterLib(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918898), typeof(Unique.Web.WebArgument), methods, fields, typeof(System.ValueType));
        }
        #region Lua에서 호출하는 Lua에 등록한 함수 선언

        /// <summary>
        /// The argument count is checked through LuaManager.CheckArgsCount with 0 expected, instead
        /// of the inline lua_gettop test used by the other constructors. The pushed value is a
        /// default WebArgument.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            
static int New(IntPtr L){Lua.LuaManager.CheckArgsCount(L, 0);
Lua.LuaManager.Push(L, new Unique.Web.WebArgument());return 1;

}

[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetClassType(IntPtr L){
				Lua.LuaManager.Push(L, typeof(Unique.Web.WebArgument));
				return 1;

}

/// <summary>
/// Expects only the object in slot 1 and pushes its ToString result. Any other count raises an
/// error that includes the count.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int __tostring(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Unique.Web.WebArgument obj = (Unique.Web.WebArgument)Lua.LuaManager.GetNetObject(L, 1);
					string o = obj.ToString();
					LuaInterface.LuaDLL.lua_pushstring(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918946) + count);
				return 0;

}


        /// <summary>
        /// Same null test on slot 1 as the other getters, then pushes localPath.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_localPath(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(673136));
}
Unique.Web.WebArgument self = (Unique.Web.WebArgument)o;
Lua.LuaManager.Push(L, self.localPath);
return 1;

}


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int set_localPath(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919068));
}
Unique.Web.WebArgument self = (Unique.Web.WebArgument)o;
// The new path is read from slot 3 as a string. Slot 2 is not read.
self.localPath = Lua.LuaManager.GetString(L, 3);

// The cast from object produced a copy of the value, so without this write-back to slot 1 the new
// localPath would be lost.
Lua.LuaManager.SetValueObject(L, 1, self);return 0;

}


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_flags(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919150));
}
Unique.Web.WebArgument self = (Unique.Web.WebArgument)o;
// flags is pushed as its int value, so Lua sees the same numbers as the WebFlags constants.
Lua.LuaManager.Push(L, (int)self.flags);
return 1;

}


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int set_flags(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919224));
}
Unique.Web.WebArgument self = (Unique.Web.WebArgument)o;
// The Lua number passes through System.UInt16 before becoming WebFlags. Any value that fits in 16
// bits is accepted, even one that matches no named member.
self.flags = (Unique.Web.WebFlags)(System.UInt16) Lua.LuaManager.GetNumber(L, 3);

// Same write-back as in set_localPath, needed for the same copy reason.
Lua.LuaManager.SetValueObject(L, 1, self);return 0;

}

        #endregion
    }
}
