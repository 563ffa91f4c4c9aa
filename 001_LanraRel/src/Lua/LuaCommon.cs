/*
 * Holds shared Lua path and file-name settings, and both directory paths are built from
 * Application.dataPath, so they resolve inside the running project's data folder.
 */
using UnityEngine;

namespace Lua
{
    public static class LuaCommon
    {
        public static readonly string[] ImportedNamespaces = { "LuaInterface", "System", "System.Collections", "System.Collections.Generic", "UnityEngine" };

        public static string AutoCodeDirectory
        {
            get
            {
                // Unlike the scripts root, this path ends in a slash, so a file name can be
                // appended directly.
                return Application.dataPath + "/Code/Lua/AutoWrap/";
            }
        }

        public const string ExportedLuaFileName = "lua.raw";
        public const string ExportedDiffLuaFileName = "lua1.raw";

        public static string GetLuaScriptsRoot()
        {
            return Application.dataPath + "/LuaScripts";
        }

    }
}
