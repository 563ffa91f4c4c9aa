using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Metadata;
using Unique;
using UnityEngine;
using Client.Account;
using Client.Character;
using Client.UI;

namespace Client
{
    [Lua.Wrappable]
    public class LogUploader
    {
        /// <summary>
        /// Backing field for Instance, created on first access without any locking.
        /// </summary>
        private static LogUploader _instance;

        /// <summary>
        /// Set to true in the constructor. While true, crash logs are sent without asking when on a
        /// LAN connection or when they are at most 200 KB.
        /// </summary>
        private bool _isInland;
        /// <summary>
        /// Set by _RecordLastCrash when the previous run left the exit flag cleared.
        /// CheckShowUploaderMsg reads it and then resets it, so later calls in the same run skip
        /// the crash branch.
        /// </summary>
        private bool _isLastCrash;
        /// <summary>
        /// True from the moment the WWW request is created until it finishes, whether it fails or
        /// succeeds.
        /// </summary>
        private bool _isUploading;
        /// <summary>
        /// Size in bytes of the log at the first error of the previous run, loaded in Init. -1
        /// means nothing was recorded. A positive value triggers one Exception upload, after which
        /// it goes back to -1.
        /// </summary>
        private long _lastExceptionSize;

        // Methods
        public LogUploader()
        {
            this._isInland = true;
            this._lastExceptionSize = -1L;
        }

        public void ShowReportLog(bool sendLastLog, bool showFileName = false)
        {
            // Only toggles the debug console's report view. No upload starts here.
            MBDebugConsole.ToggleReport(sendLastLog, showFileName);
        }

        public void UploadLog(bool isLast, bool showFileName = false, string bugDescribe = "")
        {
            // A second manual upload while one is in flight is logged and dropped, not queued.
            if (this._isUploading)
            {
                Console.WriteLine("LogUploader is already uploading, please wait until this is done.");
            }
            else
            {
                // Manual uploads pass no filter, so the whole chosen file is sent: the current
                // log, or the previous session's log when isLast is true.
                this._UploadLog(isLast, IssueType.Manual, null, showFileName, bugDescribe);
            }
        }

        public void CheckShowUploaderMsg()
        {
            // Size of the previous session's log. Above 20971520 bytes (20 MB) nothing is sent,
            // and 200 * 1024 bytes (200 KB) is the limit for sending silently off LAN.
            System.Int64 length = Unique.os.path.getsize(Constants.LastLogPath);
            if(length > 20971520)
            {
                Console.WriteLine("CheckShowUploaderMsg -> last file too large({0}), ignore it.", length);
            }
            else if (this._isLastCrash)
            {
                // When _isInland is false, a crash log is always offered to the player through the
                // message box rather than sent directly.
                if (!this._isInland)
                {
                    this._ShowUploaderMsg();
                }
                else if (UnityEngine.Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork && length > 200 * 1024)
                {
                    // Inland, not on LAN and larger than 200 KB. For example, a 300 KB log over
                    // mobile data shows the prompt, while a 150 KB one falls through to the silent
                    // upload below.
                    this._ShowUploaderMsg();
                }
                else
                {
                    // Inland, and either on LAN or at most 200 KB, so the crash log is uploaded
                    // without asking.
                    this._UploadLog(true, IssueType.Crash);
                }
            }
            else if (this._lastExceptionSize > 0 && this._isInland && UnityEngine.Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                // An error without a crash is sent only for inland clients on LAN. The stored size
                // is then cleared so it is not sent twice in this run.
                this._UploadLog(true, IssueType.Exception);
                this._lastExceptionSize = -1L;
            }
            // Cleared on every path, including the oversized-file case, so a crash is handled at
            // most once per Init.
            this._isLastCrash = false;
        }

        private void _ShowUploaderMsg()
        {
            // Without the login locale config no prompt appears and the crash log is not uploaded.
            UILoginLocaleConfig uILoginLocaleConfig = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>(false);
            if (uILoginLocaleConfig != null)
            {
                // The placeholder is filled with the size in megabytes to two decimals. For
                // example, 3670016 bytes gives "3.50".
                string message = string.Format((string)uILoginLocaleConfig.log_uploader_text, (Unique.os.path.getsize(Constants.LastLogPath) / 1024f / 1024f).ToString("F2"));
                MessageBox.Show((string)uILoginLocaleConfig.log_uploader_title, message, (string)uILoginLocaleConfig.enter_text, (string)uILoginLocaleConfig.cancel_text, delegate(UIMessageBoxButton button)
                {
                    // Only the confirm button starts the upload. Cancel just closes the box.
                    if (button == UIMessageBoxButton.Ok)
                    {
                        this._UploadLog(true, IssueType.Crash);
                    }
                }, null);
            }
        }

        private void _UploadLog(bool isLast, IssueType issue, Filter filter = null, bool showFileName = false, string bugDescribe = "")
        {
            // Runs on the shared coroutine runner, so the caller returns at once and the upload
            // continues over later frames.
            CoroutineManager.StartCoroutine(this.StartUpload(isLast, issue, filter, showFileName, bugDescribe));
        }

        /// <summary>
        /// Reads the chosen log, through a Filter if one is given, then builds the request URL and
        /// posts the bytes, yielding every frame until the request is done. A read failure is
        /// logged and leaves buffer null, so the coroutine ends without sending anything.
        /// </summary>
        private IEnumerator StartUpload(bool isLast, IssueType issue, Filter filter = null, bool showFileName = false, string bugDescribe = "")
        {
            byte[] buffer = null;
            string text = string.Empty;
            string path = !isLast ? Constants.LogPath : Constants.LastLogPath;
            try
            {
                // FileShare.ReadWrite allows opening the file while the logger still has it open
                // for writing.
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (filter != null)
                    {
                        buffer = filter(stream);
                    }
                    else
                    {
                        buffer = new byte[stream.Length];
                        // Without a filter the buffer is sized to the full file length and filled
                        // by a single Read call.
                        stream.Read(buffer, 0, (int)stream.Length);
                    }
                }
            }
            catch (System.Exception exception)
            {
                System.Exception exception1 = exception;
                Console.WriteLine("file system read error:{0}", exception1.Message);
            }
            if (buffer != null)
            {
                LogUploaderConfig config = MetadataManager.Instance.GetConfig<LogUploaderConfig>(false);
                // Fallback endpoint, used only when LogUploaderConfig is missing. Otherwise its
                // upload_url replaces it.
                string uploadUrl = "http://log-upload.example/report";
                if (config != null)
                {
                    uploadUrl = (string)config.upload_url;
                }

                // Every value except channel is URL-escaped. Account and character name fall back
                // to an escaped "." when they are unknown.
                string deviceIdentifier = WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier);
                string accountName = WWW.EscapeURL(".");
                if ((AccountManager.Instance.CurrentAccount != null) && !string.IsNullOrEmpty(AccountManager.Instance.CurrentAccount.CurrentUsername))
                {
                    accountName = WWW.EscapeURL(AccountManager.Instance.CurrentAccount.CurrentUsername);
                }
                string issueType = WWW.EscapeURL(issue.ToString());
                string charName = WWW.EscapeURL(".");
                HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
                if ((hostPlayer != null) && !string.IsNullOrEmpty(hostPlayer.Name))
                {
                    charName = WWW.EscapeURL(hostPlayer.Name);
                }
                // Channel is built from suffixes. For example, server channel "A" on target
                // platform "iOS" with a manual upload and a description gives
                // "A_iOS_manual_describe". Without a server file the channel starts from "Default"
                // and gets no platform part.
                string channel = "Default";
                ServerFile serverFile = ServerFileTools.Instance.GetServerFile();
                if ((serverFile != null) && !string.IsNullOrEmpty(serverFile.Channel))
                {
                    channel = serverFile.Channel + '_' + Unique.os.targetPlatform;
                }
                if (issue == IssueType.Manual)
                {
                    channel = channel + "_manual";
                }
                if (!string.IsNullOrEmpty(bugDescribe))
                {
                    channel = channel + "_describe";
                }
                bool isJWPPlus = false;
                // The prefix depends only on whether the project path contains this marker string.
                if (PathTools.ProjectPath.IndexOf("Norlafen7.1.2_plus") > -1)
                {
                    isJWPPlus = true;
                }
                if (isJWPPlus)
                {
                    channel = "jwplus_" + channel;
                }
                // proVersion holds the current local time and time holds the config's ProVersion.
                // They feed the time and gameVersion query parameters respectively.
                string proVersion = WWW.EscapeURL(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string time = WWW.EscapeURL(Unique.ConfigFileTools.Instance.ConfigFile.ProVersion.ToString());
                // isLast gives "auto" and the current log gives "manual", whatever the issue type
                // is.
                string nowType = !isLast ? "manual" : "auto";
                string url = uploadUrl + "?type=" + nowType + "&time=" + proVersion + "&deviceID=" + deviceIdentifier + "&acountName=" + accountName + "&issue=" + issueType + "&charName=" + charName + "&gameVersion=" + time + "&channel=" + channel;
                // A readable summary of the same fields, with the character name unescaped. It is
                // used only for the console line and the optional completion box.
                string contentInfo = string.Format(
                    "开始时间：{0}-启动器账号：{1}-设备ID：{2}-崩溃类型：{3}-游戏角色：{4}-游戏版本：{5}-崩溃模式：{6}",
                    proVersion, accountName, deviceIdentifier, issueType, WWW.UnEscapeURL(charName), time, nowType);
                contentInfo = channel + "-" + contentInfo;
                if (!string.IsNullOrEmpty(text))
                {
                    byte[] infoBuffer = Encoding.UTF8.GetBytes(text);
                    byte[] newBuffer = new byte[buffer.Length + infoBuffer.Length];
                    System.Array.Copy(infoBuffer, 0, newBuffer, 0, infoBuffer.Length);
                    System.Array.Copy(buffer, 0, newBuffer, infoBuffer.Length, buffer.Length);
                    buffer = newBuffer;
                }
                if (!string.IsNullOrEmpty(bugDescribe))
                {
                    // The player's description is wrapped in start and end marker lines and placed
                    // before the log bytes, so the uploaded body opens with it.
                    bugDescribe = "==========玩家bug描述信息开始=========" + bugDescribe + "\r\n==========玩家bug描述信息结束========";
                    byte[] describeBuffer = Encoding.UTF8.GetBytes(bugDescribe);
                    byte[] newBuffer = new byte[buffer.Length + describeBuffer.Length];
                    System.Array.Copy(describeBuffer, 0, newBuffer, 0, describeBuffer.Length);
                    System.Array.Copy(buffer, 0, newBuffer, describeBuffer.Length, buffer.Length);
                    buffer = newBuffer;
                }
                // Passing a byte array makes WWW send a POST request with that body.
                WWW www = new WWW(url, buffer);
                this._isUploading = true;
                // Polls once per frame until the request completes.
                while (!www.isDone)
                {
                    yield return null;
                }
                // Both branches clear _isUploading before anything else, so a new upload is
                // allowed as soon as this one has ended.
                if (!string.IsNullOrEmpty(www.error))
                {
                    this._isUploading = false;
                    Console.WriteLine(www.error);
                }
                else
                {
                    this._isUploading = false;
                    Console.WriteLine("收集BUG日志成功:" + contentInfo);
                    // The completion box appears only on success and only when showFileName is
                    // set. Failures go to the console alone.
                    if (showFileName)
                    {
                        MessageBox.Show(string.Empty, "数据收集完成,请知晓" + contentInfo, "确定", null, null);
                    }
                }
                www.Dispose();
            }
        }

        /// <summary>
        /// The order of steps matters. The exit flag and LastOccursException are each read before
        /// they are reset, so reversing the steps would lose the previous session's state.
        /// </summary>
        public void Init()
        {
            this._RecordLastCrash();
            this._isUploading = false;
            // A stored value that is not a number leaves -1. A stored "0" parses to 0, which
            // CheckShowUploaderMsg treats as no exception because it needs a positive value.
            if (!long.TryParse(LastOccursException, out this._lastExceptionSize))
            {
                this._lastExceptionSize = -1L;
            }
            // Reset for this session so that _OnLogCallBack can record the first new error.
            this.LastOccursException = "0";
            Application.logMessageReceived += this._OnLogCallBack;
        }

        private void _OnLogCallBack(string logString, string stackTrace, LogType type)
        {
            if ((type == LogType.Exception) || (type == LogType.Error))
            {
                // Only the first error of a session is recorded. For example, an error when the
                // log is 48000 bytes stores "48000" for the next launch, and later errors are
                // ignored because the value is no longer "0".
                if (this.LastOccursException == "0")
                {
                    string path = Constants.LogPath;
                    if (File.Exists(path))
                    {
                        this.LastOccursException = Unique.os.path.getsize(path).ToString();
                        // The handler unsubscribes only after it has stored a size. If the log
                        // file is missing, it stays subscribed and tries again on the next error.
                        Application.logMessageReceived -= this._OnLogCallBack;
                    }
                }
            }
        }

        private void _RecordLastCrash()
        {
            // A missing key defaults to 1, so a first launch is not treated as a crash. The flag
            // is then cleared for this run, and the next launch sees a crash unless it is set back
            // to true.
            this._isLastCrash = !this.LastNormalExitFlag;
            this.LastNormalExitFlag = false;
        }

        public bool LastNormalExitFlag
        {
            get
            {
                return (PlayerPrefs.GetInt("LastNormalExitFlag", 1) == 1);
            }
            set
            {
                PlayerPrefs.SetInt("LastNormalExitFlag", value ? 1 : 0);
            }
        }

        public string LastOccursException
        {
            get
            {
                return PlayerPrefs.GetString("LastOccursExceptionKey", "0");
            }
            set
            {
                PlayerPrefs.SetString("LastOccursExceptionKey", value);
                // Written to disk immediately so the value survives an abrupt exit. The
                // LastNormalExitFlag setter does not call Save.
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Builds a trimmed copy of the log. Leading blocks whose first line matches the regex with
        /// digit 0 are kept; it stops at the first block that does not match or that matches with a
        /// digit above 0. Then whole blocks are appended until about 0x1e00 (7680) characters are
        /// used. They are read from the current position, or from 0x1400 (5120) bytes before
        /// _lastExceptionSize if that is further on. For example, a size of 20000 seeks to 14880,
        /// while -1 gives -5121 and keeps the current position.
        /// </summary>
        private byte[] _exceptionFilter(FileStream stream)
        {
            byte[] buffer = null;
            using (StreamReader reader = new StreamReader(stream))
            {
                StringBuilder builder = new StringBuilder();
                string first = null;
                while (true)
                {
                    long position = stream.Position;
                    List<string> block = this._logSeperate(reader);
                    if ((block != null) && (block.Count > 0))
                    {
                        first = block[0];
                        Regex regex = new Regex(@"Controlling duplication index:{(\d)}!almplayer");
                        if (regex.IsMatch(first))
                        {
                            Match match = regex.Match(first);
                            if ((match.Groups.Count == 2) && (int.Parse(match.Groups[1].Value) > 0))
                            {
                                stream.Seek(position, SeekOrigin.Begin);
                                break;
                            }
                        }
                        else
                        {
                            stream.Seek(position, SeekOrigin.Begin);
                            break;
                        }
                        for (int i = 0; i < block.Count; i++)
                        {
                            builder.AppendLine(block[i]);
                        }
                        builder.AppendLine();
                        builder.AppendLine();
                        continue;
                    }
                    break;
                }
                float charsLeft = 0x1e00;
                if ((this._lastExceptionSize - 0x1400) < stream.Position)
                {
                    while (charsLeft > 0f)
                    {
                        List<string> block = this._logSeperate(reader);
                        if ((block != null) && (block.Count > 0))
                        {
                            for (int j = 0; j < block.Count; j++)
                            {
                                builder.AppendLine(block[j]);
                                // The budget is checked only between blocks, so the last block is
                                // always appended in full and the output can exceed 7680
                                // characters.
                                charsLeft -= block[j].Length;
                            }
                            builder.AppendLine();
                            builder.AppendLine();
                            continue;
                        }
                        break;
                    }
                }
                else
                {
                    stream.Seek(this._lastExceptionSize - 0x1400, SeekOrigin.Begin);
                    // Skips the rest of the block the seek landed in, up to the next empty line,
                    // so copying starts at a block boundary.
                    while ((!string.IsNullOrEmpty(reader.ReadLine()) && !reader.EndOfStream))
                    {
                    }
                    while (charsLeft > 0f)
                    {
                        List<string> block = this._logSeperate(reader);
                        if ((block != null) && (block.Count > 0))
                        {
                            for (int k = 0; k < block.Count; k++)
                            {
                                builder.AppendLine(block[k]);
                                charsLeft -= block[k].Length;
                            }
                            builder.AppendLine();
                            builder.AppendLine();
                            continue;
                        }
                        break;
                    }
                }
                string log = builder.ToString();
                buffer = Encoding.UTF8.GetBytes(log);
            }
            return buffer;
        }

        /// <summary>
        /// Returns the next block of lines. It skips leading empty lines and returns null if the
        /// stream ends first. It then collects non-empty lines until two empty reads in a row, so
        /// "a", "", "b", "", "" yields ["a", "b"].
        /// </summary>
        private List<string> _logSeperate(StreamReader reader)
        {
            List<string> lines = new List<string>();
            string item = reader.ReadLine();
            while (string.IsNullOrEmpty(item))
            {
                if (reader.EndOfStream)
                {
                    return null;
                }
                item = reader.ReadLine();
            }
            lines.Add(item);
            bool lastWasEmpty = false;
            while (true)
            {
                item = reader.ReadLine();
                if (string.IsNullOrEmpty(item))
                {
                    if (lastWasEmpty)
                    {
                        break;
                    }
                }
                else
                {
                    lines.Add(item);
                }
                // ReadLine returns null at end of stream, which counts as empty, so two reads past
                // the end also close the block.
                lastWasEmpty = string.IsNullOrEmpty(item);
            }
            return lines;
        }

        // Properties
        public static LogUploader Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LogUploader();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Signature for optional read filters. A filter receives the opened log stream and returns
        /// the bytes to upload in place of the whole file.
        /// </summary>
        private delegate byte[] Filter(FileStream file);
    }
}
