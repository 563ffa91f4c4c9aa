/*
 * Installs a translation handler on a UIManifest that looks keys up in a table from Lua.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIManifest
	{
        public static void SetTranslateHandler(this UIManifest manifest)
        {
			manifest.tHandler = delegate(string key)
			{
				// The Lua function is fetched and called again on every lookup, always with "zh",
				// and a non-string entry becomes null through the as cast.
				LuaFunction func = LuaManager.Instance.GetLuaFunction("LanguageTable");
                LuaTable table = func.CallFunc("zh").GetObject() as LuaTable;
				return table[key] as string;
			};
        }
	}
}
