/*
 * Publishes the members of Unique.Web.WebFlags to Lua as named integer constants, passing only an
 * enum list to RegisterLib with no methods or fields.
 */
using System;
using Lua;

namespace Lua.AutoWrap {
    public class WebFlagsWrap {
        public WebFlagsWrap() {
        }
        /// <summary>
        /// 라이브러리를 Lua로 등록한다.
        /// </summary>
        /// <param name="L"></param>
        public static void Register(IntPtr L) {
            // Twelve members are listed, each under a looked-up name. Each is cast to int, the
            // same form that get_flags pushes and set_flags accepts, so Lua can compare against
            // these constants or assign them directly.
            var enums = new[] {
                // 라이브러리 열거형 선언
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(140404), (int)Unique.Web.WebFlags.DOWNLOADING),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919298), (int)Unique.Web.WebFlags.DONE),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919326), (int)Unique.Web.WebFlags.ERROR),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919348), (int)Unique.Web.WebFlags.NETWORK_ERROR),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919368), (int)Unique.Web.WebFlags.EXPIRE_ERROR),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919396), (int)Unique.Web.WebFlags.SERVER_ERROR),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919422), (int)Unique.Web.WebFlags.ACTIVE),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919438), (int)Unique.Web.WebFlags.AUTO_RECONNECT),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919460), (int)Unique.Web.WebFlags.FOCUSED),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919496), (int)Unique.Web.WebFlags.RELEASE),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919544), (int)Unique.Web.WebFlags.IGNORE_SSL_CERT),
				new Lua.LuaEnum(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919582), (int)Unique.Web.WebFlags.IGNORE_AUTO_DEPEND),
            };
            // This RegisterLib overload takes only the state, the library name and the enum array.
            Lua.LuaManager.RegisterLib(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(919600), enums);
        }
    }
}
