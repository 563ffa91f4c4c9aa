/*
 * Tick drives this class as a phase machine that downloads missing long-load resources. The wait
 * phase totals the sizes, picks a display unit, and then asks the player to confirm, starts at
 * once if earlier progress exists, or finishes. A coroutine keeps at most
 * DownloadUtility.MaxThreadCount HttpClient requests in flight. Each completion writes its file,
 * records the path and adds to the byte counters, which Tick turns into progress UI. Failures are
 * retried after DownloadUtility.ChangeServerUrl, and once three retry rounds have been started the
 * phase becomes Error.
 */
using System.Collections;
using System.Collections.Generic;
using Unique;
using System;
using System.IO;
using UnityEngine;

using Decompressor = System.Func<byte[], object, byte[]>;

using MappingInfo = Unique.Web.MappingInfo;

namespace Client
{
	public class DownloaderResource : Downloader
	{
		/// <summary>
		/// Raised when a request is issued and lowered in the completion handler; the coroutine
		/// only ends once it is back to zero.
		/// </summary>
		int _currentThreadCount = 0;
		readonly List<DownloadParam> _resourceDownloadParams = new List<DownloadParam>();
		readonly List<HttpClient> _curDownLoadList = new List<HttpClient>();
		HttpClient _curDownload;
		/// <summary>
		/// Failures of the current round, keyed by localPath. A fresh table replaces it each time a
		/// retry round begins.
		/// </summary>
		Unique.Collections.SortedTable<string, MappingInfo> _downFailedResource = new Unique.Collections.SortedTable<string, MappingInfo>();
		IList<MappingInfo> _mappingInfos;
		bool _lock = false;
		bool _promptShown = false;
		long _totalsize = 0;
		long _downsize = 0;
		/// <summary>
		/// Divisor for displayed sizes: 1, 1024 or 1048576 bytes, matching the unit text in
		/// _emoryunitstr.
		/// </summary>
		int _emeoryunit = 1;
		string _emoryunitstr = string.Empty;
		/// <summary>
		/// Count of retry rounds started. From 2 onward, request URLs get a time query. At 3,
		/// remaining failures end in Error.
		/// </summary>
		int _cycleTimes = 0;
		int progress = 0;
		int _currentDownload = 0;
		ServerGroupType _firstServerGroup;
		string lastName = "lastName";

		public DownloaderResource()
		{
		}
		
		protected override void _ReleaseManagedResources ()
		{
		}
		
		protected override void _ReleaseUnmanagedResources ()
		{
		}
		
		public override void Tick (float deltaTime)
		{
			switch (Phases) {
			case DownloadPhase.StartDownloadResource:
				_StartDownloadResource();
				break;
			case DownloadPhase.ResourcesDownloading:
				_ResourceDownLoading(deltaTime);
				break;
			case DownloadPhase.ResourcesDownloaded:
				_RecheckResources();
				break;
			case DownloadPhase.Done:
				Done = true;
				break;
			case DownloadPhase.Error:
				Done = true;
				Error = true;
				break;
			case DownloadPhase.WaitForResourceStartDownload:
				_WaitForResourceStartDownload ();
				break;
			default: break;
			}
		}

		protected void _WaitForResourceStartDownload ()
		{
			if (_promptShown) {
				return;
			}
			Phases = DownloadPhase.WaitForResourceStartDownload;

			_mappingInfos = Unique.Web.WebManager.GetMappingDB().GetAllMappingInfos (); 

			int index = 0;
			List<string> downLoadedResources = null;
			// Completed downloads append their full paths to this file, and it is deleted when a
			// round ends. Any lines found here therefore come from a run that never reached that
			// point.
			if (File.Exists (DownloadUtility.DownloadedResourceFileRecord))
			{
				downLoadedResources = new List<string>(File.ReadAllLines(DownloadUtility.DownloadedResourceFileRecord));
			}

			int totalCount = 0;
			while (index < _mappingInfos.Count)
			{
				MappingInfo info = _mappingInfos [index++];
				if (!_CanDownload (info) || info.loadType != Unique.Web.LoadType.Long) {
					continue;
				}
				string localPath = info.localPathWithDigest;
				string fullpath = DownloadUtility.GetFullPath (localPath);
				var hasDownload = false;
				if (downLoadedResources != null)
				{
					hasDownload = downLoadedResources.Contains(fullpath);
				}
				var exists = File.Exists (fullpath);
				// The totals count missing files plus files on disk that the record lists;
				// unrecorded files on disk are left out of both. Each size falls back to selfSize
				// when compressedSize is not positive. Example: three missing 1 MB files plus two
				// recorded 1 MB files give a total of 5 MB, with 2 MB downloaded.
				if (!exists || hasDownload) {
					_totalsize += info.compressedSize <= 0 ? info.selfSize : info.compressedSize;
					totalCount++;
				}

				if (exists) {
					if (hasDownload) {
						_downsize += info.compressedSize <= 0 ? info.selfSize : info.compressedSize;
						_currentDownload++;
					}
				}
			}

			Console.WriteLine ("The total count of resources are :" + totalCount + ", and the current count of downloaded resources are:" + _currentDownload);
			Console.WriteLine ("The total size of downloaded resources is :" + _downsize + "，and the total size of all resources is:" + _totalsize);

			_InitEmeoryUnity ( _downsize, _totalsize);
		}

		protected void _InitEmeoryUnity (long downSize, long totalSize)
		{
			Console.WriteLine ("_InitEmeoryUnity was called ,   _downsize is :" + downSize + "   _totalsize is :" + totalSize);
			// Uses the fields rather than the arguments. Example: a 5,000,000-byte total is not
			// below 1<<20, so the unit becomes MB with divisor 1048576.
			if (_downsize < _totalsize) {
				if (_totalsize < _emeoryunit<<10) {
					_emoryunitstr = "B";
				} else if (_totalsize < _emeoryunit<<20) {
					_emoryunitstr = "KB";
					_emeoryunit <<= 10;
				} else {
					_emoryunitstr = "MB";
					_emeoryunit <<= 20;
				}

				IUpdateApi.SetExplain (LocalFileTools.Instance.LocalFile.ResDownloading);
				IUpdateApi.ShowWindow();
				// With nothing downloaded yet, the player must confirm the size before
				// _OnClickOkBtn starts the download, and _promptShown stops the recount meanwhile.
				// Integer division shows 5,000,000 bytes as 4MB.
				if (_downsize == 0) {
					_promptShown = true;
					var localFile = LocalFileTools.Instance.LocalFile;
					var message = string.Format (localFile.MessageDownloadSize, _totalsize / _emeoryunit + _emoryunitstr);
					Client.UI.Controller.UIMessageController.Instance.ShowSingleOk (localFile.MessageBoxTitle, message, localFile.MessageBoxOk, _OnClickOkBtn);
				} else {
					Phases = DownloadPhase.StartDownloadResource;
				}
			} else {
				Phases = DownloadPhase.Done;
			}
		}

		protected void _StartDownloadResource ()
		{
			Phases = DownloadPhase.ResourcesDownloading;
			IList<MappingInfo> mappingInfos = Unique.Web.WebManager.GetMappingDB().GetAllMappingInfos();
			CoroutineManager.StartCoroutine(_WaitAndDownloadResource (mappingInfos));
		}
		
		protected void _ResourceDownLoading (float deltaTime)
		{
			// Skipped when nothing is in flight, when no total was counted (which would make the
			// slider divisor zero), or while the completion handler holds _lock while it edits the
			// list.
			if (_curDownLoadList != null && _curDownLoadList.Count > 0 && _totalsize != 0 && !_lock)
			{
				// The shown amount is completed bytes plus each in-flight file's size scaled by
				// its progress. Example: 2 MB done plus a 1 MB file at 0.5 shows 2.50MB/5.00MB.
				long totalDownloadSize = _downsize;
				int i = 0;
				for (; i < _curDownLoadList.Count; i ++)
				{
					var cur = _curDownLoadList[i];
					var param = cur.argument.param1 as DownloadParam;
					if (param != null)
					{
						long size = (param.info.compressedSize <= 0 ? param.info.selfSize : param.info.compressedSize);
						totalDownloadSize += (long)(size * cur.progress);
					}
				}

				string  currentSize = ((float)totalDownloadSize / _emeoryunit).ToString("0.00");
				string  totalSize = ((float)_totalsize / _emeoryunit).ToString("0.00");

				IUpdateApi.SetSliderTop (progress / 100.00f);
				IUpdateApi.SetProgressLabelBottom (string.Format ("{0}{1}/{2}{3}", currentSize, _emoryunitstr, totalSize, _emoryunitstr));
				IUpdateApi.SetSliderBottom ((float)totalDownloadSize / _totalsize);
				IUpdateApi.SetProgressLabelTop (_CalTopName (deltaTime));
			}
		}
		
		protected IEnumerator _WaitAndDownloadResource (IList<MappingInfo> mappingInfos)
		{
			int downedCount = 0;
			int mappingIndex = 0;
			// Runs until every entry has been considered and every issued request has completed.
			// Yielding once per pass gives requests time to finish between refills.
			while (mappingIndex < mappingInfos.Count || _currentThreadCount > 0)
			{
				// Refills up to the thread limit, skipping entries _CanDownload rejects, non-Long
				// entries and files already on disk. Each new request reuses a pooled
				// DownloadParam when one is available.
				while(mappingIndex < mappingInfos.Count && _currentThreadCount < DownloadUtility.MaxThreadCount)
				{
					MappingInfo info = mappingInfos[mappingIndex++];
					if (!_CanDownload (info) || info.loadType != Unique.Web.LoadType.Long) {
						continue;
					}
					string localPath = info.localPathWithDigest;
					string fullpath = DownloadUtility.GetFullPath( localPath );

					if (File.Exists (fullpath)) {
						continue;
					}
					lastName = DownloadUtility.StringCompress (fullpath, 38);
					DownloadParam param = _resourceDownloadParams.PopBackEx() ?? new DownloadParam();
					param.fullpath = fullpath;
					param.info = info;
					string lastly = string.Empty;
					// Appends the whole seconds elapsed since a fixed moment, rounded up, so later
					// attempts request a different URL.
					if (_cycleTimes >= 2) {
						double tensecs = DateTime.Now.Subtract (DateTime.Parse ("2016-05-20 00:00:00")).TotalSeconds;
						lastly = "?t=" + (int)Math.Ceiling (tensecs);
					}
					HttpClientArgument argument = new HttpClientArgument
					{
						url = DownloadUtility.GetResourceUrl1(localPath, _firstServerGroup) + lastly,
						isVerifyDigest = true,
						threadDecompressor = _CheckDecompress,
						param1 = param,
					};
					downedCount++;
					if (downedCount <= 10) {
						Console.WriteLine ("The times of try to download this resource:" + _cycleTimes + "，current url:" + argument.url);
					}
					_currentThreadCount++;
					// The client stays in _curDownLoadList for progress display until
					// _HandleOnResourceDownload removes the entry with the same full path.
					_curDownload = HttpClient.TryDownload(argument, _HandleOnResourceDownload);
					_curDownLoadList.Add (_curDownload);

				}
				yield return null;
			}
			_EndDownloadResource (mappingIndex, mappingInfos);
		}
		
		protected void _HandleOnResourceDownload (HttpClient httpclient)
		{
			_lock = true;
			_currentThreadCount--;

			HttpClientArgument argument = httpclient.argument;
			DownloadParam param = argument.param1 as DownloadParam;
			for (int j = 0; j < _curDownLoadList.Count; j ++) {
				var o = _curDownLoadList [j].argument.param1 as DownloadParam;
				if (o.fullpath.Equals (param.fullpath)) {
					_curDownLoadList.RemoveAt (j);
					break;
				}
			}
			_resourceDownloadParams.Add (param);
			_lock = false;

			var bytes = httpclient.bytes;
			// A failure only records the entry for _RecheckResources; the counters and the record
			// file are left untouched.
			if (httpclient.error != null) {
				_downFailedResource.Add (param.info.localPath, param.info);
			} else {
				long size = (param.info.compressedSize <= 0 ? param.info.selfSize : param.info.compressedSize); 
				_downsize += size;
				using (httpclient)
				{
					// A path is appended to the record only after its write call returns.
					FileTools.WriteAllBytesSafely(param.fullpath, bytes);
					using (var sw = new StreamWriter(DownloadUtility.DownloadedResourceFileRecord, true))
					{
						sw.WriteLine(param.fullpath);
					}
				}
			}
		}
		
		protected void _EndDownloadResource (int index, IList<MappingInfo> mappingInfos)
		{
			_resourceDownloadParams.Clear ();
			// When the coroutine ends normally, the UI is set to full, outdated resources are
			// removed and the mapping is saved, but only while the phase is still downloading.
			if (index == mappingInfos.Count && _currentThreadCount == 0) {
				if (Phases == DownloadPhase.ResourcesDownloading) {
					IUpdateApi.SetProgressLabelBottom (string.Format ("{0}{1}/{2}{3}", _downsize / _emeoryunit, _emoryunitstr, _totalsize / _emeoryunit,_emoryunitstr));
					IUpdateApi.SetSliderBottom(1);
					IUpdateApi.SetSliderTop (1);
					Unique.Web.PackTools.RemoveOutdatedResources ();
					Unique.Web.WebManager.SaveDefaultMappingFile ();
				}
				Phases = DownloadPhase.ResourcesDownloaded;
			}
			_curDownLoadList.Clear ();

			// The record is deleted after every round, retry rounds included.
			if (File.Exists (DownloadUtility.DownloadedResourceFileRecord)) {
				File.Delete (DownloadUtility.DownloadedResourceFileRecord);
			}
		}

		/// <summary>
		/// Every request passes this as threadDecompressor. Only LZ4-format bundles are
		/// decompressed, using the param's decompressor. Empty input, a missing param or any other
		/// format passes through unchanged. If decompression throws, the error is logged and the
		/// original bytes are returned.
		/// </summary>
		protected static byte[] _CheckDecompress(byte[] bytes, object p1)
		{
			var param = p1 as DownloadParam;
			if (ExtendedArray.IsNullOrEmptyEx (bytes) || param == null) {
				return bytes;
			}

			if (BundleTools.GetBundleFormat (bytes) == BundleFormat.LZ4)
			{
				try
				{
					using (var src = new MemoryStream(bytes))
					{
						using (var dest = new MemoryStream(bytes.Length))
						{
							param.decompressor.Decompress(src, dest);
							return dest.ToArray();
						}
					}
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("Decompress bundle error, file:{0}, length:{1}, error:{2}",
						param.fullpath, bytes.Length, ex.ToStringEx());
				}
			}
			return bytes;
		}
		
		protected void _RecheckResources ()
		{            
			if (_downFailedResource.Count == 0) {
				Console.WriteLine ("-> resources downloaded is not failed any ! <-");
				Phases = DownloadPhase.Done;
				return;
			}

			// Reached only when failures remain. Once three retry rounds have been started, each
			// failed path is logged and the downloader stops in Error.
			if (_cycleTimes >= 3) {
				Console.Error.WriteLine (String.Format ("!!! recheck resources failed {0} times !!!", _cycleTimes.ToString ()));
				int index = 1;
				var enumerator = _downFailedResource.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					Console.Error.WriteLine (String.Format ("Index:{0}, failed resource path:{1}", index.ToString (), enumerator.Current.Value.localPath.ToString ()));
					index++;
				}

				Phases = DownloadPhase.Error;
				downloadError = true;
				return;
			}

			DownloadUtility.ChangeServerUrl (_firstServerGroup);
			// Swapping in a fresh table keeps this round's failures separate from the next
			// round's. Only the failed entries are retried, and the coroutine still skips any
			// whose file now exists.
			var errorResources = _downFailedResource;
			_downFailedResource = new Unique.Collections.SortedTable<string, MappingInfo> ();
			Phases = DownloadPhase.ResourcesDownloading;
			var retryResources = new List<MappingInfo> (errorResources.Count);
			errorResources.Values.ForEach (retryResources.Add);
			CoroutineManager.StartCoroutine (_WaitAndDownloadResource (retryResources));
			_cycleTimes++;
		}
		
		protected override bool _CanDownload (MappingInfo info)
		{
			if ( info.idExpansion == 0) {
				return true;
			}
			return false;
		}

		private void _OnClickOkBtn (GameObject go)
		{
			Phases = DownloadPhase.StartDownloadResource;
		}

		private void _OnClickCancelBtn (GameObject go)
		{
			Phases = DownloadPhase.Done;
		}

		private string _CalTopName (float deltaTime)
		{
			return lastName;
		}
    }
}
