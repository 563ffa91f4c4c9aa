/*
 * Coordinates updating DLLs. A remote version list is parsed into a DllVersionFile and compared
 * with the copies under persistentDataPath/cs. The missing or mismatched DLLs are then downloaded,
 * verified and installed. The methods fit this order: AnalyzeDllsVersion, then
 * AnalyzeNeedDownloadDlls and GetNeedDownloadDllsSize. Next, for each name, GetDllFileUrl,
 * SaveDllFile into cs_temp and VerifyFileDigest. Last, FinishDownloadDlls moves the files into cs
 * and SaveDllsVersionAndPatchVersion records the version. The parsed list is the state these steps
 * share. Steps run before AnalyzeDllsVersion return empty results or false, and
 * GetNeedDownloadDllsSize needs the list whenever it is given a non-empty array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Client;
using Unique;
using UnityEngine;

namespace Unique
{
    public class DllVersionManager
    {
        private DllVersionFile _dllVersionFile;
        private static string _txtName;
        private static DllVersionManager _dllVersionManager;
        private static string _dllApkTempPath;
        private static string _dllApkPath;
        private static string _dllApkVersionPath;
        private static string _dllsVersionPath;
        private DllVersionManager() { }

        static DllVersionManager()
        {
            // All paths are fixed once here: downloads land in cs_temp/, and installed DLLs and
            // both version files live in cs/.
            _txtName = "DllVersionFile" + ".txt";
            _dllVersionManager = new DllVersionManager();
            _dllApkTempPath = os.path.join(Application.persistentDataPath, "cs_temp/");
            _dllApkPath = os.path.join(Application.persistentDataPath, "cs/");
            _dllApkVersionPath = os.path.join(_dllApkPath, "dll_version.txt");
            _dllsVersionPath = os.path.join(_dllApkPath, _txtName);
        }

        public void AnalyzeDllsVersion(byte[] bytes)
        {
            _dllVersionFile = new DllVersionFile(bytes);
        }

        public void SaveDllFile(string dllName, byte[] bytes)
        {
            var path = _GetDllTempSavePath(dllName);
            FileTools.WriteAllBytesSafely(path, bytes);
        }

        public void FinishDownloadDlls(string[] dllNames)
        {
            for (int i = 0; i < dllNames.Length; ++i)
            {
                var name = dllNames[i];
                var tempPath = _GetDllTempSavePath(name);
                var savePath = _GetDllSavePath(name);
                // Directory.CreateDirectory does nothing when the folder already exists, so
                // running it on each pass leaves cs/ as it is.
                if (!File.Exists(_dllApkPath))
                {
                    Directory.CreateDirectory(_dllApkPath);
                }
                // Names whose temp file is absent are skipped silently; an existing installed copy
                // is deleted first because File.Move does not overwrite.
                if (File.Exists(tempPath))
                {
                    Console.WriteLine(tempPath + " -> " + savePath);
                    if (File.Exists(savePath))
                        File.Delete(savePath);
                    File.Move(tempPath, savePath);
                }
            }
        }

        public void SaveDllsVersionAndPatchVersion()
        {
            // Writes the config's DllVersion as text to dll_version.txt, then writes the parsed
            // list, if there is one, to DllVersionFile.txt in cs/.
            var dll_version = ConfigFileTools.Instance.ConfigFile.DllVersion;
            FileTools.WriteAllTextSafely(_dllApkVersionPath, dll_version.ToString());
            if (_dllVersionFile != null)
            {
                _dllVersionFile.Save(_dllsVersionPath);
            }
        }

        public void UnpackApkDllVersion()
        {
            // Writes the app package's own version to the same dll_version.txt, replacing any
            // version written by SaveDllsVersionAndPatchVersion.
            var dll_version = APKVersionInfo.GetAPKVersion();
            Console.WriteLine("GetAPKVersion:{0}", dll_version);
            FileTools.WriteAllTextSafely(_dllApkVersionPath, dll_version.ToString());
        }

        /// <summary>
        /// 返回dll名
        /// </summary>
        public string[] AnalyzeNeedDownloadDlls()
        {
            // With the download toggle off, or with no parsed list yet, no DLL is reported as
            // needed.
            if (!ConfigFileTools.Instance.ConfigFile.DllDownLoadToggle)
            {
                return new string[0] { };
            }
            if (_dllVersionFile == null)
            {
                return new string[0] { };
            }
            var needDownload = new List<string>();
            for (int i = 0; i < _dllVersionFile.Count; ++i)
            {
                var key = _dllVersionFile.Keys[i];
                var path = _GetDllSavePath(key);
                // A DLL is needed when its installed copy is missing or its MD5 differs from the
                // listed one; File.Exists is checked first, so VerifyFileDigest never reads a
                // missing file.
                if (!File.Exists(path) || !_dllVersionFile.VerifyFileDigest(path, key))
                {
                    needDownload.Add(key);
                }
            }
            return needDownload.ToArray();
        }

        public List<long> GetNeedDownloadDllsSize(string[] needDownloadDlls)
        {
            var sizes = new List<Int64>();
            if (needDownloadDlls == null || needDownloadDlls.Length == 0)
            {
                return sizes;
            }
            // Sizes come back in input order; a name not in the list adds nothing, so the result
            // can be shorter than the input.
            for (int i = 0; i < needDownloadDlls.Length; ++i)
            {
                var key = needDownloadDlls[i];
                for (int j = 0; j < _dllVersionFile.Keys.Count; ++j)
                {
                    if (_dllVersionFile.Keys[j] == key)
                    {
                        sizes.Add(_dllVersionFile.Sizes[j]);
                        break;
                    }
                }
            }
            return sizes;
        }

        public List<long> GetDllsSize()
        {
            // Null before AnalyzeDllsVersion; otherwise returns the parsed list's own Sizes list,
            // not a copy.
            if (_dllVersionFile == null) return null;
            return _dllVersionFile.Sizes;
        }

        public bool VerifyFileDigest(byte[] bytes, string fileName)
        {
            if (_dllVersionFile == null) return false;
            return _dllVersionFile.VerifyFileDigest(bytes, fileName);
        }

        private string _GetServerDllRootPath()
        {
            var product_version = ServerFileTools.Instance.GetServerFile().ProductVersion;
            var conf = ConfigFileTools.Instance.ConfigFile;
            var dll_path = conf.DllPath;
            // An empty DllPath falls back to Source/Product/cs/; for version 7 and a.dll,
            // GetDllFileUrl yields ProductRootUrl + dll_path + "/" + "7/a.dll" followed by a
            // timestamp query.
            if (dll_path == String.Empty)
            {
                dll_path = @"Source/Product/cs/";
            }
            return DownloadUtility.ProductRootUrl + dll_path + "/";
        }

        public string GetDllVersionFileUrl(int version)
        {
            string url = _GetServerDllRootPath() + version + "/" + _txtName;
            return url + "?timestamp=" + DownloadUtility.GetTimestamp();
        }

        public string GetDllFileUrl(string name, int version)
        {
            string url = _GetServerDllRootPath() + version + @"/" + name;
            return url + "?timestamp=" + DownloadUtility.GetTimestamp();
        }
        private string _GetDllTempSavePath(string name)
        {
            return _JoinUnderRoot(_dllApkTempPath, name);
        }
        private string _GetDllSavePath(string name)
        {
            return _JoinUnderRoot(_dllApkPath, name);
        }
        /// <summary>
        /// Throws unless the joined path resolves strictly inside root: with root .../cs/, a name
        /// of ../x.dll resolves to .../x.dll and is rejected, and an empty name resolves to the
        /// root itself, which is not longer than fullRoot, so it is rejected too.
        /// </summary>
        private static string _JoinUnderRoot(string root, string name)
        {
            var path = os.path.join(root, name);
            // Trailing separators are trimmed and exactly one is added back, so the prefix test
            // can't match a sibling such as cs_temp when the root is cs.
            var fullRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            if (fullPath.Length <= fullRoot.Length || !fullPath.StartsWith(fullRoot, StringComparison.Ordinal))
            {
                throw new ArgumentException("dll name resolves outside its folder: " + name);
            }
            return path;
        }
        private int _GetPatchDllVersion()
        {
            if (File.Exists(_dllApkVersionPath))
            {
                string version = File.ReadAllText(_dllApkVersionPath);
                Console.WriteLine("GetPatchDllVersion:{0}", version);
                return Convert.ToInt32(version);
            }
            {
                Console.Error.WriteLine("dll版本文件不存在,路径:{0}", _dllApkVersionPath);
            }
            // Int32.MinValue marks a missing version file; Convert.ToInt32 throws if the file's
            // text is not a number.
            return Int32.MinValue;
        }

        public static DllVersionManager Instance
        {
            get { return _dllVersionManager; }
        }
    }
}
