/*
 * Computes digests for a fixed list of packaged files inside an archive on a lowest-priority
 * background thread, then hands the results to a caller's callback on the main thread through
 * Loom.QueueOnMainThread. Start stores the archive path, aborts any earlier worker of the same
 * instance, and passes the callback as the thread argument. The worker walks every archive entry,
 * maps each one to a list slot by path prefix, reads it whole into memory and stores its Md5sum
 * digest in that slot. After one callback has run, a static flag makes Start return at once on
 * every instance.
 */
using Unique;
using System.IO;
using System;
using System.Threading;
using ZipFile = ICSharpCode.SharpZipLib.Zip.ZipFile;
using ZipEntry = ICSharpCode.SharpZipLib.Zip.ZipEntry;

namespace Client
{
    public class ClientParamInfo
    {
		/// <summary>
		/// Static, so it is shared by all instances. It is set only after a non-null callback has
		/// run, so a run without a callback leaves later Start calls free to start again.
		/// </summary>
		private static bool _clientParamCheckOvered;

		private string _apkPath = string.Empty;
		private Thread _clientParamCheckThread;

        public ClientParamInfo()
        {
		}

		public void Start(string apkPath, Action<string[], string[]> param)
		{
			if (_clientParamCheckOvered)
			{
				return;
			}

			_apkPath = apkPath;

			if (_clientParamCheckThread != null)
			{
				_clientParamCheckThread.Abort();
			}

			_clientParamCheckThread = new Thread(_ClientParamCheckProc);
			_clientParamCheckThread.Priority = System.Threading.ThreadPriority.Lowest;
			_clientParamCheckThread.Start(param);
		}

		private void _ClientParamCheckProc(object param)
		{
			ZipFile zip = new ZipFile(_apkPath);
			if (zip == null)
			{
				Loom.QueueOnMainThread(()=>{Console.Error.WriteLine("Can't find zip file in {0}/Assetbundles/Android!", _apkPath);});
				_clientParamCheckThread.Abort();
				return ;
			}
			
			var clientParamCheckFiles = new string[]
			{
				"Assets/Configuration/AppSettings.xml",
				"Assets/Project/Controls/DnsSetting.xml",
				"Assets/Configuration/Settings/KeyboardSettings.xml",
				"Assets/Project/Data/Lua/init.lua",
				"Assets/Project/Prefabs/Lua/Control/UIHelper/UIHelper.lua",
				"Assets/Project/Prefabs/UI/Introduce/TextureData.asset",
				"Assets/Project/UIs/_InFile/Icons/_Config/IconConfig.asset",
				"Assets/Project/UIs/UILobby/LobbyBgConfig.asset",
				"Assets/Project/NavMesh/googlemap_hz.bytes",
				"Assets/Game/NavMesh/test_nav_mesh.bytes",
				"Assets/Project/UIs/UIChat/_Input/output.xls",
				"Assets/Project/Data/Lua/Control/UIHelper/UITableSort/NircmdLua.configed.lua"
			};
			
			// Digests are stored at the same indices as the path list. A listed path with no
			// matching entry keeps null in its slot.
			string[] clientParamFileDigests = new string[clientParamCheckFiles.Length];

			Action<string[], string[]> callback = null;

			if (param != null)
			{
				// The callback arrives as the thread's object argument. An argument of any other
				// type leaves callback null, so results are computed but never delivered.
				callback = param as Action<string[], string[]>;
			}

			foreach (ZipEntry entry in zip)
			{
				if (entry == null) {
					continue;
				}

				var fileName = entry.Name;
				var found = false;
				int fileNameIndex = -1;
				
				for(int j = 0, end = clientParamCheckFiles.Length; j < end; ++j)
				{
					var clientParamCheckFile = clientParamCheckFiles[j];
					// This is a prefix match, so an entry whose name only begins with a listed
					// path also counts. If several entries map to one slot, the last one
					// enumerated overwrites the digest.
					if (fileName.StartsWith(clientParamCheckFile))
					{
						fileNameIndex = j;
						found = true;

						break;
					}
				}
				
				if (!found || fileNameIndex < 0 || fileNameIndex >= clientParamFileDigests.Length)
				{
					continue;
				}
				
				var fileIndex = entry.ZipFileIndex;
				var stream = zip.GetInputStream(fileIndex);
				
				byte[] bs = null;
				using (MemoryStream ms = new MemoryStream())
				{
					int buffSize = 2048;
					bs = new byte[buffSize];
					while (true)
					{
						// Copies in 2048-byte chunks until Read returns zero or less; bs is then
						// replaced by the whole entry.
						int sz = stream.Read(bs, 0, buffSize);
						if (sz <= 0) break;
						ms.Write(bs, 0, sz);
					}
					bs = ms.ToArray();
				}
				
				var digest = Md5sum.Instance.GetAssetDigest(bs);
				
				clientParamFileDigests[fileNameIndex] = digest;
			}
			Loom.QueueOnMainThread(()=>{
				if(callback != null)
				{
					callback(clientParamCheckFiles, clientParamFileDigests);
					_clientParamCheckOvered = true;
				}
			});
			_clientParamCheckThread.Abort();
			_clientParamCheckThread = null;
		}
    }
}
