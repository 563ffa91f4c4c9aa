using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Linq;


using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;




namespace Unique.Web
{
	public class PackToolsSZL : IDisposable
	{
        private int _unpackCount;
        private long _unpackSize;
        
        private ZipFile _zipFile;
        private readonly ArrayList _zipEntries;
        private readonly string _validAssetHead;
        private readonly byte[] _buffer;

        public PackToolsSZL()
        {
            _zipEntries = new ArrayList();
            _validAssetHead = "assets/aaassets";
            _buffer = new byte[4096];

            var zipPath = GetZipPath();

            Console.WriteLine("ZipPath : " + zipPath);

            _zipFile = new ZipFile(zipPath);

            Func<string, bool> isUnzipFile = Client.Game.Instance.IsExtractedFile;

            // 一个apk，或一份补丁资料，里面包含多个游戏的资源。只取出与本游戏相关的部分。
            foreach (ZipEntry zipEntry in _zipFile)
            {
                var entryPath = zipEntry.Name;

                // 与本游戏无关的资源文件，直接跳过。
                if (!entryPath.StartsWith(_validAssetHead))
                    continue;

                // 路径去除前缀的结果，就是拷贝到沙盒中的路径。
                var pathWithDigest = entryPath.Substring(_validAssetHead.Length + 1);

                // 如果来源是一个 apk - 可以只解压某些文件
                if (!zipPath.EndsWith(".obb") && !isUnzipFile(pathWithDigest))
                    continue;

                // 本地路径中不能带有 "#" - 这意味着该文件是用于后台更新的文件
                if (pathWithDigest.EndsWith("#"))
                    continue;

                _zipEntries.Add(zipEntry);
                _unpackCount++ ;
                _unpackSize += zipEntry.Size;
            }

            _unpackSize += (long)(_unpackSize * 0.5f);

            Console.WriteLine(string.Format("PackTools.ctor _unpackSize = {0}", _unpackSize));
        }

        public string GetObbPath()
        {
            var rawPath = Application.persistentDataPath;
            Console.WriteLine("persist data path = " + Application.persistentDataPath);

            string obbPath = string.Empty;

            // 预期的原始路径: /storage/emulated/0/Android/data/<包名>/files
            if (rawPath.Contains("Android/data"))
            {
                var splitIndex = rawPath.IndexOf("Android/data");
                string packageName = Client.AndroidUtil.GetPackageName();
                int versionCode = Client.AndroidUtil.GetAndroidVersionCode();
                obbPath = rawPath.Substring(0, splitIndex) + "Android/obb/" + packageName + "/main." + versionCode + "." + packageName + ".obb";
                return obbPath;
            }

            return string.Empty;
        }

        public string GetZipPath()
        {
            var obbPath = GetObbPath();
            Console.WriteLine("obb path = " + obbPath);

            if (File.Exists(obbPath))
            {
                Console.WriteLine("使用 obb zip资源。" + obbPath);

                return obbPath;
            }

            var apkPath = PathTools.ApkPath;
            Console.WriteLine("使用 apk zip资源。" + apkPath);
            return apkPath;
        }
        
		~PackToolsSZL()
		{
            Dispose();
        }

        public void Dispose()
        {
            os.dispose(ref _zipFile);
        }

        public void UnpackResourcesSZL(Action<string, UnpackResultSZL> onResourceUnpacked = null)
        {
            CoroutineManager.StartCoroutine(_UnpackOneResourceSZL(onResourceUnpacked));
            DllVersionManager.Instance.UnpackApkDllVersion();
        }

        IEnumerator _UnpackOneResourceSZL(Action<string, UnpackResultSZL> onResourceUnpacked)
        {
            while (!WebManager.IsInited())
                yield return null;

            _UnZip(onResourceUnpacked);
        }

        void _UnZip(Action<string, UnpackResultSZL> onResourceUnpacked)
        {
            Loom.RunAsync(() =>
            {
                var basePath = WebManager.GetBasePath();
                foreach (ZipEntry zipEntry in _zipEntries)
                {
                    var pathWithDigest = zipEntry.Name;
                    if (pathWithDigest.EndsWith("#"))   // 用于热更新的资源，安装时不解压。
                        continue;

                    var localPathWithDigest = pathWithDigest.Substring(_validAssetHead.Length + 1);
                    var path = os.path.join(basePath, localPathWithDigest);
                    if(Directory.Exists(path))
                    {
                        Console.WriteLine("file path of " + path + " is direcotry ,which corresponding to " + pathWithDigest);
                        continue;
                    }

                    if(path.EndsWith("#") || path.EndsWith("!"))    // 用于删除的文件名特征
                        continue;


                    if (File.Exists(path))
                    {
                        if (onResourceUnpacked != null)
                            Loom.QueueOnMainThread(() => onResourceUnpacked(string.Empty, UnpackResultSZL.Skip));

                        continue;
                    }

                    os.makedirs(Path.GetDirectoryName(path));
                    var zipFileIndex = zipEntry.ZipFileIndex;
                    var inputStream = _zipFile.GetInputStream(zipFileIndex);

                    var unpackResult = _UnzipOneFile(inputStream, path);

                    if (onResourceUnpacked != null)
                        Loom.QueueOnMainThread(() => onResourceUnpacked(localPathWithDigest, unpackResult));
                }
                if (onResourceUnpacked != null)
                    Loom.QueueOnMainThread(() => onResourceUnpacked(string.Empty, UnpackResultSZL.Finish));
            });
        }

        UnpackResultSZL _UnzipOneFile(Stream inputStream, string outputFullPath)
        {
            FileStream outStream = null;
            UnpackResultSZL unpackResult = UnpackResultSZL.Normal;

            try
            {
                // 创建临时文件
                string outputFullPathTmp = outputFullPath + ".tmp";
                outStream = new FileStream(outputFullPathTmp, FileMode.Create, FileAccess.Write);

                // 读取数据
                int offset = _buffer.Length;
                while (true)
                {
                    int nRead = inputStream.Read(_buffer, 0, offset);
                    if (nRead <= 0)
                        break;
                    outStream.Write(_buffer, 0, nRead);
                }
                outStream.Close();
                outStream = null;

                // 临时文件名转正式文件名
                var fileInfo = new FileInfo(outputFullPathTmp);
                if (fileInfo != null)
                    fileInfo.MoveTo(outputFullPath);
            }
            catch(Exception e)
            {
                unpackResult = UnpackResultSZL.ExceptionThrowed;
                Console.Error.WriteLine("failed to unpack file {0} : {1}", outputFullPath, e.ToStringEx());
            }
            finally
            {
                if (outStream != null)
                    outStream.Close();
            }

            return unpackResult;
        }
		
		public long ResUnpackSize
		{
			get {return _unpackSize;}
		}

        public int ResUnpackCount
        {
            get { return _unpackCount; }
        }
		
		public long AavilableDiskMemory
        {
            get
            {
                long memory = 0;
#if UNITY_ANDROID
				Client.SystemApi systemApi = new Client.SystemApi();
				memory = systemApi.GetAvailableDiskMemory();
#elif UNITY_IPHONE
            memory = IphoneApi.GetDiskMemory();
#endif
                Console.WriteLine(string.Format("AavilableDiskMemory = {0}", memory));
                return memory;
            }
        }
	}
}
