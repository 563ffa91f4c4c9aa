/*
 * Downloads the data DLLs that DllVersionManager reports as out of date, then asks the player to
 * restart. When _OnEnter finds a non-empty list, it sizes the progress units and shows a size
 * prompt whose OK button starts the _DownloadDll coroutine. The coroutine issues one HttpClient
 * download at a time, and _HandleOnDllFileDownload either verifies and saves each file or counts a
 * failure and switches server. _DoTick redraws progress while _downloadingDll is true, calls
 * _EndDownload once it turns false, and goes to DownloadState when nothing needed downloading.
 */
using Client.UI.Controller;
using System;
using System.Collections;
using System.Collections.Generic;
using Unique;
using Unique.FSM;
using UnityEngine;
using Event = Unique.FSM.Event;

namespace Client.GameFSM
{
    /// <summary>
    /// Update data dll.
    /// </summary>
    public class UpdateDllState : FSMState
    {
        #region Begin : 下载Dll方法相关的代码

        /// <summary>
        /// Stays false until _EndDownload has run its body once.
        /// </summary>
        bool downloadFinished = false;
        /// <summary>
        /// Carried as param1 of each HttpClientArgument so the callback and the progress bar know
        /// which DLL a request is for and its expected byte size.
        /// </summary>
        private class DownloadDllParam
        {
            public string dllName;
            public long size;
        }

        int _downloadFailedCount = 0;
        bool _downloadFailed = false;
        string[] _downloadDlls;
        List<long> _dllsSize;
        /// <summary>
        /// Index of the DLL being fetched; only a verified, saved file moves it on, so any other
        /// result requests the same DLL again.
        /// </summary>
        int _currentDownloadIndex;
        HttpClient _curDownload;
        /// <summary>
        /// Number of requests in flight; the coroutine keeps it at most one and the callback
        /// decrements it on every outcome.
        /// </summary>
        int _currentThreadCount;
        /// <summary>
        /// _needDownloadDll marks that this state has work; _downloadingDll stays true from
        /// _OnEnter until the coroutine ends, which is what tells _DoTick to finish.
        /// </summary>
        bool _downloadingDll;
        bool _needDownloadDll;
        IUpdateApi _window;
        /// <summary>
        /// 下载dll主逻辑
        /// </summary>
        IEnumerator _DownloadDll()
        {
            _currentDownloadIndex = 0;            

            // The outer loop keeps running while files remain or a request is still in flight,
            // yielding a frame each pass so callbacks can arrive.
            while (_currentDownloadIndex < _downloadDlls.Length || _currentThreadCount > 0)
            {
                if (_downloadFailed)
                {
                    break;
                }

                // With a limit of one, each pass starts at most one request; the next starts only
                // after the callback has brought the count back to zero.
                while (_currentDownloadIndex < _downloadDlls.Length && _currentThreadCount < 1)
                {
                    if (_downloadFailed)
                    {
                        break;
                    }
                    string dll = _downloadDlls[_currentDownloadIndex];
                    DownloadDllParam param = new DownloadDllParam();
                    param.dllName = dll;
                    param.size = _dllsSize[_currentDownloadIndex];
                    HttpClientArgument argument = new HttpClientArgument()
                    {
                        url = DllVersionManager.Instance.GetDllFileUrl(
                            dll,
                            ConfigFileTools.Instance.ConfigFile.DllVersion
                        ),
                        param1 = param
                    };
                    ++_currentThreadCount;
                    _curDownload =
                        HttpClient.TryDownload(
                            argument,
                            _HandleOnDllFileDownload
                        );
                    Console.WriteLine("[Http] TryDownload:" + argument.url);
                }
                yield return null;
            }
            // Reached on success or after _downloadFailed is set; either way _DoTick sees false on
            // its next tick and calls _EndDownload, which checks the flag.
            _downloadingDll = false;
        }

        private void _HandleOnDllFileDownload(HttpClient httpclient)
        {
            byte[] bytes = httpclient.bytes;
            DownloadDllParam param1 = httpclient.argument.param1 as DownloadDllParam;
            string dllName = param1.dllName;
            bool needChangeServer = false;
            // An incomplete download is retried on the same server and is not counted. An HTTP
            // error or a digest mismatch switches to the Second server group and counts; the fifth
            // such failure sets _downloadFailed.
            if (!httpclient.isDone)
            {
                Console.Error.WriteLine("Download error " + dllName);
                needChangeServer = false;
            }
            else if (httpclient.error != null)
            {
                Console.Error.WriteLine("Download error {0}", httpclient.error);
                needChangeServer = true;
            }
            else if (!DllVersionManager.Instance.VerifyFileDigest(bytes, dllName))
            {
                Console.Error.WriteLine("Verify error {0}", dllName);
                needChangeServer = true;
            }
            else
            {
                this._downsize += bytes.Length;
                using (HttpClient httpClient = httpclient)
                {
                    DllVersionManager.Instance.SaveDllFile(dllName, bytes);
                }
                // Advancing only here makes the coroutine request the next DLL; on any failure the
                // same index is requested again.
                this._currentDownloadIndex++;
            }
            this._currentThreadCount--;
            if (needChangeServer)
            {
                DownloadUtility.ChangeProductServerUrl(ServerGroupType.Second);
                // 此处切换地址
                this._downloadFailedCount++;

                if (this._downloadFailedCount >= 5)
                {
                    this._downloadFailed = true;
                }
            }
        }
        #endregion

        #region Begin: 为更新DLL进度条的内容

        /// <summary>
        /// _totalsize is the sum of all sizes to fetch; _emeoryunit is the divisor (1, 1024 or
        /// 1048576) matching the unit text in _emoryunitstr.
        /// </summary>
        private long _totalsize = 0;
        private long _downsize = 0;
        private int _emeoryunit = 1;
        private string _emoryunitstr = string.Empty;

        /// <summary>
        /// Picks a display unit by the total: under 1024 bytes gives B, under 1048576 gives KB,
        /// otherwise MB; 3,500,000 bytes picks MB and the prompt shows 3.3MB. Both fields change
        /// from their current values, so each call adds to them.
        /// </summary>
        private void _InitEmeoryUnity(long downSize, List<long> sizeList)
        {
            this._downsize = downSize;
            for (int i = 0; i < sizeList.Count; i++)
            {
                this._totalsize += sizeList[i];
            }
            if (this._downsize < this._totalsize)
            {
                if (this._totalsize < this._emeoryunit << 10)
                {
                    this._emoryunitstr = "B";
                }
                else if (this._totalsize < this._emeoryunit << 20)
                {
                    this._emoryunitstr = "KB";
                    this._emeoryunit <<= 10;
                }
                else
                {
                    this._emoryunitstr = "MB";
                    this._emeoryunit <<= 20;
                }

                _window.ShowWindow();
                _window.SetExplain(LocalFileTools.Instance.LocalFile.DllDownloadingText);

                if (this._downsize == 0L)
                {
                    LocalFile localFile = LocalFileTools.Instance.LocalFile;
                    string totalSizeText = (this._totalsize / (float)this._emeoryunit).ToString("0.0");
                    string message = string.Format(localFile.MessageDownloadSize, totalSizeText + this._emoryunitstr);
                    UIMessageController.Instance.ShowSingleOk(
                            localFile.MessageBoxTitle,
                            message,
                            localFile.MessageBoxOk,
                            this._DownloadBtnClick
                    );
                }
            }
        }

        /// <summary>
        /// 显示下载dll的进度条
        /// </summary>
        protected void _DllDownLoading(float deltaTime)
        {
            // Does nothing until the first request exists and there is a total to divide by.
            if (null != _curDownload && _totalsize != 0)
            {
                long downloaded = this._downsize;
                float progress = this._curDownload.progress;
                DownloadDllParam param1 = _curDownload.argument.param1 as DownloadDllParam;
                if (param1 != null)
                {
                    // Adds the share of the in-flight file to the finished bytes: with 2 MB done
                    // and a 1 MB file at progress 0.5, downloaded is 2.5 MB, then capped at
                    // _totalsize.
                    downloaded += (long)(param1.size * progress);
                    string dllName = param1.dllName;
                    _window.SetProgressLabelTop(dllName);
                }
                if (downloaded > this._totalsize)
                {
                    downloaded = this._totalsize;
                }
                float downloadedInUnits = downloaded / (float)this._emeoryunit;
                float totalInUnits = this._totalsize / (float)this._emeoryunit;
                downloadedInUnits = Mathf.Min(downloadedInUnits, totalInUnits);
                // The top slider follows the current file and is forced full once every byte is
                // saved; the bottom slider and label show the whole batch.
                if (this._downsize == this._totalsize)
                {
                    _window.SetSliderTop(1f);
                    downloadedInUnits = totalInUnits;
                }
                else
                {
                    _window.SetSliderTop(progress);
                }
                _window.SetProgressLabelBottom(
                        string.Format(
                                "({0}{1}/{2}{3})",
                                downloadedInUnits.ToString("0.0"),
                                this._emoryunitstr,
                                totalInUnits.ToString("0.0"),
                                this._emoryunitstr
                        )
                );
                _window.SetSliderBottom(downloaded / (float)this._totalsize);
            }
        }
        #endregion

        #region Begin: 点击下载和结束下载的方法

        private void _EndDownload()
        {
            // _DoTick calls this on every tick after the coroutine ends, so the flag makes the
            // body run once.
            if (downloadFinished)
            {
                return;
            }
            downloadFinished = true;
            Console.WriteLine(">>>>>>>>>>>_DownloadDll end. fail=" + this._downloadFailed);
            // On failure only the network error is shown; versions are not saved, no restart is
            // offered, and the state keeps returning itself.
            if (this._downloadFailed)
            {
                DownloadUtility.ShowNetworkError();
                return;
            }

            DllVersionManager.Instance.FinishDownloadDlls(this._downloadDlls);
            DllVersionManager.Instance.SaveDllsVersionAndPatchVersion();
            LocalFile localFile = LocalFileTools.Instance.LocalFile;
            UIMessageController.Instance.ShowSingleOk(
                    localFile.MessageBoxTitle,
                    localFile.NeedToRestartGame,
                    localFile.MessageBoxOk,
                    this._RestartGameBtnClick
            );

        }

        private void _DownloadBtnClick(GameObject go)
        {
            // The download starts only from this OK button on the size prompt, not from _OnEnter.
            CoroutineManager.StartCoroutine(_DownloadDll());
        }

        private void _RestartGameBtnClick(GameObject go)
        {
            Console.WriteLine(">>>>>>>>>>>Application.Restart");            
            SystemApi systemApi = default(SystemApi);
            systemApi.ScheduleRestartApplication();
        }

        #endregion

        public UpdateDllState(Game content) : base(content, FSMStateType.UpdateDll)
        {
            _window = UIUpdateBackUpController.Instance;
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Console.WriteLine(
                    "Game downloadDll state:isDownLoadDll=" + ConfigFileTools.Instance.ConfigFile.DllDownLoadToggle +
                    "m_dllVersion=" + ConfigFileTools.Instance.ConfigFile.DllVersion
            );
            // An empty list leaves both flags false, so the next tick moves straight to
            // DownloadState.
            _downloadDlls = DllVersionManager.Instance.AnalyzeNeedDownloadDlls();
            _dllsSize = DllVersionManager.Instance.GetNeedDownloadDllsSize(this._downloadDlls);
            if (this._downloadDlls.Length != 0)
            {
                this._needDownloadDll = (this._downloadingDll = true);
                _InitEmeoryUnity(0L, this._dllsSize);
                UIUpdateBackUpController.Instance.SetSliderBottomVisible(true);
            }
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {

        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // Three cases: while downloading it shows progress; once downloaded or failed it runs
            // _EndDownload and holds the state; with no work it moves on to DownloadState.
            if (this._needDownloadDll && this._downloadingDll)
            {
                this._DllDownLoading(deltaTime);
                return this;
            }
            if (this._needDownloadDll && !this._downloadingDll)
            {
                _EndDownload();
                return this;
            }
            return new DownloadState(Content);
        }
    }
}
