/*
 * Decides at start-up whether bundled resources must be unpacked, and if so unpacks them behind a
 * progress window before moving to PreloadingState. Unpacking is needed when the stored client
 * version is missing, unparsable or lower than the server's shown version. The unpacker reports
 * each file through _OnResourceUnpacked. That callback updates the progress bar and marks unpacked
 * files in the web mapping database; on Finish it stores the server version and sets _finished for
 * the next tick. Every failure path ends in a message box whose OK quits the application.
 */
using System;
using Client.UI.Controller;
using Client.UserConfig;
using UnityEngine;
using Unique;
using Unique.FSM;
using Event = Unique.FSM.Event;
using Unique.Web;

namespace Client.GameFSM
{
    public class UnpackState : FSMState
    {
        /// <summary>
        /// Count of callbacks already handled; it is raised after the progress is drawn, so each
        /// bar value lags one callback behind.
        /// </summary>
        private int _currentCount;
        /// <summary>
        /// Set to at least 1 before unpacking starts.
        /// </summary>
        private int _totalCount;
        private bool _needUnpack;
        private bool _finished;
        private PackToolsSZL _packTools;

        public UnpackState(Game content)
            : base(content, FSMStateType.Start)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            string versionStored = GameUserConfigManager.Instance.LoadValue("ClientVersion", string.Empty);
            // Unlike the stored value, the server version goes through new Version, which throws
            // if the string cannot be parsed.
            string verionNew = ServerFileTools.Instance.GetServerFile().ShowVersion;

            // Versions are compared part by part as numbers ("0.10.0.0" is after "0.9.0.0"). An
            // empty stored value, as on first launch, is no version and so triggers unpacking.
            Version stored;
            _needUnpack = !(Version.TryParse(versionStored, out stored) && stored >= new Version(verionNew));

            if (_needUnpack)
            {
                Console.WriteLine("==沒有壓縮包或是存儲的版本號:" + versionStored +"不大於伺服器的最新的客戶端的版本號:" + verionNew);
                var localfile = LocalFileTools.Instance.LocalFile;
                var packtools = new PackToolsSZL();
                _packTools = packtools;

                UIUpdateBackUpController.Instance.HideHealthAdvice();
                UIUpdateBackUpController.Instance.SetSliderBottomVisible(false);

                UIUnpackController.Instance.ShowWindow();
                UIUnpackController.Instance.SetTextLabel(localfile.ResUnpacking);
            
                // _needUnpack stays true, so a lack of disk space keeps the state here behind its
                // box (whose OK quits) and the window is still closed on exit.
                if (packtools.ResUnpackSize <= packtools.AavilableDiskMemory)
                {
                    Console.WriteLine("==剩餘空間满足需求可以解压縮");
                    // A ResUnpackCount of zero still yields 1 here.
                    _totalCount = Mathf.Max(1, packtools.ResUnpackCount);//解压缩的个数
                    packtools.UnpackResourcesSZL(_OnResourceUnpacked);
                }
                else
                {
                    Console.WriteLine("==剩餘空間不满足需求,弹框内存不足");
                    string content = string.Format(localfile.MessageBoxMemoryLack,
                        Mathf.CeilToInt(packtools.ResUnpackSize / 1024f / 1024f));
                    UIMessageController.Instance.ShowSingleOk(
                        localfile.MessageBoxTitle, content, localfile.MessageBoxOk, _OnClickOkBtn);
                }
            }
            DotStatistics.Statistics(103);
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            // Runs on every exit where unpacking was needed, so the mapping file is saved after
            // the per-file LoadType changes made in _OnResourceUnpacked.
            if (_needUnpack)
            {
                UIUnpackController.Instance.HideWindow();
                UIUnpackController.Instance.DisposeWindow();
                WebManager.SaveDefaultMappingFile();
            }

            // _packTools is null here when no unpack was needed.
            Unique.os.dispose(ref _packTools);
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // With no unpack needed, the first tick leaves for PreloadingState; otherwise only the
            // Finish callback ends the wait.
            if (!_needUnpack || _finished)
            {
                return new PreloadingState(Content);
            }

            return this;
        }

        private void _OnResourceUnpacked(string localPathWithDigest, UnpackResultSZL result)
        {
            UIUnpackController controller = UIUnpackController.Instance;
            if (controller != null)
            {
                // Example: _totalCount 4 and _currentCount 2 give 0.5 and the label "50%"; the int
                // cast truncates, so 1 of 3 shows "33%".
                float sliderValue = _totalCount <= 0 ? 1f : 1f * _currentCount / _totalCount;
                controller.SetSliderValue(sliderValue);

                string text = (int)(sliderValue * 100) + "%";
                controller.SetPNumLabel(text);
            }

            switch (result)
            {
                case UnpackResultSZL.Normal:
                    {
                        MappingDB db = WebManager.GetMappingDB();
                        string localPath;
                        // The reported path carries a digest; only the extracted local path is
                        // looked up in the mapping database.
                        PathTools.ExtractLocalPath(localPathWithDigest, out localPath);
                        MappingInfo mappingInfo;
                        if (db.TryGetMappingInfo(localPath, out mappingInfo))
                        {
                            mappingInfo.SetLoadType(LoadType.Persistence);
                        }
                        else
                        {
                            // A file missing from the database is only logged, and unpacking
                            // carries on.
                            Console.Error.WriteLine("解压成功,但是文件映射表中找不到其路径信息,定位路径是:{0}", localPath);
                        }
                        break;
                    }
                case UnpackResultSZL.Finish:
                    // The next _DoTick reads this and leaves for PreloadingState.
                    _finished = true;
                    var serverFile = ServerFileTools.Instance.GetServerFile();
                    if (serverFile != null)
                    {
                        var moniFingerSwitch = serverFile.ShowVersion;
                        // The version is saved only on Finish, so an interrupted unpack leaves the
                        // old value and the check fails again on the next launch.
                        GameUserConfigManager.Instance.SaveValue("ClientVersion", moniFingerSwitch);
                    }
                    break;
                // Both exception results show a box whose OK quits; _finished stays false, so the
                // state never moves on.
                case UnpackResultSZL.IOExceptionThrowd:
                    var localfile = LocalFileTools.Instance.LocalFile;
                    UIMessageController.Instance.ShowSingleOk(
                        localfile.Message_box_unpack_fialed_title,
                        localfile.Message_box_unpack_fialed_ioEx, localfile.MessageBoxOk, _OnClickOkBtn);
                    break;
                case UnpackResultSZL.ExceptionThrowed:
                    var localfile1 = LocalFileTools.Instance.LocalFile;
                    UIMessageController.Instance.ShowSingleOk(
                        localfile1.Message_box_unpack_fialed_title,
                        localfile1.Message_box_unpack_fialed_ex, localfile1.MessageBoxOk, _OnClickOkBtn);
                    break;
            }

            // Counted for every result, including Finish and failures.
            _currentCount++;
        }

        private void _OnClickOkBtn(GameObject go)
        {
            Application.Quit();
        }
    }
}
