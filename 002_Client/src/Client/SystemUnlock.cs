/*
 * Answers whether a named system is locked, and opens a tip UI for an unlock type, by calling into
 * Lua. Three static fields cache the unlock config table, the function taken from it and the
 * unlock type table. Each getter reloads through the global Lua loader when its cache is null or
 * forceRequire is true. CheckSystemLocked looks up the system name in the type table and passes
 * that entry to the unlock function.
 */
using Lua;
using LuaInterface;
using UnityUtility;

namespace Client
{
    namespace LuaDelegate
    {
        /// <summary>
        /// 系统解锁检查
        /// </summary>
        internal static class SystemUnlock
        {
            /// <summary>
            /// Caches filled by the getters below; with the default forceRequire of true they are
            /// refreshed on every call.
            /// </summary>
            private static LuaTable _systemUnlockConfigScript;
            private static LuaFunction _unlockFunc;
            private static LuaTable _unlockTypeScript;

            public static bool CheckSystemLocked(string systemName, bool forceRequire = true)
            {
                // Always forces a reload of the config table and its function; the caller's
                // forceRequire only reaches the type table.
                LuaFunction unlockFunc = _GetUnlockFunc(true);
                LuaTable unlockTypeTable = _GetUnlockTypeScript(forceRequire);
                // A name missing from the type table passes nil to the Lua function. GetBoolean is
                // given false as its argument, and the negation turns a true result into "not
                // locked".
                return !unlockFunc.CallFunc(unlockTypeTable[systemName]).GetBoolean(false);
            }

            public static void ShowUIFuncTipController(string unlockType)
            {
                LuaTable uiTable = LuaManager.Instance.GetLuaTable(Singleton<LocaleManager>.Instance.GetText(11548));
                LuaFunction getControllerFunc = uiTable[Singleton<LocaleManager>.Instance.GetText(11942)] as LuaFunction;
                // The same controller lookup as UITipsDelegate.GetUITipsController, but with false
                // as the second argument where that method passes true.
                LuaResult result = getControllerFunc.CallFunc(Singleton<LocaleManager>.Instance.GetText(57154), false);
                LuaTable controller = result.GetObject() as LuaTable;
                // Read from controller only when one was returned; the call itself is guarded below.
                LuaFunction showFunc = null != controller ? controller[Singleton<LocaleManager>.Instance.GetText(57232)] as LuaFunction : null;
                LuaFunction requireFunc = LuaManager.Instance.GetLuaFunction(Singleton<LocaleManager>.Instance.GetText(9964));
                // The type table is loaded fresh here rather than through _GetUnlockTypeScript, so
                // this method leaves the cache untouched.
                result = requireFunc.CallFunc(Singleton<LocaleManager>.Instance.GetText(57258));
                LuaTable unlockTypeTable = result.GetObject() as LuaTable;
                // The guard skips the call when no controller was returned.
                if (null != controller)
                {
                    showFunc.CallAction(controller, unlockTypeTable[unlockType]);
                }
            }

            private static LuaTable _GetSystemUnlockConfigScript(bool forceRequire = true)
            {
                // Reloads when nothing is cached or a refresh is asked for; a loader result that
                // is not a table leaves the cache null, so the next call loads again.
                if (null == _systemUnlockConfigScript || forceRequire)
                {
                    LuaFunction func = LuaManager.Instance.GetLuaFunction(Singleton<LocaleManager>.Instance.GetText(9964));
                    _systemUnlockConfigScript = func.CallFunc(Singleton<LocaleManager>.Instance.GetText(57320)).GetObject() as LuaTable;
                }
                return _systemUnlockConfigScript;
            }

            private static LuaFunction _GetUnlockFunc(bool forceRequire = true)
            {
                if (null == _unlockFunc || forceRequire)
                {
                    LuaTable table = _GetSystemUnlockConfigScript(forceRequire);
                    // Indexes the table just returned, so a null config table throws here.
                    _unlockFunc = table[Singleton<LocaleManager>.Instance.GetText(57386)] as LuaFunction;
                }
                return _unlockFunc;
            }

            private static LuaTable _GetUnlockTypeScript(bool forceRequire = true)
            {
                // Same reload rule as the config table: a null cache or forceRequire triggers the
                // loader.
                if (null == _unlockTypeScript || forceRequire)
                {
                    LuaFunction func = LuaManager.Instance.GetLuaFunction(Singleton<LocaleManager>.Instance.GetText(9964));
                    _unlockTypeScript = func.CallFunc(Singleton<LocaleManager>.Instance.GetText(57258)).GetObject() as LuaTable;
                }
                return _unlockTypeScript;
            }
        }
    }
}
