/*
 * Decides and applies the client's device-dependent settings, and stores per-player toggles.
 * ApplyBaseSetting runs a fixed sequence: logging flags, quality tier, loading a JSON device/GPU
 * config, measuring the device into memory and graphics levels plus a reference DPI, then
 * orientation, sleep and a possibly downscaled screen resolution derived from those measurements.
 * The JSON table in _gfxSettingConfig is shared state: _LoadSettingConfig fills it, the whitelist,
 * blacklist and GPU-height lookups read it during _InitDeviceInfo, and it is cleared afterwards.
 * ApplyGfxSetting maps the graphics level onto renderer, loader and scene managers,
 * UpdateSettingConfig rewrites the stored JSON from metadata, and misc toggles live as bits in one
 * saved integer.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Unique;
using Client.Character;
using Client.GameEvent;
using Client.UserConfig;
using GameMiscSettingsType = Client.UserConfig.UserConfigs.GameMiscSettingsType;
using Overhead = global::ScreenEffect.Overhead;


namespace Client {
    /// <summary>
    /// Device measurements and derived levels are properties with private setters, so only the
    /// detection methods here change them.
    /// </summary>
    public class GameSettings {
        /// <summary>
        /// Shared instance created when the class loads; the public constructor still allows other
        /// instances, each with its own config table and levels.
        /// </summary>
        public static readonly GameSettings Instance = new GameSettings();

        /// <summary>
        /// Decoded JSON object from GfxSetting.txt or the bundled default, with keys
        /// "deviceWhitelist", "graphicsWhitelist", "deviceBlacklist", "graphicsBlacklist" and
        /// "filters"; _InitDeviceInfo and _SaveSettingConfig both set it to null when they finish.
        /// </summary>
        private Hashtable _gfxSettingConfig;
        /// <summary>
        /// When true, quality, graphics level and resolution take their high-quality paths: Normal
        /// quality on Android, the FANTASY graphics level, and the native resolution.
        /// </summary>
        private bool _isHighQualityGame;

        /// <summary>
        /// Multi-line diagnostic text: diagonal in inches, current Screen size against the size
        /// captured at startup (they differ once _SetScreenResolution downscales), reference and
        /// measured DPI, both levels and the model string.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "屏幕尺寸[{0}]\n分辨率[{1} x {2}/{3} x {4}]\nDPI[{5}/{6}]\n内存水平档[{7}]\nGFX水位档[{8}]\nDevice[{9}]",
                ScreenSize.ToString("0.00"),
                Screen.width.ToString(),
                Screen.height.ToString(),
                OriginalWidth.ToString(),
                OriginalHeight.ToString(),
                RefDpi,
                OriginalDpi,
                MemLevel,
                GfxLevel,
                DeviceModel
            );
        }

        /// <summary>
        /// Starts with an empty table rather than null so the whitelist and blacklist lookups,
        /// which index the table directly, can run even when _LoadSettingConfig finds no usable
        /// JSON.
        /// </summary>
        public GameSettings() {
            _gfxSettingConfig = new Hashtable();

            CurrentVersion = 0;
            DebugConsoleAvailable = true;
        }

        /// <summary>
        /// Order matters: the config must be loaded before _InitDeviceInfo consults the lists and
        /// GPU filters, and _SetScreenResolution needs ConfigHeight, RefDpi and the original screen
        /// size that _InitDeviceInfo records. _ApplyQualitySettings runs before device info and
        /// reads SystemInfo directly.
        /// </summary>
        public void ApplyBaseSetting() {
            _InitLogSettings();
            _ApplyQualitySettings();
            _LoadSettingConfig();
            _InitDeviceInfo();
            _SetScreenRotation();
            _SetScreenSleepTimeout();
            _SetScreenResolution();
        }

        private void _InitLogSettings() {
            // True on device builds and on any non-editor run; there script logging is switched
            // off and newline and tab characters are allowed in console output.
            if (Unique.os.isAndroid || Unique.os.isIPhonePlayer || !Unique.os.isEditorMode) {
                global::Console.Flags &= ~ConsoleFlags.AllowScriptLog;
                global::Console.Flags |= ConsoleFlags.AllowNewLine | ConsoleFlags.AllowTab;
            }
        }

        /// <summary>
        /// Picks the Unity quality tier. Only Android can get Low, and only when it is not the
        /// high-quality game, not an emulator, and reports 1536 MB or less; for example 1024 MB
        /// gives Low and 2048 MB gives Normal. Platforms that are neither device nor editor get no
        /// call. The raw systemMemorySize is used here, not the adjusted MemSize computed later.
        /// </summary>
        private void _ApplyQualitySettings() {
            int memSize = SystemInfo.systemMemorySize;
            if (Unique.os.isIPhonePlayer) {
                GameQualitySettings.SetQualityLevel(GameQualityLevel.Normal, true);
            } else if (Unique.os.isAndroid) {
                if (_isHighQualityGame) {
                    global::Console.WriteLine("品质游戏，设置Quality为奇幻页面");
                    GameQualitySettings.SetQualityLevel(GameQualityLevel.Normal, true);
                } else if (AndroidUtil.IsAndroidSimulator()) {
                    global::Console.WriteLine("是Android模拟器环境，设置Quality为普通页面");
                    GameQualitySettings.SetQualityLevel(GameQualityLevel.Normal, true);
                } else if (memSize <= 1536) {
                    GameQualitySettings.SetQualityLevel(GameQualityLevel.Low, true);
                } else {
                    GameQualitySettings.SetQualityLevel(GameQualityLevel.Normal, true);
                }
            } else if (Unique.os.isEditor) {
                GameQualitySettings.SetQualityLevel(GameQualityLevel.Normal, true);
            }
        }

        /// <summary>
        /// One row of per-level rendering limits; the initializer values are what ApplyGfxSetting
        /// falls back to when the current level has no row.
        /// </summary>
        private class GfxSetting {
            public GFXLODLevel gfxLodLevel;
            public Unique.Web.LoadLevel webLoadLevel = Unique.Web.LoadLevel.Low;
            public Unique.Scene.DiscardSceneLevel discardAllSceneEffect;
            public bool enableScreenEffect;
            public Overhead maxOverheadLevel;
            public int maxPlayerCount = 3;
            public int targetFrameRate = 30;
        }

        /// <summary>
        /// Four rows indexed by the integer value of the level; higher rows raise LOD, the
        /// scene-effect and overhead limits, the number of other players shown (3, 7, 9, 11) and,
        /// in the last row, the frame rate to 40. A new array is built on every call.
        /// </summary>
        private GfxSetting[] _GetGfxSettings() {
            GfxSetting[] gfxSetting = new GfxSetting[]{
                // hw level 0
                new GfxSetting{
                    gfxLodLevel = GFXLODLevel.Worst,
                    webLoadLevel = Unique.Web.LoadLevel.Low,
                    discardAllSceneEffect = Unique.Scene.DiscardSceneLevel.Low,
                    enableScreenEffect = true,
                    maxOverheadLevel = Overhead.Low,
                    maxPlayerCount = 3,
                    targetFrameRate = 30,
                },
                // hw level 1
                new GfxSetting{
                    gfxLodLevel = GFXLODLevel.Worst,
                    webLoadLevel = Unique.Web.LoadLevel.Low,
                    discardAllSceneEffect = Unique.Scene.DiscardSceneLevel.Mid,
                    enableScreenEffect = true,
                    maxOverheadLevel = Overhead.Low,
                    maxPlayerCount = 7,
                    targetFrameRate = 30,
                },
                // hw level 2
                new GfxSetting{
                    gfxLodLevel = GFXLODLevel.Low,
                    webLoadLevel = Unique.Web.LoadLevel.Normal,
                    discardAllSceneEffect = Unique.Scene.DiscardSceneLevel.High,
                    enableScreenEffect = true,
                    maxOverheadLevel = Overhead.Medium,
                    maxPlayerCount = 9,
                    targetFrameRate = 30,
                },
                // hw level 3
                new GfxSetting{
                    gfxLodLevel = GFXLODLevel.High,
                    webLoadLevel = Unique.Web.LoadLevel.Normal,
                    discardAllSceneEffect = Unique.Scene.DiscardSceneLevel.High,
                    enableScreenEffect = true,
                    maxOverheadLevel = Overhead.High,
                    maxPlayerCount = 11,
                    targetFrameRate = 40,
                },
            };
            return gfxSetting;
        }

        /// <summary>
        /// Pushes the row for GfxLevel into the LOD tools, web loader, scene manager, screen
        /// effects, main-city player manager and the frame-rate target.
        /// </summary>
        public void ApplyGfxSetting() {
            GfxSetting[] gfxSetting = _GetGfxSettings();
            GfxSetting curSetting = new GfxSetting();
            // A level at or past the table length keeps a default GfxSetting, which disables
            // screen effects and uses enum defaults for LOD, scene-effect discarding and overhead.
            if (gfxSetting != null && gfxSetting.Length > (int)GfxLevel) {
                curSetting = gfxSetting[(int)GfxLevel];
            }

            GFXPathTools.SetLODLevel(curSetting.gfxLodLevel);
            Unique.Web.WebManager.SetLoadLevel(curSetting.webLoadLevel);
            Unique.Scene.SceneManager.Instance.DiscardAllSceneEffect = curSetting.discardAllSceneEffect;
            ScreenEffectManager.Instance.Enable(curSetting.enableScreenEffect);
            ScreenEffectManager.Instance.MaxOverheadLevel = curSetting.maxOverheadLevel;
            MainCityElsePlayerManager.Instance.MaxPlayerCount = curSetting.maxPlayerCount;
            // In the editor with vSync off the target is -1, Unity's platform default, so editor
            // play is not capped; builds, or the editor with vSync on, use the row's rate.
            Application.targetFrameRate = (!Application.isEditor || QualitySettings.vSyncCount != 0) ? curSetting.targetFrameRate : -1;

            global::Console.WriteLine("游戏画质设置为{0}", GfxLevel.ToString());
        }

        /// <summary>
        /// No-op when the level is unchanged; otherwise the level is applied at once and saved, and
        /// _InitDeviceInfo reads that saved value on the next start so it overrides detection.
        /// </summary>
        public void ChangeGfxSetting(HWLevel level) {
            if (GfxLevel != level) {
                GfxLevel = level;
                ApplyGfxSetting();
                GameUserConfigManager.Instance.SaveValue(Client.UserConfig.UserConfigs.HWLevel, (int)level);
            }
        }

        /// <summary>
        /// Rebuilds GfxSetting.txt from metadata; the new file is only read the next time
        /// _LoadSettingConfig runs.
        /// </summary>
        public void UpdateSettingConfig() {
            _SaveSettingConfig();
        }

        /// <summary>
        /// Removes every Environment.NewLine sequence and lowercases. Because the list checks
        /// compare ordinally against these normalized names, list entries in the JSON must be
        /// lowercase to match; gpuList keys are normalized the same way when read.
        /// </summary>
        private string _NormalizeDeviceString(string str) {
            return str.Replace(Environment.NewLine, string.Empty).ToLower();
        }

        #region Setting Level
        public HWLevel MemLevel { get; private set; }
        public HWLevel GfxLevel { get; private set; }

        /// <summary>
        /// Orders by gpuName with string.CompareTo; the same comparer drives both Sort and
        /// BinarySearch in _GetGPURenderHeightInFilter, which the search needs to find the right
        /// slot.
        /// </summary>
        private class HardwareCapacityComparer : IComparer<HardwareCapacity> {
            public int Compare(HardwareCapacity a, HardwareCapacity b) {
                return a.gpuName.CompareTo(b.gpuName);
            }
        }

        /// <summary>
        /// One gpuList entry: a normalized GPU name and its recommended render height, 0 when the
        /// JSON value was not an integer.
        /// </summary>
        private struct HardwareCapacity {
            public string gpuName;
            public int recommendRenderHeight;
        }

        public string DeviceModel {
            get;
            private set;
        }

        public string DeviceName {
            get;
            private set;
        }

        public string DeviceType {
            get;
            private set;
        }

        public string GraphicsDeviceName {
            get;
            private set;
        }

        public int MemSize {
            get;
            private set;
        }

        public int ProcessorCount {
            get;
            private set;
        }

        /// <summary>
        /// Diagonal in inches, from the startup pixel size and the reported DPI.
        /// </summary>
        public float ScreenSize {
            get;
            private set;
        }

        /// <summary>
        /// Pixel size captured before _SetScreenResolution, so later resolution math always starts
        /// from the native size.
        /// </summary>
        public int OriginalWidth {
            get;
            private set;
        }

        public int OriginalHeight {
            get;
            private set;
        }

        public float OriginalDpi {
            get;
            private set;
        }

        /// <summary>
        /// Target DPI the screen is scaled down to; a larger value keeps more pixels.
        /// </summary>
        public float RefDpi {
            get;
            private set;
        }

        /// <summary>
        /// Render height from the GPU filters, or 0 when no filter yields one; a positive value
        /// replaces the DPI-based scaling entirely.
        /// </summary>
        public int ConfigHeight {
            get;
            private set;
        }

        /// <summary>
        /// Becomes true once _InitDeviceInfo completes; nothing here resets it.
        /// </summary>
        public bool DeviceInfoInited {
            get;
            private set;
        }

        public int CurrentVersion {
            get;
            private set;
        }

        public bool DebugConsoleAvailable {
            get;
            set;
        }

        /// <summary>
        /// Records device facts, then classifies memory level, graphics level and reference DPI per
        /// platform, using the loaded lists for the graphics level. The detected graphics level is
        /// then overridden by the high-quality flag and finally by any saved user choice. It must
        /// run after _LoadSettingConfig and drops the config table at the end.
        /// </summary>
        private void _InitDeviceInfo() {
            DeviceModel = _NormalizeDeviceString(SystemInfo.deviceModel);
            DeviceName = _NormalizeDeviceString(SystemInfo.deviceName);
            DeviceType = SystemInfo.deviceType.ToString().ToLower();
            GraphicsDeviceName = _NormalizeDeviceString(SystemInfo.graphicsDeviceName);
            // A report of 0 or less becomes 4096 plus that value: -1024 gives 3072, 0 gives 4096.
            MemSize = SystemInfo.systemMemorySize
                        <= 0 ? (4096 + SystemInfo.systemMemorySize) : SystemInfo.systemMemorySize;
            ProcessorCount = SystemInfo.processorCount;
            OriginalWidth = Screen.width;
            OriginalHeight = Screen.height;
            OriginalDpi = Screen.dpi;
            // Pixel diagonal over DPI gives inches: 1920x1080 at 440 DPI is about 2202.9 / 440 ≈
            // 5.0.
            ScreenSize = Mathf.Sqrt(Mathf.Pow(OriginalWidth, 2) + Mathf.Pow(OriginalHeight, 2)) / OriginalDpi;
            // Uses the normalized GPU name and the config loaded just before this method.
            ConfigHeight = _GetGPURenderHeight(GraphicsDeviceName);
            // Indexed by the integer value of the graphics level chosen below.
            float[] gpuRefDpi = {
                220f,
                240f,
                280f,
                320f,                
            };
            // Memory bands are inclusive at their upper edge: exactly 512 MB is Low, 1024 MB is
            // MID, 2048 MB is High, and 2049 MB is GREAT.
            if (Application.platform == RuntimePlatform.Android) {
                // memLevel 0，小于512MB
                // memLevel 1，512MB ~ 1024MB
                // memLevel 2，1024MB ~ 2048MB
                // memLevel 3，大于2048MB
                if (MemSize <= 512) {
                    MemLevel = HWLevel.Low;
                } else if (MemSize <= 1024) {
                    MemLevel = HWLevel.MID;
                } else if (MemSize <= 2048) {
                    MemLevel = HWLevel.High;
                } else {
                    MemLevel = HWLevel.GREAT;
                }
                // gfxLevel 0，黑名单内且内存不超过1536MB，或者名单以外的少于4个CPU核
                // gfxLevel 1，黑名单内且内存超过1536MB，或者名单以外的至少4个CPU核且内存不超过1536MB
                // gfxLevel 2，在白名单内，或者名单以外的至少4个CPU核且内存超过1536MB
                if (_IsInWhitelist(DeviceModel, GraphicsDeviceName)) {
                    // The whitelist beats the blacklist, so a device on both gets High. Outside
                    // both lists, cores and memory decide: 4 cores with 2048 MB is High, 4 cores
                    // with 1024 MB is MID, and 2 cores is Low whatever the memory.
                    GfxLevel = HWLevel.High;
                } else if (_IsInBlacklist(DeviceModel, GraphicsDeviceName)) {
                    if (MemSize > 1536) {
                        GfxLevel = HWLevel.MID;
                    } else {
                        GfxLevel = HWLevel.Low;
                    }
                } else {
                    if (ProcessorCount >= 4) {
                        if (MemSize > 1536) {
                            GfxLevel = HWLevel.High;
                        } else {
                            GfxLevel = HWLevel.MID;
                        }
                    } else {
                        GfxLevel = HWLevel.Low;
                    }
                }
                // Screens of 6.5 inches or more get 10% less reference DPI, so 280 becomes 252 and
                // the picture is scaled down further.
                RefDpi = gpuRefDpi[(int)GfxLevel];
                if (ScreenSize >= 6.5f) {
                    RefDpi *= 0.9f;
                }

                // 适配为mate10做特殊的计算
                if (String.Equals(DeviceModel, "alp-al00")) {
                    // For this one normalized model string the reported DPI is replaced by 290.
                    // ScreenSize was already computed from the reported DPI, so only the height
                    // floor and resolution scaling see 290.
                    OriginalDpi = 290;
                }

                const int heightSwitchThreshold = 1080;
                // On screens 1080 pixels or taller, RefDpi is raised so the scaled height stays at
                // least 630: for 1440 px at 560 DPI the floor is 630*560/1440 = 245, so a RefDpi
                // of 240 becomes 245, giving 1440*245/560 = 630 px.
                if (OriginalHeight >= heightSwitchThreshold) {
                    const int heightThreshold = 630;
                    var refDpiForHeight = heightThreshold * OriginalDpi / OriginalHeight;
                    if (RefDpi < refDpiForHeight) {
                        RefDpi = refDpiForHeight;
                    }
                }
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                // iOS uses the same memory bands but a gentler graphics rule: blacklisted devices
                // still get MID, and 2 or more cores give High. There is no DPI override or height
                // floor here.
                if (MemSize <= 512) {
                    MemLevel = HWLevel.Low;
                } else if (MemSize <= 1024) {
                    MemLevel = HWLevel.MID;
                } else if (MemSize <= 2048) {
                    MemLevel = HWLevel.High;
                } else {
                    MemLevel = HWLevel.GREAT;
                }

                if (_IsInWhitelist(DeviceModel, GraphicsDeviceName)) {
                    GfxLevel = HWLevel.High;
                } else if (_IsInBlacklist(DeviceModel, GraphicsDeviceName)) {
                    GfxLevel = HWLevel.MID;
                } else {
                    if (ProcessorCount >= 2) {
                        GfxLevel = HWLevel.High;
                    } else {
                        GfxLevel = HWLevel.Low;
                    }
                }

                RefDpi = gpuRefDpi[(int)GfxLevel];
                if (ScreenSize >= 6.5f) {
                    RefDpi *= 0.9f;
                }
            } else {
                // Editor and desktop: both levels High and a reference DPI of 500.
                MemLevel = HWLevel.High;
                GfxLevel = HWLevel.High;
                RefDpi = 500;
            }

            if (_isHighQualityGame) {
                GfxLevel = HWLevel.FANTASY;
            }

            // The detected level is only the default here; a value stored by ChangeGfxSetting
            // wins.
            GfxLevel = (HWLevel)GameUserConfigManager.Instance.LoadValue(Client.UserConfig.UserConfigs.HWLevel, (int)GfxLevel);
            DeviceInfoInited = true;
            // The lists and filters are only needed during detection; _SaveSettingConfig reloads
            // them when it needs them.
            _gfxSettingConfig = null;
        }
        #endregion

        // 屏幕方向的设置
        private void _SetScreenRotation() {
            // Auto-rotation limited to the two landscape orientations.
            Screen.orientation = ScreenOrientation.AutoRotation;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
        }

        // 屏幕进入休眠的时间
        private void _SetScreenSleepTimeout() {
            // Keeps the display awake for the whole session.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        // 屏幕分辨率的设置
        private void _SetScreenResolution() {
            // The high-quality game keeps the native resolution.
            if (_isHighQualityGame) {
                global::Console.WriteLine("品质游戏，分辨率跟系统一致");
                return;
            }

            // Height floor for DPI-based scaling; minWidth keeps the native aspect ratio, so
            // 1280x720 gives 800.
            const int minHeight = 450;
            int minWidth = (int)((((float)OriginalWidth) / OriginalHeight) * minHeight);

            // 先处理defaultConfig里对特定机型的配置
            if (ConfigHeight > 0) {
                // Only downscales: for 2560x1440 and ConfigHeight 720 the width is 2560/1440*720 =
                // 1280, and a screen at or below 720 px is left alone. The DPI branch is skipped
                // whenever ConfigHeight is set.
                if (OriginalHeight > ConfigHeight) {
                    int width = (int)((((float)OriginalWidth) / OriginalHeight) * ConfigHeight);
                    Screen.SetResolution(width, ConfigHeight, true);
                    global::Console.WriteLine("分辨率设置为gpuList[{0}]", ConfigHeight.ToString());
                }
            } else {
                // Scales both sides by RefDpi/OriginalDpi, rounding to nearest, only when the
                // screen is denser than the target. Example: 1280x720 at 400 DPI with RefDpi 200
                // gives 640x360, below 450, so it becomes 800x450. The final true requests
                // fullscreen.
                if (OriginalDpi > RefDpi) {
                    float scale = RefDpi / OriginalDpi;
                    int height = (int)(OriginalHeight * scale + 0.5f);
                    int width = (int)(OriginalWidth * scale + 0.5f);
                    if (height < minHeight) {
                        width = minWidth;
                        height = minHeight;
                    }

                    Screen.SetResolution(width, height, true);
                    global::Console.WriteLine("分辨率设置为{0}", scale.ToString("0.00"));
                }
            }
        }

        // 当定义了已知GPU的屏幕高度的时候，随着GPU的强大，可以以更少的像素点达到比较清晰的显示
        // 没有定义的话，返回0
        private int _GetGPURenderHeight(string gpuName) {
            // Filters are tried in list order; a filter applies when it has no "pattern" or its
            // regex matches the GPU name. The first non-zero height wins, so a filter that yields
            // 0 lets later filters try, and a missing table or filter list gives 0.
            ArrayList filters = null;
            if (_gfxSettingConfig != null) {
                filters = _gfxSettingConfig["filters"] as ArrayList;
            }

            int res = 0;
            if (filters != null) {
                IEnumerator filterIter = filters.GetEnumerator();
                while (filterIter.MoveNext()) {
                    Hashtable filter = filterIter.Current as Hashtable;
                    if (filter != null) {
                        string pattern = null;
                        pattern = filter["pattern"] as string;
                        if (pattern == null || System.Text.RegularExpressions.Regex.Match(gpuName, pattern).Success) {
                            res = _GetGPURenderHeightInFilter(gpuName, filter);
                        }
                    }
                    if (res != 0) {
                        break;
                    }
                }
            }

            global::Console.WriteLine("机器的GPU是[ " + gpuName + " ]，需要适配的高度是" + res);
            return res;
        }

        /// <summary>
        /// Turns a gpuList object into entries. Keys are normalized, and values go through ToString
        /// and Int32.TryParse, so 720 or "720" parses while 720.5 or other text becomes 0.
        /// </summary>
        private List<HardwareCapacity> _CreateHardwareCapacityByJsonHashTable(Hashtable gpuHeights) {
            List<HardwareCapacity> capacities = new List<HardwareCapacity>();
            IDictionaryEnumerator enm = gpuHeights.GetEnumerator();
            while (enm.MoveNext()) {
                var tempData = new HardwareCapacity();
                tempData.gpuName = _NormalizeDeviceString(enm.Key.ToString());
                if (!Int32.TryParse(enm.Value.ToString(), out tempData.recommendRenderHeight)) {
                    global::Console.WriteLine("无法识别的gpuList中的整数值，设置为0。 key: " + tempData.gpuName);
                    tempData.recommendRenderHeight = 0;
                }

                capacities.Add(tempData);
            }

            return capacities;
        }

        // 返回0代表没找到，否则返回的是配置中的值
        private int _GetGPURenderHeightInFilter(string gpuName, Hashtable filter) {
            // Looks up the GPU in one filter's gpuList. An exact name returns its height;
            // otherwise the BinarySearch insertion point picks a fallback: past the end uses the
            // last entry, before the start the first, and between two names the integer mean of
            // the neighbours, e.g. "b" between "a" (600) and "c" (720) gives 660. It returns 0
            // only when gpuList is missing or empty, or the chosen entries hold 0.
            if (filter == null)
                return 0;
            HardwareCapacityComparer capacityComparer = new HardwareCapacityComparer();
            HardwareCapacity key = new HardwareCapacity();
            key.gpuName = gpuName;
            Hashtable gpuHeights = filter["gpuList"] as Hashtable;
            List<HardwareCapacity> capacities;

            if (gpuHeights != null) {
                capacities = _CreateHardwareCapacityByJsonHashTable(gpuHeights);

                if (capacities.Count > 0) {
                    capacities.Sort(capacityComparer);

                    // With duplicate normalized names, any one of them may be the match.
                    int res = capacities.BinarySearch(key, capacityComparer);
                    if (res >= 0) {
                        HardwareCapacity ok = capacities[res];
                        return ok.recommendRenderHeight;
                    }

                    // ~res is the index of the first entry that sorts after the key.
                    res = ~res;
                    if (res >= capacities.Count) {
                        HardwareCapacity last = capacities[capacities.Count - 1];
                        return last.recommendRenderHeight;
                    }

                    if (res == 0) {
                        var first = capacities[0];
                        return first.recommendRenderHeight;
                    }
                    var right = capacities[res];
                    var left = capacities[res - 1];
                    return (right.recommendRenderHeight + left.recommendRenderHeight) / 2;
                }
            }

            return 0;
        }

        /// <summary>
        /// Ordinal equality against the device-model entries first, then the graphics-device
        /// entries; non-string items never match. Needs a non-null _gfxSettingConfig, which holds
        /// from the constructor or _LoadSettingConfig until the end of _InitDeviceInfo.
        /// </summary>
        private bool _IsInWhitelist(string deviceName, string graphicsName) {
            ArrayList whitelist = _gfxSettingConfig["deviceWhitelist"] as ArrayList;
            if (whitelist != null) {
                for (int i = 0; i < whitelist.Count; i++) {
                    if (string.Equals(deviceName, whitelist[i] as string, StringComparison.Ordinal)) {
                        return true;
                    }
                }
            }

            whitelist = _gfxSettingConfig["graphicsWhitelist"] as ArrayList;
            if (whitelist != null) {
                for (int i = 0; i < whitelist.Count; i++) {
                    if (string.Equals(graphicsName, whitelist[i] as string, StringComparison.Ordinal)) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same matching as the whitelist, with the two blacklist keys; callers test the whitelist
        /// first.
        /// </summary>
        private bool _IsInBlacklist(string deviceName, string graphicsName) {
            ArrayList blacklist = _gfxSettingConfig["deviceBlacklist"] as ArrayList;
            if (blacklist != null) {
                for (int i = 0; i < blacklist.Count; i++) {
                    if (string.Equals(deviceName, blacklist[i] as string, StringComparison.Ordinal)) {
                        return true;
                    }
                }
            }

            blacklist = _gfxSettingConfig["graphicsBlacklist"] as ArrayList;
            if (blacklist != null) {
                for (int i = 0; i < blacklist.Count; i++) {
                    if (string.Equals(graphicsName, blacklist[i] as string, StringComparison.Ordinal)) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The file written by _SaveSettingConfig takes precedence over the bundled resource. If
        /// neither exists, or the text does not decode to a JSON object, _gfxSettingConfig keeps
        /// its previous value, which may be the constructor's empty table or null.
        /// </summary>
        private void _LoadSettingConfig() {
            string data = null;
            string configPath = Path.Combine(Application.persistentDataPath, "GfxSetting.txt");
            if (File.Exists(configPath)) {
                data = File.ReadAllText(configPath, System.Text.Encoding.UTF8);
            } else {
                TextAsset defaultConfig = Resources.Load("Configs/DefaultGfxSettingConfig") as TextAsset;
                if (defaultConfig != null) {
                    data = defaultConfig.text;
                }
            }

            if (data != null) {
                Hashtable table = MiniJSON.jsonDecode(data) as Hashtable;
                if (table != null) {
                    _gfxSettingConfig = table;
                }
            }
        }

        /// <summary>
        /// Adds or overwrites each metadata GPU height under its name as given; names are
        /// normalized only when read back.
        /// </summary>
        private void _MergeGpuList(Hashtable dst, Metadata.GfxSettingConfig.HardwareCapacity[] src) {
            if (dst == null) {
                return;
            }

            foreach (var cap in src) {
                dst[cap.gpuName] = cap.recommendRenderHeight;
            }
        }

        /// <summary>
        /// Matches each metadata filter to a stored one by pattern string. Unmatched filters are
        /// inserted at the front in metadata order (positions 0, 1, …), so they are tried before
        /// older stored filters, while matched ones keep their place. A missing or non-table
        /// gpuList is replaced with an empty table before merging.
        /// </summary>
        private void _MergeFilters(ArrayList dst, Metadata.GfxSettingConfig.HardwareFilter[] src) {
            int i = 0;
            foreach (var filter in src) {
                Hashtable found = null;
                foreach (object item in dst) {
                    Hashtable f = item as Hashtable;
                    if (f != null) {
                        if (f["pattern"] as string == ("" + filter.pattern)) {
                            found = f;
                            break;
                        }
                    }
                }
                if (found == null) {
                    found = new Hashtable();
                    found.Add("pattern", filter.pattern);
                    dst.Insert(i, found);
                    i++;
                }

                if (!found.ContainsKey("gpuList")) {
                    found.Add("gpuList", new Hashtable());
                }
                if (!(found["gpuList"] is Hashtable)) {
                    found["gpuList"] = new Hashtable();
                }

                _MergeGpuList(found["gpuList"] as Hashtable, filter.gpuList);
            }
        }

        /// <summary>
        /// Reloads the current config, then writes a new file whose four lists come wholly from
        /// metadata, while filters are the stored ones merged with the metadata filters. Nothing is
        /// written when no metadata config is available, and the table is dropped either way.
        /// </summary>
        private void _SaveSettingConfig() {
            _LoadSettingConfig();

            var cfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.GfxSettingConfig>(false);
            if (cfg != null) {
                string configPath = Path.Combine(Application.persistentDataPath, "GfxSetting.txt");
                string folder = Path.GetDirectoryName(configPath);
                // The persistent data folder is created first if it does not exist.
                if (!Directory.Exists(folder)) {
                    Directory.CreateDirectory(folder);
                }

                Hashtable table = new Hashtable();
                ArrayList deviceWhitelist = new ArrayList(16);
                ArrayList graphicsWhitelist = new ArrayList(32);
                ArrayList deviceBlacklist = new ArrayList(16);
                ArrayList graphicsBlacklist = new ArrayList(32);
                ArrayList filters = null;
                if (_gfxSettingConfig != null) {
                    filters = _gfxSettingConfig["filters"] as ArrayList;
                }
                if (filters == null) {
                    filters = new ArrayList(16);
                }

                deviceWhitelist.AddRange(cfg.deviceWhitelist);
                graphicsWhitelist.AddRange(cfg.graphicsWhitelist);
                deviceBlacklist.AddRange(cfg.deviceBlacklist);
                graphicsBlacklist.AddRange(cfg.graphicsBlacklist);
                if (cfg.hwCapacityFilters != null) {
                    _MergeFilters(filters, cfg.hwCapacityFilters);
                }

                table["deviceWhitelist"] = deviceWhitelist;
                table["graphicsWhitelist"] = graphicsWhitelist;
                table["deviceBlacklist"] = deviceBlacklist;
                table["graphicsBlacklist"] = graphicsBlacklist;
                table["filters"] = filters;

                string data = MiniJSON.jsonEncode(table);
                File.WriteAllText(configPath, data, System.Text.Encoding.UTF8);
            }

            _gfxSettingConfig = null;
        }

        #region GameMiscSetting
        public bool HideElsePlayer {
            get {
                return false;
            }
            set {
                if (HideElsePlayer != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.HideElsePlayer, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.HideElsePlayer, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        /// <summary>
        /// Each toggle reads its bit from the saved integer; the setter writes and fires
        /// GameMiscSettingChangedEvent immediately only when the value actually changes.
        /// </summary>
        public bool MuteBackgroundMusic {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.MuteBackgroundMusic);
            }
            set {
                if (MuteBackgroundMusic != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.MuteBackgroundMusic, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.MuteBackgroundMusic, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        public bool MuteSfx {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.MuteSfx);
            }
            set {
                if (MuteSfx != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.MuteSfx, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.MuteSfx, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        public bool DisableChangeEquipmentTip {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.DisableChangeEquipmentTip);
            }
            set {
                if (DisableChangeEquipmentTip != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.DisableChangeEquipmentTip, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.DisableChangeEquipmentTip, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        public bool EnableChatWorldChannelBubble {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.EnableChatWorldChannelBubble);
            }
            set {
                if (EnableChatWorldChannelBubble != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.EnableChatWorldChannelBubble, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.EnableChatWorldChannelBubble, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        public bool DisableChatGuildChannelBubble {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.DisableChatGuildChannelBubble);
            }
            set {
                if (DisableChatGuildChannelBubble != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.DisableChatGuildChannelBubble, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.DisableChatGuildChannelBubble, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        public bool AutoPlayChatSpeech {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.AutoPlayChatSpeech);
            }
            set {
                if (AutoPlayChatSpeech != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.AutoPlayChatSpeech, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.AutoPlayChatSpeech, value), GameEventManager.Usage.Immediate);
                }
            }
        }
        public bool ForceFeedback {
            get {
                return _GetGameMiscSettingFlag(GameMiscSettingsType.ForceFeedback);
            }
            set {
                if (ForceFeedback != value) {
                    _AddGameMiscSettingFlag(GameMiscSettingsType.ForceFeedback, value);
                    GameEventManager.Instance.FireEvent(new GameMiscSettingChangedEvent(GameMiscSettingsType.ForceFeedback, value), GameEventManager.Usage.Immediate);
                }
            }
        }

        /// <summary>
        /// Read-modify-write of the saved bit set: with stored 5 (binary 101) and a flag value of
        /// 2, adding gives 7 and removing gives 5. Other bits are kept.
        /// </summary>
        private void _AddGameMiscSettingFlag(GameMiscSettingsType type, bool add) {
            int setting = GameUserConfigManager.Instance.LoadValue(Client.UserConfig.UserConfigs.GameMiscSettings, 0);
            if (add) {
                setting = setting | (int)type;
            } else {
                setting = setting & ~(int)type;
            }
            GameUserConfigManager.Instance.SaveValue(Client.UserConfig.UserConfigs.GameMiscSettings, setting);
        }

        /// <summary>
        /// A flag is on when any of its bits is set in the saved integer; with nothing saved, the
        /// default 0 makes every flag off.
        /// </summary>
        private bool _GetGameMiscSettingFlag(GameMiscSettingsType type) {
            int setting = GameUserConfigManager.Instance.LoadValue(Client.UserConfig.UserConfigs.GameMiscSettings, 0);
            return 0 != (setting & (int)type);
        }
        #endregion
    }
}
