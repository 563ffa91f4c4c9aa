/*
 * Draws one of four IMGUI debug panels from a single persistent MonoBehaviour, picking the panel
 * from the current ConsoleType: an FPS and run-time overlay, a recent-log viewer with device info
 * and Lua GC buttons, a bug-report form that passes its text to LogUploader, and a command line
 * with history, Tab completion and prompts. Instance creates the object lazily and keeps it
 * inactive until a static toggle routes through _Toggle. _Toggle hides the object if it is active
 * and otherwise shows the requested panel, blocking top-most UI camera input for every panel
 * except the FPS overlay. Init must run first to set FPS baselines, subscribe to Unity's log
 * callback, snapshot device info and register two gestures, and InitCommand must run before the
 * command panel can open. Frame rate and elapsed time change only inside TickFps, which its owner
 * has to call regularly, while commands go through Execute, which records them, echoes them into
 * an 11-slot ring and dispatches on the first word.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LuaInterface;
using Lua;
using Unique;
using Unique.Collections;
using EventType = UnityEngine.EventType;

namespace Client
{
    // 为了方便将调试功能添加在一起的挂件,里面会显示类似帧率的统计信息, 并带有命令行功能
    internal class MBDebugConsole : MonoBehaviour
    {
        /// <summary>
        /// Frame rate is averaged over windows of at least this many real seconds, so the shown
        /// value changes at most about twice a second.
        /// </summary>
        private float _fpsInterval = 0.5f;
        private float _fps;
        private float _lastTime;
        private int _lastFrame;
        private float _lastOneSecond;
        /// <summary>
        /// Real time beyond one full second that TickFps has not yet credited to _timeSecond; it is
        /// banked and paid back as one extra second on a later tick.
        /// </summary>
        private float _overplusOneSecond;
        /// <summary>
        /// Running time shown by the FPS overlay, in whole seconds, counted up only by TickFps
        /// rather than read from a clock.
        /// </summary>
        private int _timeSecond;

        private bool _forceLuaGc;

        private string _fontString = "字体大小";

        private GUIStyle _nonbreakingLabelStyle;

        // 日志显示相关
        private bool _isFirstError;
        private bool _isPause;
        private Vector2 _recentLogPos = Vector2.zero;
        /// <summary>
        /// Indexed by the integer value of Unity's LogType (Error, Assert, Warning, Log, Exception
        /// in that order), so the array order must match the enum.
        /// </summary>
        private string[] _logTypeStr = new string[] { "[Error]", "[Assert]", "[Warnnig]", "[Log]", "[Exception]" };
        private StringBuilder _strBuilder = new StringBuilder(256 * 4);
        private string _firstErrorStr = string.Empty;
        /// <summary>
        /// Newest entries go at the end; _OnConsoleLog drops the oldest so the viewer never holds
        /// more than 29.
        /// </summary>
        private LinkedList<string> _logList = new LinkedList<string>();

        // 设备信息 相关
        private string _deviceInfo = string.Empty;
        private bool _isShowDeviceInfo;

        // 发送日志面板的通用信息
        public static readonly string keyPlayerPrefs_TestP0 = "TestP0Switch";
        /// <summary>
        /// Description texts that, after trimming, change the stored test switch when a bug report
        /// is confirmed; see _CheckSwitchToTestMode.
        /// </summary>
        private static readonly string _keySwitchToTestMode = "ToTestP0Env";
        private static readonly string _keySwitchToOfficialMode = "ToOfficialEnv";

        // 发送日志显示相关
        private Rect _sendLogArea = new Rect(100, 100, Screen.width - 200, Screen.height - 200);
        private GUIStyle _sendlogStyle = new GUIStyle();
        private int _sendLogFontSize = 22;
        private string _logDescribe = string.Empty;
        
        // 发送最后的日志索引
        private bool _sendLastLog = false;

        // 是否显示文件名
        private bool _showFileName = false;

        // 调试控制台相关
        private int _fontSize;
        private int _textHeight;
        private int _logAreaHeight;

        /// <summary>
        /// Command names starting with the first word typed, drawn under the input field and
        /// rebuilt by _FetchPrompts.
        /// </summary>
        private readonly List<string> _prompts = new List<string>();
        private readonly List<string> _candidates = new List<string>();
        private string _currentCommand = string.Empty;
        /// <summary>
        /// Starts null so the first _FetchPrompts call always builds the list, even for an empty
        /// head.
        /// </summary>
        private string _lastCommandHead = null;
        private Rect _commandArea;
        private Rect _buttonArea;
        /// <summary>
        /// Kept true from _Show until the first key press, so focus is requested on every GUI event
        /// until the field has actually received it.
        /// </summary>
        private bool _firstFocus = true;

        private bool _isCommandInit;

        // 当前的状态
        private ConsoleType _type;

        // 代码内部printLog容器
        private string[] _logs = new string[11];
        /// <summary>
        /// Slot the next _AddLog writes, which is also the oldest entry of the ring, so drawing
        /// starts here.
        /// </summary>
        private int _logIndex;

        // 历史命令
        private readonly List<string> _historys = new List<string>();
        /// <summary>
        /// Position while browsing history with the arrow keys; _Show and Execute set it to the
        /// history count, one past the newest, so the first Up arrow recalls the latest command.
        /// </summary>
        private int _idxHistory;

        // 是否隐藏调试面板
        private bool _hideUI;

        // 命令的处理器
        private delegate void CommandHandler(string[] splitedCommand);
        /// <summary>
        /// Maps a command's first word to its handler; Execute dispatches through it, and both Tab
        /// completion and prompts scan its keys.
        /// </summary>
        private readonly LinkedHashMap<string, CommandHandler> _commandHandlers = new LinkedHashMap<string, CommandHandler>(8);

        /// <summary>
        /// Both setHeight keys share one handler, which reads the height only from the second word,
        /// so the number in the key itself has no effect.
        /// </summary>
        private void _InitCommandHandlers_GMAll()
        {
            _commandHandlers.Add("fps", _OnSetTargetFrameRate);
            _commandHandlers.Add("memory", _OnMemoryUsage);
            _commandHandlers.Add("setHeight320", _SetHeight);
            _commandHandlers.Add("setHeight270", _SetHeight);
            _commandHandlers.Add("exit", _OnExecuteTargetExit);
        }

        private void _OnSetTargetFrameRate(string[] splitedCommand)
        {
            // Anything other than exactly two words is ignored silently; because Execute splits on
            // each whitespace character, "fps  30" with two spaces yields three words and is
            // ignored too.
            if (splitedCommand.Length != 2)
                return;

            int frame = -1;

            // Example: "fps 30" sets the target to 30; "fps abc" leaves it unchanged and prints
            // the error line.
            if (int.TryParse(splitedCommand[1], out frame))
                Application.targetFrameRate = frame;
            else
            {
                Console.WriteLine(string.Format("{0} 不是合法整数", splitedCommand[1]));
            }
        }

        private void _OnMemoryUsage(string[] splitedCommand)
        {
            Console.WriteLine(string.Format("当前占用内存：{0}，可用内存：{1}",
                MemoryHelper.Instance.GetCurrentProcessMemory(), MemoryHelper.Instance.GetAvailableMemory()));
        }

        private void _SetHeight(string[] splitedCommand)
        {
            // With no second word only a hint is logged and the resolution stays as it is.
            if (splitedCommand.Length == 1)
            {
                _AddLog("请填写normal的高度");
                return;
            }

            int height = 0;
            // A value that fails to parse leaves height at 0, which the minimum check below then
            // rejects.
            int.TryParse(splitedCommand[1], out height);

            if (height < 270)
            {
                _AddLog("高度不能小于" + (270).ToString());
                return;
            }

            // Keeps the current aspect ratio and rounds to the nearest pixel: on a 1920x1080
            // screen, height 270 gives 1920 / 1080 * 270 + 0.5 = 480.5, so 480x270 in full screen.
            int width = (int)(Screen.width / (Screen.height * 1f) * height + 0.5f);
            Screen.SetResolution(width, height, true);

            string log = string.Format("设置分辨率为{0}*{1}", width, height);
            _AddLog(log);
        }

        private void _OnExecuteTargetExit(string[] splitedCommand)
        {
            _Hide();
        }

        #region Fps

        private void _OnGUIFps()
        {
            // The label font size lives on the shared GUI skin, so it is saved here and restored
            // at the end to keep other labels at their own size.
            int temp = GUI.skin.label.fontSize;

            GUI.skin.label.fontSize = 15;

            GUI.Box(new Rect(0, Screen.height - 50, 120, 50), string.Empty);
            GUI.Label(new Rect(0, Screen.height - 50, 120, 30), string.Format("Fps: {0}", GetFps()));

            // Splits whole seconds into hours, minutes and seconds: 3725 becomes 1h 2m 5s.
            int elapseTime = GetElapseTime();
            int hour = elapseTime / 3600;
            elapseTime = elapseTime % 3600;
            int minute = elapseTime / 60;
            elapseTime = elapseTime % 60;
            if (hour > 0 && minute > 0)
                GUI.Label(new Rect(0, Screen.height - 30, 120, 30), string.Format("运行时间:{0}h {1}m {2}s", hour, minute, elapseTime));
            else if (minute > 0)
                GUI.Label(new Rect(0, Screen.height - 30, 120, 30), string.Format("运行时间:{0}m {1}s", minute, elapseTime));
            else
                GUI.Label(new Rect(0, Screen.height - 30, 120, 30), string.Format("运行时间:{0}s", elapseTime));

            GUI.skin.label.fontSize = temp;
        }

        public static void ToggleFps()
        {
            _Toggle(ConsoleType.Fps);
        }

        private void _InitFps()
        {
            // Both baselines start at the same moment so the first FPS window and the first
            // counted second begin together.
            _lastTime = Time.realtimeSinceStartup;
            _lastOneSecond = _lastTime;
            _lastFrame = Time.frameCount;
        }

        public void TickFps()
        {
            // 计算帧率
            if (Time.realtimeSinceStartup - _lastTime > _fpsInterval)
            {
                // Frames rendered divided by real time elapsed: 30 frames over 0.52 s gives about
                // 57.7 fps. The baselines then move forward so the next window starts fresh.
                _fps = (Time.frameCount - _lastFrame) / (Time.realtimeSinceStartup - _lastTime);

                _lastTime = Time.realtimeSinceStartup;
                _lastFrame = Time.frameCount;
            }

            // 计算游戏时长
            float deltaTime = Time.realtimeSinceStartup - _lastOneSecond;
            // Each tick that finds more than a second has passed adds one second and banks the
            // excess. With ticks 1.3 s apart the bank grows 0.3, 0.6, 0.9, then 1.2 on the fourth
            // tick, which adds two seconds and keeps 0.2, so 5 seconds are counted after 5.2 s.
            if (deltaTime > 1)
            {
                _overplusOneSecond += (deltaTime - 1);
                if (_overplusOneSecond >= 1)
                {
                    _timeSecond += 2;
                    _overplusOneSecond--;
                }
                else
                {
                    ++_timeSecond;
                }

                _lastOneSecond = Time.realtimeSinceStartup;
            }
          
        }

        public float GetFps()
        {
            return _fps;
        }

        public int GetElapseTime()
        {
            return _timeSecond;
        }
        
        #endregion
        #region Recent Log

        private void _OnGUIRecentLog()
        {
            // Created lazily on first draw; the font size chosen by the button below lives on this
            // style and so persists across frames.
            if (_nonbreakingLabelStyle == null)
                _nonbreakingLabelStyle = new GUIStyle() { fontSize = 15 };

            _nonbreakingLabelStyle.wordWrap = false;
            _nonbreakingLabelStyle.normal.textColor = Color.white;
            GUILayout.BeginVertical();
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
            _recentLogPos = GUILayout.BeginScrollView(_recentLogPos, GUILayout.Width(Screen.width), GUILayout.Height(Screen.height - 50));
            // Only one body is shown, by priority: device info first, then the first recorded
            // error, then the live log list.
            if (_isShowDeviceInfo)
                GUILayout.Label(_deviceInfo, _nonbreakingLabelStyle);
            else if (_isFirstError)
                GUILayout.Label(_firstErrorStr, _nonbreakingLabelStyle);
            else if (!_isPause)
            {
                for (LinkedListNode<string> node = _logList.First; node != null; node = node.Next)
                {
                    GUILayout.Label(node.Value, _nonbreakingLabelStyle);
                }
            }
            GUILayout.EndScrollView();

            float temp = GUI.skin.button.fixedHeight;
            GUI.skin.button.fixedHeight = 30;
            GUILayout.BeginHorizontal();
            // Hiding first matters: _Toggle shows a panel only when the object is inactive, so
            // after _Hide the call below opens the report form instead of closing the console.
            if (GUILayout.Button("确认"))
            {
                MBDebugConsole.Instance._Hide();

                MBDebugConsole.ToggleReport(false);
            }

            if (GUILayout.Button("返回"))
            {
                _Hide();
            }

            if (GUILayout.Button("是否显示首次错误日志"))
                _isFirstError = !_isFirstError;

            if (GUILayout.Button(_fontString))
            {
                // Cycles the size one step per click through 8 to 24: 24 + 1 = 25 wraps to 0 and
                // Mathf.Max lifts it back to 8.
                _nonbreakingLabelStyle.fontSize = Mathf.Max(8, (_nonbreakingLabelStyle.fontSize + 1) % 25);
                _fontString = string.Format("字体大小 {0}", _nonbreakingLabelStyle.fontSize);
            }

            // The exception thrown inside the GUI pass reaches the log callback, which gives a way
            // to exercise the error capture and the first-error view.
            if (GUILayout.Button("强制引发异常"))
                throw(new UnityException("强制引发异常"));

            if (GUILayout.Button(_isShowDeviceInfo ? "收起设备信息" : "显示设备信息"))
                _isShowDeviceInfo = !_isShowDeviceInfo;

            // The flag is flipped before the Lua call, so ForceLuaGc receives the new state and
            // the label shows the action for the next click. Nothing is called when the lookup
            // does not return a table.
            if (GUILayout.Button(_forceLuaGc ? "取消LuaGc" : "强制LuaGc"))
            {
                _forceLuaGc = !_forceLuaGc;

                // The Lua side is reached through a named Lua function called with
                // "LuaGc.Instance", whose result is expected to be a table exposing ForceLuaGc and
                // Gc.
                LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("Divine.EventType.Lua_CALLCS_PERSISTENT");
                LuaResult queryResult = func.CallFunc("LuaGc.Instance");
                LuaTable luaGc = queryResult.GetObject() as LuaTable;
                if (luaGc != null)
                {
                    LuaFunction funcForceLuaGc = luaGc.GetFunction("ForceLuaGc");
                    funcForceLuaGc.CallAction(_forceLuaGc);
                }
                
            }

            // Runs a one-off Gc call through the same lookup, independent of the force flag.
            if (GUILayout.Button("LuaGc"))
            {
                LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("Divine.EventType.Lua_CALLCS_PERSISTENT");
                LuaTable luaGc = func.CallFunc("LuaGc.Instance").GetObject() as LuaTable;
                if (luaGc != null)
                {
                    LuaFunction funcGc = luaGc.GetFunction("Gc");
                    funcGc.CallAction();
                }
            }
            
            GUILayout.EndHorizontal();

            GUILayout.EndVertical();

            // Restores the shared button height so other IMGUI code keeps its own button size.
            GUI.skin.button.fixedHeight = temp;
        }

        public static void ToggleRecentLog()
        {
            _Toggle(ConsoleType.RecentLog);
        }

        private void _InitRecentLog()
        {
            // Messages are captured only from this point on; anything logged before Init is not in
            // the list.
            Application.logMessageReceived += _OnConsoleLog;
            _firstErrorStr = string.Empty;
        }

        /// <summary>
        /// A snapshot built once during Init; the text is not refreshed while the game runs.
        /// </summary>
        private void _InitDeviceInfo()
        {
            _deviceInfo = string.Empty;
            StringBuilder deviceInfoBuilder = new StringBuilder();
            deviceInfoBuilder.Append(string.Format("系统设备类型：       {0}\n", SystemInfo.deviceType.ToString()));
            deviceInfoBuilder.Append(string.Format("设备名称：           {0}\n", SystemInfo.deviceName));
            deviceInfoBuilder.Append(string.Format("处理器型号：         {0}\n", SystemInfo.processorType));
            deviceInfoBuilder.Append(string.Format("处理器核数：         {0}\n", SystemInfo.processorCount));
            deviceInfoBuilder.Append(string.Format("处理器平均频率：     {0}\n", SystemInfo.processorFrequency));
            deviceInfoBuilder.Append(string.Format("操作系统及版本号：   {0}\n", SystemInfo.operatingSystem));
            deviceInfoBuilder.Append(string.Format("系统内存(MB)：     {0}\n", SystemInfo.systemMemorySize));
            deviceInfoBuilder.Append(string.Format("显卡ID：             {0}\n", SystemInfo.graphicsDeviceID));
            deviceInfoBuilder.Append(string.Format("显卡型号：           {0}\n", SystemInfo.graphicsDeviceName));
            deviceInfoBuilder.Append(string.Format("显卡类型：           {0}\n", SystemInfo.graphicsDeviceType.ToString()));
            deviceInfoBuilder.Append(string.Format("显存大小(MB)：       {0}\n", SystemInfo.graphicsMemorySize));
            deviceInfoBuilder.Append(string.Format("最大纹理尺寸：       {0}\n", SystemInfo.maxTextureSize));
            deviceInfoBuilder.Append(string.Format("支持最多同时进行的渲染目标数量：{0}\n", SystemInfo.supportedRenderTargetCount));
            deviceInfoBuilder.Append(string.Format("表示显卡对NPOT(Non Power of Two)(非2次方纹理尺寸)的纹理支持情况(0:无限制; 1:受限; 2:不支持)：{0}\n", SystemInfo.npotSupport.ToString()));
            deviceInfoBuilder.Append(string.Format("表示GPU的性能等级(0:shader model 2.0; 1:shader model 3.0; 2:shader model 5)：{0}\n", SystemInfo.graphicsShaderLevel));
            deviceInfoBuilder.Append(string.Format("显卡供应商:          {0}\n", SystemInfo.graphicsDeviceVendor));
            deviceInfoBuilder.Append(string.Format("显卡供应商ID：       {0}\n", SystemInfo.graphicsDeviceVendorID));
            deviceInfoBuilder.Append(string.Format("显卡版本:            {0}\n", SystemInfo.graphicsDeviceVersion));
            deviceInfoBuilder.Append(string.Format("显卡多线程信息：     {0}\n", SystemInfo.graphicsMultiThreaded));
            deviceInfoBuilder.Append(string.Format("uniqueIdentifier：   {0}\n", SystemInfo.deviceUniqueIdentifier));
            deviceInfoBuilder.Append(string.Format("设备模式：           {0}\n", SystemInfo.deviceModel));
            deviceInfoBuilder.Append(string.Format("是否支持2D纹理数组：     {0}\n", SystemInfo.supports2DArrayTextures));
            deviceInfoBuilder.Append(string.Format("是否支持3D纹理：     {0}\n", SystemInfo.supports3DTextures));
            deviceInfoBuilder.Append(string.Format("是否支持加速器：     {0}\n", SystemInfo.supportsAccelerometer));
            deviceInfoBuilder.Append(string.Format("是否支持音频：       {0}\n", SystemInfo.supportsAudio));
            deviceInfoBuilder.Append(string.Format("是否支持计算着色器： {0}\n", SystemInfo.supportsComputeShaders));
            deviceInfoBuilder.Append(string.Format("是否支持重力感应：   {0}\n", SystemInfo.supportsGyroscope));
            deviceInfoBuilder.Append(string.Format("是否支持图像效果：     {0}\n", SystemInfo.supportsImageEffects));
            deviceInfoBuilder.Append(string.Format("是否支持Instance绘制： {0}\n", SystemInfo.supportsInstancing));
            deviceInfoBuilder.Append(string.Format("是否支持定位服务:      {0}\n", SystemInfo.supportsLocationService));
            deviceInfoBuilder.Append(string.Format("是否支持移动矢量:      {0}\n", SystemInfo.supportsMotionVectors));
            deviceInfoBuilder.Append(string.Format("是否支持原始阴影深度采样：   {0}\n", SystemInfo.supportsRawShadowDepthSampling));
            deviceInfoBuilder.Append(string.Format("是否支持渲染纹理：            {0}\n", SystemInfo.supportsRenderTextures));
            deviceInfoBuilder.Append(string.Format("是否支持渲染到立方体贴图：    {0}\n", SystemInfo.supportsRenderToCubemap));
            deviceInfoBuilder.Append(string.Format("是否支持阴影：                {0}\n", SystemInfo.supportsShadows));
            deviceInfoBuilder.Append(string.Format("是否支持稀疏纹理：            {0}\n", SystemInfo.supportsSparseTextures));
            deviceInfoBuilder.Append(string.Format("是否支持模板缓冲：            {0}\n", SystemInfo.supportsStencil));
            deviceInfoBuilder.Append(string.Format("是否支持震动：                {0}\n", SystemInfo.supportsVibration));
            deviceInfoBuilder.Append("==================end============================\n");

            _deviceInfo = deviceInfoBuilder.ToString();
        }

        private void _OnConsoleLog(string logString, string stackTrace, LogType type)
        {
            // The builder is reused for every message and cleared by resetting its length. An
            // entry reads "<[Error]> message", a newline, then the stack trace.
            _strBuilder.Length = 0;
            _strBuilder.Append('<');
            _strBuilder.Append(_logTypeStr[(int)type]);
            _strBuilder.Append("> ");
            _strBuilder.Append(logString);
            _strBuilder.Append('\n');

            // Only errors and exceptions carry their stack trace, keeping other entries to a
            // single line.
            if (type == LogType.Error || type == LogType.Exception)
                _strBuilder.Append(stackTrace);

            string entry = _strBuilder.ToString();

            _logList.AddLast(entry);
            // Checked right after adding, so when the 30th entry arrives the oldest is dropped and
            // the list settles at 29.
            if (_logList.Count == 30)               
                _logList.RemoveFirst();

            // Only the first error or exception since _InitRecentLog is kept; later ones do not
            // replace it.
            if ((type == LogType.Error || type == LogType.Exception) && _firstErrorStr == string.Empty)
                _firstErrorStr = entry;
        }
        #endregion

        #region send log
        /// <summary>
        /// Settings go onto the shared instance before toggling so the form and the upload it
        /// triggers use them; the description is emptied on every call.
        /// </summary>
        public static void ToggleReport(bool sendLastLog, bool showFileName = false)
        {
            Instance._sendLastLog = sendLastLog;
            Instance._showFileName = showFileName;
            Instance._logDescribe = string.Empty;
            _Toggle(ConsoleType.ReportBug);
        }

        /// <summary>
        /// Compares the trimmed description with the two switch keys and stores 1 or 0 under
        /// keyPlayerPrefs_TestP0, saving at once so the value persists across restarts; any other
        /// text changes nothing.
        /// </summary>
        private void _CheckSwitchToTestMode(string inputContent)
        {
            if (!string.IsNullOrEmpty(inputContent))
            {
                inputContent = inputContent.Trim();
                if (inputContent == _keySwitchToTestMode)
                {
                    PlayerPrefs.SetInt(keyPlayerPrefs_TestP0, 1);
                    PlayerPrefs.Save();

                    Console.WriteLine(_keySwitchToTestMode);
                }
                else if (inputContent == _keySwitchToOfficialMode)
                {
                    PlayerPrefs.SetInt(keyPlayerPrefs_TestP0, 0);
                    PlayerPrefs.Save();

                    Console.WriteLine(_keySwitchToOfficialMode);
                }
            }
        }
        private void _OnGUISendLog()
        {
            // The rectangle is reassigned three times in this method, for the frame box, the text
            // area 60 pixels lower, and the button row near the bottom, each recomputed from the
            // current screen size on every GUI pass.
            _sendLogArea = new Rect(100, 100, Screen.width - 200, Screen.height - 200);
            int boxFontSize = GUI.skin.box.fontSize;
            int textAreaFontSize = GUI.skin.textArea.fontSize;
            bool boxWordWrap = GUI.skin.box.wordWrap;
            TextAnchor textAreaAlignment = GUI.skin.textArea.alignment;
            GUI.skin.box.fontSize = _sendLogFontSize;
            GUI.skin.box.alignment = TextAnchor.UpperLeft;
            GUI.skin.box.wordWrap = true;
            GUI.skin.textArea.fontSize = _sendLogFontSize;
            GUI.Box(_sendLogArea, "输入你要发送的日志描述", GUI.skin.box);

            _sendLogArea = new Rect(100, 160, Screen.width - 200, Screen.height - 280);
            _logDescribe = GUI.TextArea(_sendLogArea, _logDescribe, GUI.skin.textArea);

            float temp = GUI.skin.button.fixedHeight;
            GUI.skin.button.fixedHeight = 30;

            _sendLogArea = new Rect(100, Screen.height - 110, Screen.width - 200, 50);
            GUILayout.BeginArea(_sendLogArea);
            GUILayout.BeginHorizontal();
            // The upload starts with the description as typed before the switch keys are checked,
            // so a switch key is also sent as the description.
            if (GUILayout.Button("确认"))
            {
                LogUploader.Instance.UploadLog(_sendLastLog, _showFileName, _logDescribe);
                MBDebugConsole.Instance._Hide();
                _CheckSwitchToTestMode(_logDescribe);
            }

            if (GUILayout.Button("返回"))
            {
                _Hide();
            }

            _fontString = string.Format("字体大小 {0}", _sendLogFontSize);

            GUILayout.EndHorizontal();
            GUILayout.EndArea();

            GUI.skin.button.fixedHeight = temp;
            // The shared skin values changed above are restored so other panels keep their own
            // sizes and wrapping.
            GUI.skin.box.fontSize = boxFontSize;
            GUI.skin.textArea.fontSize = textAreaFontSize;
            GUI.skin.box.wordWrap = boxWordWrap;
            GUI.skin.textArea.alignment = textAreaAlignment;
        }
        #endregion

        #region command
        /// <summary>
        /// Derives the command panel layout from screen height: at 1920x1080 each row is 54 high,
        /// the 11 log rows take 594, the font is 44, the input field starts at y 596 with width
        /// 640, and the 96-wide button sits at x 650.
        /// </summary>
        private void _ResetUISize()
        {
            _textHeight = Screen.height / 20;
            _logAreaHeight = _textHeight * 11;
            _fontSize = _textHeight - 10;

            _commandArea = new Rect(0, _logAreaHeight + 2, Screen.width / 3, _textHeight);
            _buttonArea = new Rect(Screen.width / 3 + 10, _logAreaHeight + 2, Screen.width / 20, _textHeight);
        }
        /// <summary>
        /// Unity calls this once per GUI event, several times a frame, and only while the object is
        /// active; _type picks the single panel drawn.
        /// </summary>
        private void OnGUI()
        {
            switch (_type)
            {
                case ConsoleType.None:
                    break;
                case ConsoleType.Command:
                    _OnGUICommand();
                    break;
                case ConsoleType.Fps:
                    _OnGUIFps();
                    break;
                case ConsoleType.RecentLog:
                    _OnGUIRecentLog();
                    break;
                case ConsoleType.ReportBug:
                    _OnGUISendLog();
                    break;
                default:
                    break;
            }
        }

        private void _OnGUICommand()
        {
            // Recomputed on every event so the layout follows resolution changes, including those
            // made by setHeight.
            _ResetUISize();

            GUI.skin.label.normal.textColor = Color.white;
            bool execute = false;

            Event e = Event.current;

            int temp = GUI.skin.label.fontSize;
            GUI.skin.label.fontSize = _fontSize;
            // Focus is requested by the name given to the text field further down; repeating the
            // request on each event until a key press makes it take hold.
            if (_firstFocus)
                GUI.FocusControl("InputField");

            switch (e.type)
            {
                // Log rows and prompts are plain labels, so they are drawn only during Repaint;
                // prompts start two pixels below the input field.
                case EventType.Repaint:
                    _DrawLogs();
                    _DrawPrompts(_commandArea.yMax + 2);
                    break;

                case EventType.KeyDown:
                    _firstFocus = false; //确保FocusControl方法执行了
                    _DispatchKeyDown(e);
                    // Return executes only when the input field holds focus.
                    execute = e.keyCode == KeyCode.Return && GUI.GetNameOfFocusedControl() == "InputField";

                    break;
            }

            GUI.skin.label.fontSize = temp;

            // The name must be set immediately before the TextField call so FocusControl and
            // GetNameOfFocusedControl refer to this field.
            GUI.SetNextControlName("InputField");
            string lastCommand = _currentCommand;
            temp = GUI.skin.textField.fontSize;
            GUI.skin.textField.fontSize = _fontSize;
            // Leading spaces are stripped as the user types, so the first word always starts at
            // index 0 for prompt and completion matching.
            _currentCommand = GUI.TextField(_commandArea, _currentCommand).TrimStart();
            GUI.skin.textField.fontSize = temp;

            // Prompts are recomputed only when the text actually changed during this event.
            bool promptsChanged = lastCommand != _currentCommand;
            if (promptsChanged)
                _FetchPrompts();

            temp = GUI.skin.button.fontSize;
            GUI.skin.button.fontSize = _fontSize;
            if (GUI.Button(_buttonArea, "执行"))
                execute = true;

            GUI.skin.button.fontSize = temp;

            // After running, the field is cleared and prompts are rebuilt for the empty text,
            // which lists every command.
            if (execute)
            {
                Execute(_currentCommand);
                _currentCommand = string.Empty;
                _FetchPrompts();
            }
        }

        private void _DispatchKeyDown(Event e)
        {
            switch (e.keyCode)
            {
                case KeyCode.Escape:
                    // Escape closes the console only when the input field is focused.
                    if (GUI.GetNameOfFocusedControl() == "InputField")
                        _Hide();
                    break;

                case KeyCode.Tab:
                    _CheckAutoComplete();
                    break;

                case KeyCode.UpArrow:
                    // Up moves toward older entries and Down toward newer ones; _CheckUseHistory
                    // ignores moves past either end, so Down from the newest entry leaves the
                    // field as it is.
                    _CheckUseHistory(_idxHistory - 1);
                    break;

                case KeyCode.DownArrow:
                    _CheckUseHistory(_idxHistory + 1);
                    break;
            }
        }

        /// <summary>
        /// Matches the whole current text, arguments included, against command names. For "set"
        /// both setHeight keys match, so the field is extended to "setHeight" and the two
        /// candidates are logged joined by the separator; no match changes nothing.
        /// </summary>
        private void _CheckAutoComplete()
        {
            _candidates.Clear();
            foreach (string head in _commandHandlers.Keys)
            {
                if (head.StartsWith(_currentCommand))
                    _candidates.Add(head);
            }

            int count = _candidates.Count;
            if (count == 1)
            {
                _SetCurrentCommand(_candidates[0]);
            }
            else if (count > 1)
            {
                string head = _SearchCommonCommandHead();
                if (head != _currentCommand)
                    _SetCurrentCommand(head);

                //这里需要把候选打印出来
                string candidateContent = ExtendedString.JoinEx("),(", _candidates);
                _AddLog(candidateContent);
            }
        }

        /// <summary>
        /// Grows the typed text one character at a time along the first candidate and stops at the
        /// first length that some other candidate does not share. Needs at least one candidate, all
        /// starting with the current text.
        /// </summary>
        private string _SearchCommonCommandHead()
        {
            string candidate = _candidates[0];
            int count = _candidates.Count;
            int oldHeadLength = _currentCommand.Length;
            int bestHeadLength = candidate.Length;

            string bestHead = _currentCommand;

            // Trace for "set" with setHeight320 first: lengths 4 to 9 give "setH" up to
            // "setHeight", shared by both; at length 10 "setHeight3" fails for setHeight270, so
            // "setHeight" is returned.
            for (int i = oldHeadLength + 1; i <= bestHeadLength; ++i)
            {
                string key = candidate.Substring(0, i);
                for (int j = 1; j < count; ++j)
                {
                    if (!_candidates[j].StartsWith(key))
                        return bestHead;
                }

                bestHead = key;
            }

            return bestHead;
        }

        private void _CheckUseHistory(int index)
        {
            if (index < 0)
                return;

            if (index >= _historys.Count)
                return;

            _SetCurrentCommand(_historys[index]);
            _idxHistory = index;
        }

        /// <summary>
        /// Besides the field value, the stored TextEditor state for a keyboard control gets the new
        /// text and its caret moves to the end, so recalled or completed text shows with the cursor
        /// after it.
        /// </summary>
        private void _SetCurrentCommand(string text)
        {
            _currentCommand = text;

            TextEditor strEdit = GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.GetControlID(FocusType.Keyboard)) as TextEditor;
            if (strEdit != null)
            {
                strEdit.text = text;
                strEdit.MoveLineEnd();
            }
        }

        /// <summary>
        /// Only the first space-separated word counts, so typing arguments does not change the
        /// prompts; an empty head matches every name and lists all commands.
        /// </summary>
        private void _FetchPrompts()
        {
            string head = _currentCommand.Split(' ')[0];
            if (head == _lastCommandHead)
                return;

            _lastCommandHead = head;
            _prompts.Clear();

            foreach (string candidate in _commandHandlers.Keys)
            {
                if (candidate.StartsWith(head))
                    _prompts.Add(candidate);
            }
        }

        private void _DrawLogs()
        {
            int len = _logs.Length;
            for (int i = 0; i < len; i++)
            {
                // Reads the ring starting at the oldest slot so the newest line is drawn lowest;
                // empty slots are skipped but still take their row, which keeps the newest line at
                // the bottom of the 11-row area.
                int idx = (_logIndex + i) % _logs.Length;
                string log = _logs[idx];
                if (log == null)
                    continue;

                Rect area = new Rect(0, i * _textHeight, Screen.width, _textHeight);
                GUI.Label(area, log);
            }
        }

        /// <summary>
        /// One row per prompt, stacked downward from the given top with the same row height as the
        /// log lines.
        /// </summary>
        private void _DrawPrompts(float top)
        {
            int count = _prompts.Count;
            for (int i = 0; i < count; i++)
            {
                string promp = _prompts[i];
                Rect area = new Rect(0, top + i * _textHeight, Screen.width, _textHeight);
                GUI.Label(area, promp);
            }
        }

        private void _InitCommandHandlers()
        {
            _InitCommandHandlers_GMAll();
        }

        /// <summary>
        /// Must run before the FPS overlay, log viewer or device info show meaningful data. Each
        /// gesture triggers a different action per direction: the first toggles the FPS overlay or
        /// destroys a named UI controller, the second toggles the log viewer or the command
        /// console.
        /// </summary>
        public void Init()
        {
            _InitFps();
            _InitRecentLog();
            _InitDeviceInfo();

            SignGestureManager.Instance.Clear();  //清除上一次监听的手势
            SignGestureManager.Instance.Add(8, 90, (clockwise) =>
            {
                if (clockwise)
                {
                    ToggleFps();
                }
                else
                {
                    Console.WriteLine("CheckMemoryLeak");
                    GameUIControllerManager.Instance.DestroyController("MemoryLeakGesture");
                }
            });

            SignGestureManager.Instance.Add(10, 36, (clockwise) =>
            {
                if (clockwise)
                {
                    ToggleRecentLog();
                }
                else
                {
                    Toggle();
                }
            });
        }

        /// <summary>
        /// The guard keeps handlers from being added twice; until this runs, Toggle() cannot open
        /// the command console.
        /// </summary>
        public void InitCommand()
        {
            if (!_isCommandInit)
            {
                _InitCommandHandlers();
                _isCommandInit = true;
            }
        }

        private static MBDebugConsole _instance;
        /// <summary>
        /// Created on first access and marked DontDestroyOnLoad so it survives scene loads, then
        /// deactivated so OnGUI stays silent until a panel is shown.
        /// </summary>
        public static MBDebugConsole Instance
        {
            get
            {
                if (null == _instance)
                {
                    _instance = GameObjectCreator.New("DebugConsole", "DebugConsole").AddComponent<MBDebugConsole>();
                    DontDestroyOnLoad(_instance);
                    _instance.enabled = true;
                    _instance.gameObject.SetActive(false);
                }

                return _instance;
            }
        }
        #region Toggle

        public static void Toggle()
        {
            _Toggle(ConsoleType.Command);
        }

        /// <summary>
        /// The command console also needs the game setting and InitCommand. Any request while the
        /// object is active just hides it, so asking for the log viewer while the FPS overlay shows
        /// closes the overlay instead.
        /// </summary>
        private static void _Toggle(ConsoleType type)
        {
            if (type == ConsoleType.Command)
            {
                if (!(GameSettings.Instance.DebugConsoleAvailable))
                    return;

                if (!(MBDebugConsole.Instance._isCommandInit))
                    return;
            }

            if (MBDebugConsole.Instance.gameObject.activeSelf)
                MBDebugConsole.Instance._Hide();
            else
                MBDebugConsole.Instance._Show(type);
        }

        private void _Hide()
        {
            // Deactivating the object stops OnGUI for all panels at once.
            gameObject.SetActive(false);
            _SetUICameraVisible(true);
        }

        private void _Show(ConsoleType type)
        {
            _type = type;

            gameObject.SetActive(true);
            // History browsing restarts from one past the newest entry each time a panel is shown.
            _idxHistory = _historys.Count;

            // The FPS overlay leaves the game's UI usable; every other panel disables input on the
            // top-most UI camera until _Hide.
            if (_type != ConsoleType.Fps)
                _SetUICameraVisible(false);

            _firstFocus = true;
        }

        /// <summary>
        /// Switches only the controller, mouse, touch and keyboard input flags of the top-most
        /// layer's UICamera; nothing happens when no such component is found.
        /// </summary>
        private static void _SetUICameraVisible(bool visible)
        {
            UICamera uiCamera = Unique.UIEngine.UICameraManager.Instance._GetUICamera(Unique.UIEngine.UILayer.AT_TOP_MOST).GetComponentEx(typeof(UICamera)) as UICamera;
            if (null != uiCamera)
            {
                uiCamera.useController = visible;
                uiCamera.useMouse = visible;
                uiCamera.useTouch = visible;
                uiCamera.useKeyboard = visible;
            }
        }
        #endregion

        public void __AddLog(string text)
        {
            _AddLog(text);
        }

        /// <summary>
        /// Overwrites the oldest slot and advances with wrap-around: after 11 calls the index is
        /// back at 0, and the 12th call replaces the first line.
        /// </summary>
        private void _AddLog(string text)
        {
            _logs[_logIndex] = text;
            _logIndex = (_logIndex + 1) % _logs.Length;
        }

        /// <summary>
        /// Every command, known or not, goes into history and is echoed with "&gt; ". Returns true
        /// only when a handler for the first word was found and run.
        /// </summary>
        public bool Execute(string command)
        {
            _historys.Add(command);
            _idxHistory = _historys.Count;

            _AddLog("> " + command);

            // Trailing whitespace is dropped first so "fps 30 " still yields exactly two words;
            // the handler receives the whole array with the command name at index 0.
            string[] splitedCommand = command.TrimEnd().Split();
            CommandHandler handler = null;
            _commandHandlers.TryGetValue(splitedCommand[0], ref handler);
            if (handler != null)
            {
                handler(splitedCommand);
                return true;
            }

            _AddLog("未知命令: " + command);
            return false;
        }
        #endregion
    }
}
