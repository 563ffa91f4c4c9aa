/*
 * Stores the package's version string and reads an integer from it by parsing everything from
 * character index 19 onward.
 */
using System;
using LanraRel;
using Unique;
using Unique.Web;
using Lua;
using Metadata;

namespace Client
{
    //获取和安装包相关信息的入口
    public static class APKVersionInfo
    {
        /// <summary>
        /// 包目前的版本
        /// </summary>
        public static string apk_dll_version { get; set; }


        /// <summary>
        /// 获取APK版本号
        /// 未设置时返回-1, 无法转换成int时返回-2
        /// </summary>
        /// <returns></returns>
        public static int GetAPKVersion()
        {
            if (!string.IsNullOrEmpty(apk_dll_version))
            {
                // The first 19 characters are skipped. A string of exactly 19 characters leaves an
                // empty tail, which fails to parse.
                string _apkVersion = apk_dll_version.Substring(19);

                int _versionNumber = 0;
                if (int.TryParse(_apkVersion, out _versionNumber))
                {
                    // 转换成功
                    return _versionNumber;
                }
                else
                {
                    Console.WriteLine("Try To Convert The apk_dll_version Failed. It Contains Some Characters Let Us Return 0.The Original One Is " + apk_dll_version);
                    Console.WriteLine("Try To Convert The apk_dll_version Failed. It Contains Some Characters Let Us Return 0.The Original One Is " + _apkVersion);
                }
                // Reached only when the parse fails, after both the full string and the extracted
                // tail are logged.
                return -2;
            }
            return -1;
        }
    }
}
