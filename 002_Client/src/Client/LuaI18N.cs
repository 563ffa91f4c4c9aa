/*
 * Looks up a localized string for a key in a Lua table that is fetched once and cached. If the
 * table is unavailable, or the entry is missing, not a string or empty, the key itself is
 * returned.
 */
namespace Client
{
    using LuaInterface;

    public static class LuaI18N
    {
        private static LuaInterface.LuaTable _dictionary;

        public static string Find(string key)
        {
            LuaFunction luaFunction;
            // While the Lua function cannot be found, _dictionary stays null and the fetch is
            // retried on every call.
            if (_dictionary == null && ((luaFunction = Lua.LuaManager.Instance.GetLuaFunction("module.i18n.LuaI18NUtil.GetLocalizationDictonary")) != null))
            {
                _dictionary = luaFunction.CallFunc(new object[] { "module.i18n.dictionary.I18NText" }).GetObject() as LuaInterface.LuaTable;
            }
            if (_dictionary != null)
            {
                string localized = _dictionary[key] as string;
                if (!string.IsNullOrEmpty(localized))
                {
                    return localized;
                }
            }
            return key;
        }
    }
}
