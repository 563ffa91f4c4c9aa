/*
 * Game is the client's single hub object: CreateInstance builds it once, and it owns the per-game
 * managers, the game FSM and the bridge to the Lua runtime, while Tick, LateTick and the
 * application callbacks drive its per-frame and lifecycle work. Startup runs in stages: the
 * constructor sets up Lua globals, audio, camera and the FSM; LoadMetadata, LoadLuaStreamBundle
 * and the database loaders fill in data, most of them only while the FSM is in Loading; and
 * _InitLuaJobs finally binds the Lua tick functions and sets IsInitialLuaDone. Many public methods
 * are thin entry points that turn a request into an FSM event, a Lua call or a network send. A
 * stage's life runs through InitStage, ResetBattle and FinaliseStage around the shared simulator,
 * and mementos snapshot stage state keyed by the current stage ID. The #define makes UNITY_ANDROID
 * defined in this file, so the compiler keeps the calls to the [Conditional("UNITY_ANDROID")]
 * method _Android_CheckShortKeys.
 */
#define UNITY_ANDROID

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Client.GameEvent;
using Client.GameFSM;
using Client.Network;
using LanraRel;
using Lua;
using LuaInterface;
using Metadata;
using Unique;
using UnityEngine;

using Object = UnityEngine.Object;
using Skill = Unique.Skill;
using Client.Stages;
using Unique.Stages;
using Unique.Web;
using Client.Animation;
using Unique.Audio;
using Client.Character;
using Unique.FSM;
using Client.UI;
using Client.UI.Window;
using Client.Chat;
using LanraRel.Bean;
using Client.BattleFSM;
using Client.InstanceBattleFSM;
using Client.Simulator;
using Client.UI.Controller;
using Client.UserConfig;
using Unique.IO;
using static Client.UI.Controller.LoadPurpose;
using Unique.UIEngine;
using Unique.Cameras;
using Unique.Scene;
using FSM = Client.GameFSM.FSM;
using FSMEvent = Client.GameFSM.FSMEvent;
using FSMStateType = Client.GameFSM.FSMStateType;

namespace Client
{
    public class Game
    {
        /// <summary>
        /// Main Lua module table and its cached per-frame functions, all resolved in _InitLuaJobs.
        /// They stay null until then, so _TickLua, _LateTickLua and the Lua event forwards do
        /// nothing before Lua is ready.
        /// </summary>
        LuaTable _luaClient;
        LuaFunction _luaClientTickFunction;
        LuaFunction _luaClientLateTickFunction;

        /// <summary>
        /// Process-wide switches that Lua reads through __UseSeparateLuaFiles and __SkipTutorial;
        /// the static setters UseSeparateLuaFiles and SkipTutorial change them.
        /// </summary>
        private static bool _useSeparateLuaFiles = false;
        private static bool _skipTutorial = false;

        /// <summary>
        /// Set once by CreateInstance; the Instance property returns null before that call.
        /// </summary>
        private static Game _instance = null;

        /// <summary>
        /// Skill ID lists keyed by role ID. PushMobaTestParameter overwrites an entry, and
        /// PopMobaTestParameter reads it and removes it, so each entry is consumed once.
        /// </summary>
        private readonly Dictionary<long, List<int>> _replaceSkillContainer = new Dictionary<long, List<int>>();

        private readonly GameLanraRelManager _lanrarelManager = new GameLanraRelManager();

        private readonly GameMetadataManager _metadataManager = new GameMetadataManager();

        private readonly GameSkillDataManager _skillDataManager = new GameSkillDataManager();

        private readonly GFXActionDataManager _gfxActionDataManager = GFXActionDataManager.Instance;

        private readonly UIControllerManager _uiControllerManager = GameUIControllerManager.Instance;

        private readonly SmartCamera _smartCamera = SmartCamera.Instance;

        private float _deltaTime = 0.0f;

        private FSM _FSM;

        private readonly GameSkillSubCasterManager _skillSubCasterManager = new GameSkillSubCasterManager();

        /// <summary>
        /// Number of Tick calls left before a Lua garbage collection; -1 means none is pending.
        /// CallGcDelay sets it, and _Tick counts it down.
        /// </summary>
        private int _needGcDelay = -1;

        private readonly TestinFPSCounter _testinFPSCounter = new TestinFPSCounter();

        private readonly GameStageUnitManager _stageUnitManager = new GameStageUnitManager();

        private readonly GamePlayerManager _playerManager = new GamePlayerManager();

        private readonly DemoPetManager _demoPetManager = DemoPetManager.Instance;

        private readonly DemoPlayerManager _demoPlayerManager = DemoPlayerManager.Instance;

        private readonly DemoNPCManager _demoNPCManager = DemoNPCManager.Instance;

        private readonly GamePetManager _petManager = new GamePetManager();

        private readonly GameNPCManager _npcManager = new GameNPCManager();

        private readonly GamePalletManager _palletManager = new GamePalletManager();

        private readonly GameStageManager _stageManager = new GameStageManager();

        private readonly GameSimulator _simulator = new GameSimulator();

        private readonly NetSender _netSender = new NetSender();

        private readonly GameStageAchievementManager _stageAchievementManager = new GameStageAchievementManager();

        private readonly GameLootManager _lootManager = new GameLootManager();

        private readonly GameTextBoxManager _gameTextBoxManager = new GameTextBoxManager();

        /// <summary>
        /// Set by Handle_Action8 and exposed read/write through ServerStop.
        /// </summary>
        private bool _isServerStop = false;

        /// <summary>
        /// Tells which part of the game the player is in. It gates stage and text-box ticking,
        /// screen picking, and the revive, death and re-enter battle handlers.
        /// </summary>
        private InGameSubStateType _inGameSubStateType = InGameSubStateType.NotInGame;

        /// <summary>
        /// Backing field for IsInPaying, whose setter also switches reconnection off or on.
        /// </summary>
        private bool _isInPaying = false;

        /// <summary>
        /// Path prefixes checked by IsExtractedFile, which the constructor installs as the
        /// WebManager extracted-file checker on Android. A local path that starts with any of
        /// these, compared ordinally and so case-sensitively, counts as extracted.
        /// </summary>
        private readonly string[] _unpackFileHeads = new string[]
        {
            "gui/background/",
            "gui/game_menu/",
            "level/main_city/",
            "gui/texture/personality/",
            "gui/texture/lei_ji_qian_dao/",
            "gui/voice/huodong/",
            "gui/voice/gonggao/",
            "gui/voice/liaotian/",
            "movie/"

        };

        /// <summary>
        /// Brings subsystems up in a fixed order: the Android extracted-file checker, debug, log
        /// and autotest helpers, the base data folder, Lua, audio, the joystick, the camera, the
        /// FSM, the player and pet managers, scenes, and platform services. Lua is started before
        /// audio and the FSM, so Lua globals exist before anything later can reach them.
        /// </summary>
        private Game(GameObject go)
        {
            if (os.isAndroid)
                WebManager.SetExtractedFileChecker(IsExtractedFile);

            MBDebugConsole.Instance.Init();

            LogUploader.Instance.Init();

            AutoTest.Instance.Init();

            // Keeps the game loop running while the app is not focused.
            Application.runInBackground = true;
            os.mkdir(PathTools.DefaultBasePath);

            _InitLua();

            AudioEngine.Init();

            VirtualJoystick.Reset();

            // Sets one bit for each layer from 20 to 24, which gives 0x01F00000; inverting it
            // makes the main camera render every layer except those five. The mask with 0x1F keeps
            // each shift within 0 to 31, which changes nothing for these values.
            int cullingMask = 0x00;
            for (int i = 20; i < 25; ++i)
                cullingMask |= 1 << (i & 0x1F);
            Camera.main.cullingMask = ~cullingMask;
            _smartCamera.SetCamera(Camera.main);
            _smartCamera.Visible = true;

            UICameraManager.Instance.Init();
            _deltaTime = 0.0f;

            // The FSM is built around this Game and reset to its start state before the player and
            // pet managers are initialised.
            _FSM = new FSM(this);
            _FSM.Reset();

            _playerManager.Init();
            _petManager.Init();

            SceneManager.Instance.Init();

            VoiceMessage.Instance.Init();
            ScreenRecorder.Instance.Init();
            UMengMessage.CreatPushAgent();
            BuglySdk.InitBuglySDK();

            _testinFPSCounter.Init();
        }

        /// <summary>
        /// Looks up Game_EnterState on the Lua main module at every call, without caching it, and
        /// passes it the state name. If the module or the function is missing, the call does
        /// nothing.
        /// </summary>
        public void InputLuaEnterStateEvent(string stateInLua)
        {
            if (_luaClient != null)
            {
                LuaFunction func = _luaClient["Game_EnterState"] as LuaFunction;
                if (func != null)
                {
                    func.CallAction(stateInLua);
                }
            }
        }

        /// <summary>
        /// Same lookup pattern as InputLuaEnterStateEvent, but it hands the FSM event object to
        /// Game_HandleEvent.
        /// </summary>
        public void InputLuaEvent(FSMEvent fsmEvent)
        {
            if (_luaClient != null)
            {
                LuaFunction func = _luaClient["Game_HandleEvent"] as LuaFunction;
                if (func != null)
                {
                    func.CallAction(fsmEvent);
                }
            }
        }

        /// <summary>
        /// Creates the Lua state and exposes C# to it. Two C functions become the globals Require
        /// and IsEditor, and then each wrap class registers its bindings. This must run before any
        /// Lua script calls those names.
        /// </summary>
        public static void _InitLua()
        {
            LuaManager.Instance.Init();

            LuaState L = LuaManager.Instance.GetLuaState();
            // Pushes the C function with zero upvalues; lua_setfield then pops it and stores it in
            // the globals table under the given name.
            LuaDLL.lua_pushstdcallcfunction(L.L, new LuaCSFunction(__RequireLoader), 0);
            LuaDLL.lua_setfield(L.L, LuaIndexes.LUA_GLOBALSINDEX, "Require");
            LuaDLL.lua_pushstdcallcfunction(L.L, new LuaCSFunction(__IsEditor), 0);
            LuaDLL.lua_setfield(L.L, LuaIndexes.LUA_GLOBALSINDEX, "IsEditor");

            AudioEngineWrap.Register(L.L);
            Skill.SkillDataManagerWrap.Register(L.L);
            GameSyncTimeManagerWrap.Register(L.L);
            ExtendedStockItemWrap.Register(L.L);
            ExtendedItemBaseTemplateWrap.Register(L.L);
            ParticleSystemToolsWrap.Register(L.L);
            MeshRendererToolsWrap.Register(L.L);
            InputToolsWrap.Register(L.L);
            ClientToolsWrap.Register(L.L);
            UIMainCityToolsWrap.Register(L.L);
            GameAchievementManagerWrap.Register(L.L);
            SystemAttentionSkillWrap.Register(L.L);
            AccountManagerWrap.Register(L.L);
            UIGetPetToolsWrap.Register(L.L);
            UIGuideCSHelper.Register(L.L);
        }

        public static void _DisposeLua()
        {
            LuaManager.Instance.Dispose();
        }

        /// <summary>
        /// Passes the frame time to Lua's Game_Tick as a double, the type Lua numbers use. Before
        /// _InitLuaJobs has run, the cached function is null and nothing happens.
        /// </summary>
        void _TickLua(float deltaTime)
        {
            if (_luaClientTickFunction != null)
            {
                _luaClientTickFunction.CallAction((double)deltaTime);
            }
        }

        public void _LateTickLua(float deltaTime)
        {
            if (_luaClientLateTickFunction != null)
            {
                _luaClientLateTickFunction.CallAction((double)deltaTime);
            }
        }

        /// <summary>
        /// Loads a complete Lua bundle with LoadFromBinary, then follows the same diff rule as
        /// _CoLoadLuaStreamBundle. Either way it ends in _InitLuaJobs, directly or through the
        /// download callback.
        /// </summary>
        void _OnLoadLuaBundle(Stream stream)
        {
            using (OctetsReader oct = new OctetsReader(stream, OctetsMode.SpeedMode))
            {
                LuaManager manager = LuaManager.Instance;
                manager.LoadFromBinary(oct);
            }

            // The diff bundle is used only if its local file exists and its mapping reports a
            // total size above zero. Otherwise Lua starts from the base bundle alone.
            MappingInfo mappingInfo = WebManager.GetMappingInfo("lua_diff_bundle_cs");
            if (WebManager.IsLocalPathExists("lua_diff_bundle_cs") && mappingInfo != null && mappingInfo.totalSize > 0)
            {
                Console.WriteLine("Lua diff bundle size: " + mappingInfo.totalSize);
                WebManager.LoadWebItem("lua_diff_bundle_cs", LoadLuaDiffBundle);
            }
            else
            {
                _InitLuaJobs();
            }
        }

        /// <summary>
        /// Download callback for the diff bundle. It decrypts the bytes in place and passes them,
        /// wrapped in a stream, to _OnLoadDiffLuaBundle.
        /// </summary>
        public void LoadLuaDiffBundle(WebItem web)
        {
            byte[] buffer = web.bytes;
            // An empty download skips the diff and goes straight to initialising the Lua jobs.
            if (buffer.Length == 0)
            {
                _InitLuaJobs();
                return;
            }

            // The return value of Decrypt is not used, so the call works on buffer itself before
            // the stream wraps it.
            BELTELIXCrypto.Decrypt(buffer);
            // The stream is disposed as soon as _LoadStream returns. This works only because
            // _LoadStream calls its handler directly, so all reading finishes first.
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                _LoadStream(_OnLoadDiffLuaBundle, stream, "lua_diff_bundle_cs");
            }
        }

        /// <summary>
        /// Applies the diff on top of what is already loaded, using LoadAddBinary rather than
        /// LoadFromBinary, and then finishes Lua startup.
        /// </summary>
        void _OnLoadDiffLuaBundle(Stream stream)
        {
            using (OctetsReader oct = new OctetsReader(stream, OctetsMode.SpeedMode))
            {
                LuaManager manager = LuaManager.Instance;
                manager.LoadAddBinary(oct);
            }

            _InitLuaJobs();
        }

        /// <summary>
        /// The last step of Lua startup, reached from every bundle path: with or without a diff,
        /// streamed or fully loaded. It binds the main module's tick functions, logs any that are
        /// missing, and then starts the Lua-side systems.
        /// </summary>
        void _InitLuaJobs()
        {
            // OnBundleLoaded runs before the module lookup, so the table and function lookups
            // below see the loaded scripts.
            LuaManager.Instance.OnBundleLoaded("luaResult");
            _luaClient = LuaManager.Instance.GetLuaTable("Client.MainCoroutine");
            if (_luaClient != null)
            {
                _luaClientTickFunction = _luaClient["Game_Tick"] as LuaFunction;

                if (_luaClientTickFunction == null)
                {
                    Console.Error.WriteLine("Get :Game_Tick function from Lua failed.");
                }

                _luaClientLateTickFunction = _luaClient["Game_LateTick"] as LuaFunction;

                if (_luaClientLateTickFunction == null)
                {
                    Console.Error.WriteLine("Get :Game_LateTick function from Lua failed.");
                }
            }
            else
            {
                Console.Error.WriteLine("Get .Client.MainCoroutine module from Lua failed.");
            }

            // Lua receives the ReadAllFile state only after the tick functions are bound, and
            // before the audio, net and UI Lua hooks are initialised.
            InputLuaEnterStateEvent("ReadAllFile");

            AudioEventConfig.Init();
            LanraRel.NetLuaInterface.Init();
            UIControllerManager.Instance.InitLuaFunction();

            // Set last, so GetLuaI18NString keeps returning empty strings until every step above
            // has run.
            IsInitialLuaDone = true;

            Console.WriteLine("InitLua done!");
        }

        /// <summary>
        /// Lua C function: the value returned to Lua is the number of results it leaves on the
        /// stack, one here. The first stack argument is read as the module name and passed to
        /// PackageRequire.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __RequireLoader(IntPtr L)
        {
            String fileName = String.Empty;

            fileName = LuaDLL.lua_tostring(L, 1);
            LuaManager.Instance.PackageRequire(fileName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __IsEditor(IntPtr L)
        {
            // Pushes a boolean and reports one result, so Lua's IsEditor() returns true only
            // inside the Unity editor.
            LuaManager.Push(L, Application.isEditor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __UseSeparateLuaFiles(IntPtr L)
        {
            LuaManager.Push(L, _useSeparateLuaFiles);
            return 1;
        }

        public static void UseSeparateLuaFiles(bool useOrNot)
        {
            _useSeparateLuaFiles = useOrNot;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __SkipTutorial(IntPtr L)
        {
            LuaManager.Push(L, _skipTutorial);
            return 1;
        }

        public static void SkipTutorial(bool skip)
        {
            _skipTutorial = skip;
        }

        /// <summary>
        /// Returns an empty string while Lua is not ready or when the key is absent from the Lua
        /// I18NManager table, which is fetched through LuaSafeGet. A present value that is not a
        /// string comes back as null from the as-cast.
        /// </summary>
        public string GetLuaI18NString(string key)
        {
            if (!IsInitialLuaDone)
                return string.Empty;

            LuaFunction func = LuaManager.Instance.GetLuaFunction("LuaSafeGet");
            LuaTable luaI18NManager = func.CallFunc("I18NManager").GetObject() as LuaTable;
            object value = luaI18NManager[key];
            if (value == null)
                return string.Empty;

            return value as string;
        }

        public bool IsInitialLuaDone { get; private set; }
        /// <summary>
        /// Stage ID 0 is ignored. Any other stage goes to the Lua
        /// BattleLogicManager.RequestEnterBattle with the difficulty converted to int;
        /// DoEnterBattle is the step that actually enters.
        /// </summary>
        public void RequestEnterBattle(int stageID, LevelDifficulty difficulty)
        {
            if (stageID == 0)
                return;

            LuaFunction safeGetScriptFunc = LuaManager.Instance.GetLuaFunction("LuaSafeGet");

            LuaTable battleLogicMgr = safeGetScriptFunc.CallFunc("BattleLogicManager").GetObject() as LuaTable;
            LuaFunction enterFunction = battleLogicMgr.GetFunction("RequestEnterBattle");
            if (enterFunction != null)
            {
                enterFunction.CallAction(stageID, (int)difficulty);
            }
        }

        /// <summary>
        /// Prepares the simulator and then feeds EnterBattleEvent to the FSM. The removed and
        /// spawned lists are cleared first so that nothing carries over from a previous stage, and
        /// then the groups the loot manager lists as removed for this stage are added back.
        /// </summary>
        public void DoEnterBattle(int stageID, int difficulty, int battleLevel, List<int> affix)
        {
            SimulatorImpl.ClearRemovedGroups();
            SimulatorImpl.ClearSpawnedUnits();
            List<int>.Enumerator enumerator = GameLootManager.Instance.GetRemovedGroups(stageID);
            while (enumerator.MoveNext())
            {
                SimulatorImpl.AddRemovedGroup(enumerator.Current);
            }
            EnterBattleEvent enterBattleEvent = new EnterBattleEvent(stageID, difficulty, battleLevel, affix);
            _FSM.Input(enterBattleEvent);
        }

        public void EnterBattleFailed()
        {
            _FSM.Input(new EnterBattleFailedEvent());
        }

        /// <summary>
        /// Expedition, world boss and guild tower entries skip the Lua request and go straight to
        /// the FSM with difficulty 1, battle level 0 and no affixes.
        /// </summary>
        public void RequestEnterExpedition(int stageID_)
        {

            EnterBattleEvent enterBattleEvent = new EnterBattleEvent(stageID_, 1, 0, null);
            _FSM.Input(enterBattleEvent);
        }

        public void RequestEnterWorldBoss(int stageID)
        {
            EnterBattleEvent enterBattleEvent = new EnterBattleEvent(stageID, 1, 0, null);
            _FSM.Input(enterBattleEvent);
        }

        public void RequestEnterGuildTower(int stageID)
        {
            EnterBattleEvent enterBattleEvent = new EnterBattleEvent(stageID, 1, 0, null);
            _FSM.Input(enterBattleEvent);
        }

        /// <summary>
        /// Only sends the relive request to the server. The revive itself happens later, when
        /// DoBattleRevive is called.
        /// </summary>
        public void RequestBattleRevive()
        {
            _netSender.Send_ReliveInStage();
        }

        /// <summary>
        /// Fires the host-player shock event at once and then revives. The teammate path,
        /// DoBattleTeammateRevive, revives without the shock.
        /// </summary>
        public void DoBattleRevive()
        {
            GameEventManager.Instance.FireEvent(GameEvents.HostPlayerShock, GameEventManager.Usage.Immediate);
            _DoRevive();
        }

        /// <summary>
        /// Acts only outside the main city, where the failure event is wrapped in
        /// BattleEventToChildEvent before it reaches the FSM.
        /// </summary>
        public void DoBattleReviveFaild()
        {
            if (InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                InstanceBattleReviveFaildEvent reviveEvent = new InstanceBattleReviveFaildEvent();
                _FSM.Input(new BattleEventToChildEvent(reviveEvent));
            }
        }

        public void DoBattleTeammateRevive()
        {
            _DoRevive();
        }

        /// <summary>
        /// Does nothing unless the player is outside the main city. For battle type 6 it first
        /// fires the Lua event GameEventSwitch.LuaEventArenaCountDownHideShow, if the fire function
        /// exists. It then always feeds the wrapped revive event to the FSM.
        /// </summary>
        void _DoRevive()
        {
            if (InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                int CurrentType = Instance.CurrentBattleType;
                switch (CurrentType)
                {
                    case 6:
                        {
                            LuaFunction fireEventFunc = GameEventSwitch.Instance.GetLuaFireEvent();
                            if (null != fireEventFunc)
                                fireEventFunc.CallAction(GameEventSwitch.LuaEventArenaCountDownHideShow);
                            break;
                        }
                    default:
                        break;
                }
                InstanceBattleReviveEvent reviveEvent = new InstanceBattleReviveEvent();
                _FSM.Input(new BattleEventToChildEvent(reviveEvent));
            }
        }

        /// <summary>
        /// Unlike revive, death has no server round trip: the request goes straight to
        /// DoBattleDead.
        /// </summary>
        public void RequestBattleDead()
        {
            DoBattleDead();
        }

        public void DoBattleDead()
        {
            if (InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                InstanceBattleDeadEvent deadEvent = new InstanceBattleDeadEvent();
                _FSM.Input(new BattleEventToChildEvent(deadEvent));
            }
        }

        public void RequestEnterContinuesBattle(int battleID, LevelDifficulty difficulty, int iBattleLevel)
        {
            // Wraps battle ID, difficulty as int and battle level into EnterBattlePhaseEvent for
            // the FSM.
            EnterBattlePhaseEvent enterBattlePhaseFailedEvent = new EnterBattlePhaseEvent(battleID, (int)difficulty, iBattleLevel);
            _FSM.Input(enterBattlePhaseFailedEvent);
        }

        /// <summary>
        /// Snapshots the current stage under its stage ID. It caches loots, drops any set already
        /// stored for that ID, and then adds loot, stage-unit and battle mementos in that order, so
        /// at most one set from this method exists per stage.
        /// </summary>
        public void CreateMementos()
        {
            int stageID = GameStageManager.Instance.CurrentStageID;

            GameLootManager.Instance.CacheLoots(stageID);

            MementoManager.Instance.RemoveMemento(stageID);
            Memento memento = null;

            memento = GameLootManager.Instance.CreateMemento();
            MementoManager.Instance.AddMemento(stageID, memento);

            memento = GameStageUnitManager.Instance.CreateMemento();
            MementoManager.Instance.AddMemento(stageID, memento);

            memento = BattleMementoManager.Instance.CreateMemento();
            MementoManager.Instance.AddMemento(stageID, memento);
        }

        /// <summary>
        /// Restores the current stage's mementos by their runtime type; potion mementos are handled
        /// too, and any other type is skipped. The set is removed afterwards, so a snapshot is
        /// applied at most once.
        /// </summary>
        public void ApplyMementos()
        {
            int stageID = GameStageManager.Instance.CurrentStageID;

            List<Memento>.Enumerator enumerator = MementoManager.Instance.GetMementos(stageID);
            while (enumerator.MoveNext())
            {
                Memento memento = enumerator.Current;
                if (memento is LootMemento)
                    GameLootManager.Instance.ApplyMemento(memento);
                else if (memento is StageUnitMemento)
                    GameStageUnitManager.Instance.ApplyMemento(memento);
                else if (memento is BattleMemento)
                    BattleMementoManager.Instance.ApplyMemento(memento);
                else if (memento is PotionMemento)
                    PotionManager.Instance.ApplyMemento(memento);
            }
            MementoManager.Instance.RemoveMemento(stageID);
        }

        public void ClearMementos()
        {
            MementoManager.Instance.Clear();
        }

        //PVPArena
        public void DoEnterArena(bool succeed)
        {
            // Only a successful result continues. The loading screen opens asynchronously, and its
            // callback feeds EnterBattleEvent for stage 910 with difficulty 0, while the load
            // purpose carries stage 910 and difficulty 1. Without a loading controller, nothing
            // happens.
            if (succeed)
            {
                UILoadingControllerEx loadingController = UIControllerManager.Instance.GetController<UILoadingControllerEx>();
                if (loadingController != null)
                {
                    loadingController.OpenLoadAsync(() =>
                    {
                        EnterBattleEvent enterBattleEvent = new EnterBattleEvent(910, 0, 0, null);
                        _FSM.Input(enterBattleEvent);
                    }, new ToPVPArena() { StageID = 910, StageDifficulty = 1 });
                }
            }
        }

        //PVP天梯
        public void DoEnterLadder()
        {
            // Same flow as DoEnterArena, with no success check, for stage 920 through a
            // ToLadderArena load purpose.
            UILoadingControllerEx loadingController = UIControllerManager.Instance.GetController<UILoadingControllerEx>();
            if (loadingController != null)
            {
                loadingController.OpenLoadAsync(() =>
                {
                    EnterBattleEvent enterBattleEvent = new EnterBattleEvent(920, 0, 0, null);
                    _FSM.Input(enterBattleEvent);
                }, new ToLadderArena() { StageID = 920, StageDifficulty = 1 });
            }
        }

        //工会夺宝
        public void DoEnterGuildRob()
        {

            // Same loading-screen flow for stage 1001, with a ToGuildRob load purpose.
            UILoadingControllerEx loadingController = UIControllerManager.Instance.GetController<UILoadingControllerEx>();
            if (loadingController != null)
            {
                loadingController.OpenLoadAsync(() =>
                {
                    EnterBattleEvent enterGuildRobEvent = new EnterBattleEvent(1001, 0, 0, null);
                    _FSM.Input(enterGuildRobEvent);
                }, new ToGuildRob() { StageID = 1001, StageDifficulty = 1 });
            }
        }

        //工会战
        public void DoEnterGuildWarBattle()
        {
            // Same loading-screen flow for stage 1005, with a ToGuildWar load purpose.
            UILoadingControllerEx loadingController = UIControllerManager.Instance.GetController<UILoadingControllerEx>();
            if (loadingController != null)
            {
                loadingController.OpenLoadAsync(() =>
                {
                    EnterBattleEvent enterGuildRobEvent = new EnterBattleEvent(1005, 0, 0, null);
                    _FSM.Input(enterGuildRobEvent);
                }, new ToGuildWar() { StageID = 1005, StageDifficulty = 1 });
            }
        }

        /// <summary>
        /// Succeeds only when the path has a mapping entry, the mapping gives a non-null full path,
        /// and that file exists on disk. In every other case it returns false with fullpath set to
        /// null.
        /// </summary>
        bool _TryGetFullPath(string localPath, out string fullpath)
        {

            MappingInfo mappingInfo = WebManager.GetMappingInfo(localPath);
            if (mappingInfo != null)
            {
                fullpath = mappingInfo.GetFullPath();
                if (fullpath != null && File.Exists(fullpath))
                    return true;
            }

            fullpath = null;
            return false;
        }

        public void LoadMetadata()
        {
            CoroutineManager.StartCoroutine(_CoLoadMetadata());
        }

        /// <summary>
        /// There is no yield before the end, so the body runs in a single step. It loads the base
        /// metadata, then the incremental "Metadata_1" file on top of it, and then runs post-load
        /// setup.
        /// </summary>
        IEnumerator _CoLoadMetadata()
        {
            {
                // A load failure is logged and loading moves on. A missing file is simply skipped.
                if (_TryGetFullPath("Metadata", out string fullpath))
                {
                    try
                    {
                        Stream stream = ClientFileTools.OpenFileByStream(fullpath);
                        _metadataManager.LoadRawStream(stream, false);
                    }
                    catch (System.Exception exception)
                    {
                        Console.Error.WriteLine("Load metadata failed: \n{0}", exception.ToStringEx());
                    }
                }

                // The increment is read fully into memory and applied after the base, so its data
                // is layered over the base set.
                if (_TryGetFullPath("Metadata_1", out string incfullpath))
                {
                    try
                    {
                        byte[] buffer = File.ReadAllBytes(incfullpath);
                        MemoryStream stream = new MemoryStream(buffer);
                        _metadataManager.LoadIncreamentStream(stream);
                    }
                    catch (System.Exception exception)
                    {
                        Console.Error.WriteLine("Load metadata Increase failed: \n{0}", exception.ToStringEx());
                    }
                }

                // These steps run even if both loads failed or were skipped. Items are initialised
                // before OnMetadataLoad, the stage manager comes next, and the Lua UI openers come
                // last.
                ItemBaseTemplate.Init();
                _metadataManager.OnMetadataLoad();
                _stageManager.Init();

                // 注入UI
                _uiControllerManager.AddLuaUIOpeners();
                int currentMetadataVersion = _metadataManager.GetMetadataVersion();
                Console.WriteLine("MetadataManager Current Version: {0}", currentMetadataVersion.ToString());
            }
            yield break;
        }

        public void LoadLuaStreamBundle()
        {
            CoroutineManager.StartCoroutine(_CoLoadLuaStreamBundle());
        }

        /// <summary>
        /// Waits until the FSM reaches Loading, then reads only the bundle header from the streamed
        /// file. After that it follows the same diff-or-init rule as _OnLoadLuaBundle.
        /// </summary>
        IEnumerator _CoLoadLuaStreamBundle()
        {
            // Polls once per coroutine step, so this coroutine can be started before the Loading
            // state begins.
            while (_FSM.CurrentStateType != FSMStateType.Loading)
            {
                yield return null;
            }

            if (_TryGetFullPath("lua_stream_bundle_cs", out string fullpath))
            {
                try
                {
                    // Times the file open: for example, bt = 1.200 s and et = 1.235 s log 35 ms.
                    float bt = UnityEngine.Time.realtimeSinceStartup;
                    Stream stream = ClientFileTools.OpenFileByStream(fullpath);
                    float et = UnityEngine.Time.realtimeSinceStartup;
                    float ms = 1000.0f * (et - bt);
                    Console.WriteLine("Open StreamingAssets time: {0}, size: {1}.", ms, stream.Length);
                    LuaManager.Instance.LoadRawHeader(stream);

                    MappingInfo mappingInfo = WebManager.GetMappingInfo("lua_diff_bundle_cs");
                    if (WebManager.IsLocalPathExists("lua_diff_bundle_cs") && mappingInfo != null && mappingInfo.totalSize > 0)
                    {
                        Console.WriteLine("Lua diff bundle size: " + mappingInfo.totalSize);
                        WebManager.LoadWebItem("lua_diff_bundle_cs", LoadLuaDiffBundle);
                    }
                    else
                    {
                        _InitLuaJobs();
                    }
                }
                catch (System.Exception exception)
                {
                    Console.Error.WriteLine("Load lua stream bundle failed: \n{0}", exception.ToStringEx());
                }
            }
        }

        /// <summary>
        /// The data is loaded only while the FSM is in Loading; in any other state the downloaded
        /// bytes are ignored.
        /// </summary>
        public void LoadSFXSceneDatabase(WebItem web)
        {
            if (_FSM.CurrentStateType == FSMStateType.Loading)
            {
                using (MemoryStream stream = new MemoryStream(web.bytes))
                {
                    SceneSFXManager.Instance.LoadBinary(stream);
                }
            }
        }

        public void LoadGFXActionDatabase(WebGroup web)
        {
            if (_FSM.CurrentStateType == FSMStateType.Loading)
            {
                CoroutineManager.StartCoroutine(_CoLoadGFXActionDatabase(web));
            }
        }

        /// <summary>
        /// Runs the heavy load on a worker thread through Loom.RunAsync and polls a captured flag
        /// once per coroutine step. OnLoaded runs only after the worker sets that flag.
        /// </summary>
        IEnumerator _CoLoadGFXActionDatabase(WebGroup web)
        {
            {
                bool loaded = false;

                // The loader is created without byte arrays, unlike the skill loader.
                GFXActionDataManager.ThreadObject manager = _gfxActionDataManager.CreatAsyncLoader(null, null);

                Loom.RunAsync(() =>
                        {
                            manager.AsyncLoad();
                            loaded = true;
                        }
                );

                while (!loaded)
                {
                    yield return null;
                }

                _gfxActionDataManager.OnLoaded();

                Console.WriteLine("Database loaded CorePrefab");
            }
        }

        /// <summary>
        /// Starts the skill load only while the FSM is in Loading, just like the GFX action
        /// database.
        /// </summary>
        public void LoadSkillDatabase(WebGroup web)
        {
            if (_FSM.CurrentStateType == FSMStateType.Loading)
            {
                CoroutineManager.StartCoroutine(_CoLoadSkillDatabase(web));
            }
        }

        IEnumerator _CoLoadSkillDatabase(WebGroup web)
        {
            {
                bool loaded = false;

                // The group must hold at least two nodes, both WebItem; their bytes are the
                // loader's two inputs.
                Skill.SkillDataManager.ThreadObject manager = _skillDataManager.CreatAsyncLoader(((WebItem)web.nodes[0]).bytes, ((WebItem)web.nodes[1]).bytes);

                Loom.RunAsync(() =>
                        {
                            manager.AsyncLoad();
                            loaded = true;
                        }
                );

                // Waits frame by frame for the worker thread before finishing on the coroutine
                // side with OnLoaded.
                while (!loaded)
                {
                    yield return null;
                }

                _skillDataManager.OnLoaded();

                Console.WriteLine("Database loaded Skill");
            }
        }

        /// <summary>
        /// Calls the handler synchronously with the stream. Callers rely on this and dispose the
        /// stream right after it returns.
        /// </summary>
        void _LoadStream(Action<Stream> handler, Stream stream, string title)
        {
            handler(stream);
        }

        public void SwitchToRoleSelect()
        {
            _FSM.Input(new SwitchToPickSelectEvent());
        }

        public void SwitchToRoleCreate()
        {
            _FSM.Input(new SwitchToPickCreateEvent());
        }

        /// <summary>
        /// Asks the platform to switch servers before the FSM moves to account login.
        /// </summary>
        public void SwitchToAccountLogin()
        {
            SystemApi osApi = new SystemApi();
            osApi.SwitchServer();
            _FSM.Input(new SwitchToAccountLoginEvent());
        }

        public void SwitchToPrologueBattle()
        {
            _FSM.Input(new SwitchToPrologueEvent());
        }

        public void SwitchToMainCity()
        {
            _FSM.Input(new SwitchToMainCityEvent());
        }

        public void SwitchToDownLoad()
        {
            _FSM.Input(new SwitchToDownLoadEvent());
        }

        //"Finished to MainCity"
        public void FinishedOutsideMainCity()
        {
            _FSM.Input(new FinishedOutsideMainCityEvent());
        }

        public void SwitchToTitleMovieLoading()
        {
            _FSM.Input(new SwitchToTitleMovieLoadingEvent());
        }

        /// <summary>
        /// Marks the server as stopped and sends the player back to account login. If the FSM is
        /// already there, only the flag changes.
        /// </summary>
        public void Handle_Action8()
        {
            _isServerStop = true;
            if (_FSM.CurrentStateType != FSMStateType.AccountLogin)
            {
                SwitchToAccountLogin();
            }
        }

        /// <summary>
        /// Sets up the current stage and then clears the loot data kept across multiple stages.
        /// </summary>
        public void InitStage(bool isRoleSelection = false)
        {
            _InitStage(isRoleSelection);

            GameLootManager.Instance.ClearMultiStageLootDatas();
        }

        public void FinaliseStage()
        {
            _FinaliseStage();
        }

        /// <summary>
        /// Resets the battle inside the same stage. Casters and stage units are destroyed and the
        /// stage is reset as a non-role-selection stage. Unlike InitStage, it does not touch
        /// achievements, the fish pond, the host player binding or multi-stage loot.
        /// </summary>
        public void ResetBattle()
        {
            _skillSubCasterManager.DestroyAllCaster();
            _simulator.DestroyAllStageUnit();
            ClientStage stage = (ClientStage)_stageManager.CurrentStage;
            stage.Reset(_simulator, false);
        }

        /// <summary>
        /// Outside the main city only, feeds a generic event with ID 6 to the FSM through
        /// BattleEventToChildEvent.
        /// </summary>
        public void ReEnterStage()
        {
            if (InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                _FSM.Input(new BattleEventToChildEvent(new Unique.FSM.Event(6)));
            }
        }

        /// <summary>
        /// Chooses between the completion-animation event and the plain state-changed event for the
        /// FSM. Either way, GameStageStateChangedEvent is then fired immediately with the completed
        /// flag.
        /// </summary>
        public void CompleteBattle(bool completed, bool playCompletAnim)
        {
            if (playCompletAnim)
            {
                _FSM.Input(new BattleEventToChildEvent(new LuaStagePlayCompleteAnimEvent()));
            }
            else
            {
                _FSM.Input(new BattleEventToChildEvent(new LuaStageStateChangedEvent(completed)));
            }
            GameEventArgs gameEvent = new GameStageStateChangedEvent(completed);
            GameEventManager.Instance.FireEvent(gameEvent, GameEventManager.Usage.Immediate);
        }

        public void CompleteStageEndEffect()
        {
            _FSM.Input(new CompleteStageEndEffectEvent());
        }

        /// <summary>
        /// Order: the stage manager records completion, the balance request event fires, and then
        /// the Lua exit event carries the serverError flag to the FSM.
        /// </summary>
        public void CompleteStage(bool serverError)
        {
            GameStageManager.Instance.DoCompleteStage(serverError);
            GameEventManager.Instance.FireEvent(GameEvents.OnRequestBalance, GameEventManager.Usage.Immediate);
            _FSM.Input(new BattleEventToChildEvent(new LuaExitStageServerReEvent(serverError)));
        }



        public void ArenaReturnMainCity()
        {
            _FSM.Input(new SwitchToMainCityEvent());
        }

        public void Tick(float deltaTime)
        {
            _Tick(deltaTime);
        }

        /// <summary>
        /// Per-frame order: Lua first, then networking, the joystick, the FSM, the host controller,
        /// the unit managers, the visual and scene systems, and then config, effects and autotest.
        /// Input picking, FPS, voice, recording, time and the delayed Lua collection come last.
        /// </summary>
        void _Tick(float deltaTime)
        {
            _TickLua(deltaTime);

            _lanrarelManager.Tick(deltaTime);
            NetTransationMask.Tick(deltaTime);

            {
                float dt = deltaTime;

                VirtualJoystick.Tick(dt);
                _FSM.Tick(dt);

                HostPlayerController.Tick(dt);

                _stageUnitManager.Tick(dt);
                _playerManager.Tick(dt);
                _petManager.Tick(dt);
                _npcManager.Tick(dt);
                _palletManager.Tick(dt);

                _skillSubCasterManager.Tick(dt);
                _demoPetManager.Tick(dt);
                _demoPlayerManager.Tick(dt);
                _demoNPCManager.Tick(dt);

                ChatManager.Instance.Tick(dt);

                ModelManager.Instance.Tick(dt);
                GFXManager.Instance.Tick(dt);
                SceneSFXManager.Instance.Tick(dt);

                SceneManager.Instance.Tick(dt);
                SignGestureManager.Instance.Tick();

                GameUserConfigManager.Instance.Tick(deltaTime);

                GameScreenEffectManager.Instance.Update(deltaTime);

                AutoTest.Instance.Tick(deltaTime);

                // The stage manager, stage achievements and text boxes are ticked only in the main
                // city or outside it, not in other sub-states.
                if (InGameSubStateType == InGameSubStateType.MainCity ||
                   InGameSubStateType == InGameSubStateType.OutsideMainCity)
                {
                    _stageManager.Tick(dt);
                    _stageAchievementManager.Tick(dt);
                }

                if (InGameSubStateType == InGameSubStateType.MainCity ||
                    InGameSubStateType == InGameSubStateType.OutsideMainCity)
                {
                    _gameTextBoxManager.Tick(dt);
                }

                GameBattleStatistics.Tick(dt);
            }

            // Keyboard shortcuts are skipped while a UI input has the selection, so typing does
            // not trigger them.
            if (UIInput.selection == null)
                _CheckShortKeys();

            _UpdatePickObject();
            _UpdateFps();

            VoiceMessage.Instance.Update();
            ScreenRecorder.Instance.Update();

            GameTimeManager.Instance.Tick(deltaTime);

            // Countdown for CallGcDelay: with 3, the counter goes 3→2→1→0 over three Ticks, the
            // third collects Lua garbage and sets the counter back to -1. A value of 0 or below
            // never triggers a collection.
            if (_needGcDelay > 0)
            {
                _needGcDelay--;
                if (_needGcDelay == 0)
                {
                    _needGcDelay = -1;
                    LuaManager.Instance.CollectGarbage();
                }
            }
        }

        /// <summary>
        /// Late-frame work runs in this order: Lua LateTick, camera, UI controllers, the manual
        /// panel late update, game audio, and finally the audio engine.
        /// </summary>
        public void LateTick(float deltaTime)
        {
            _LateTickLua(deltaTime);
            _smartCamera.Tick(deltaTime);
            _uiControllerManager.Tick(deltaTime);
            UIPanel.LateUpdateManual();
            GameAudioController.Instance.Tick(deltaTime);
            AudioEngine.LateUpdate();
        }

        public void OnDrawGizmos()
        {
            _skillSubCasterManager.OnDrawGizmos();
            SceneSFXManager.Instance.OnDrawGizmos();
        }

        /// <summary>
        /// The normal-exit flag is true while the app is unfocused and false while it is focused.
        /// </summary>
        public void OnApplicationFocus(bool focus)
        {
            AudioEngine.OnApplicationFocus(focus);
            LogUploader.Instance.LastNormalExitFlag = !focus;
        }

        /// <summary>
        /// Pausing sets the normal-exit flag, saves changed user config and refreshes
        /// notifications. Resuming clears the flag and runs the cheat-tool check.
        /// </summary>
        public void OnApplicationPause(bool pause)
        {
            AudioEngine.OnApplicationPause(pause);
            LogUploader.Instance.LastNormalExitFlag = pause;

            if (pause)
            {
                GameUserConfigManager.Instance.SaveIfChanged();
                UMengMessage.RefreshNotifications();
            }
            else
            {
                CheckCheatTool();
            }
        }

        /// <summary>
        /// Shuts down managers, data, and pooled visuals, with the LanraRel network and metadata
        /// managers near the end. The normal-exit flag is set to true before the game audio
        /// controller is destroyed.
        /// </summary>
        public void Dispose()
        {
            UMengMessage.RefreshNotifications();
            TLAnimRuntimeManager.Dispose();
            _skillSubCasterManager.Dispose();
            _playerManager.Dispose();
            _petManager.Dispose();
            _npcManager.Dispose();
            _palletManager.Dispose();
            _demoPetManager.Dispose();
            _demoPlayerManager.Dispose();
            _demoNPCManager.Dispose();
            DemoRoomUtilityBase.Dispose();
            _skillDataManager.Dispose();
            _gfxActionDataManager.Dispose();
            GFXManager.Instance.DestroyAllGFX();
            ModelManager.Instance.DestroyAllModel();
            SceneSFXManager.Instance.DestroyAllSFX();
            _lanrarelManager.Dispose();
            _metadataManager.Dispose();
            AudioEngine.OnApplicationQuit();
            LogUploader.Instance.LastNormalExitFlag = true;
            GameAudioController.Instance.Destroy();
        }

        /// <summary>
        /// Returns false when the blacklist config is missing or when nothing matches. The process
        /// blacklist is checked first and the package blacklist only if no process matched. A match
        /// shows a message box whose button quits the application, and the method returns true.
        /// </summary>
        public bool CheckCheatTool()
        {
            CheatToolBlacklistConfig config = MetadataManager.Instance.GetConfig<CheatToolBlacklistConfig>(false);
            if (config == null)
            {
                return false;
            }

            SystemApi osApi = new SystemApi();
            if (osApi.CheckCheatProcess(config.processBlacklist))
            {//检测安装到系统的外挂。
                MessageBox.Show(
                    (string)config.title
                    , (string)config.processWarningMessage
                    , (string)config.button
                    , (UIMessageBoxButton button) =>
                    {
                        Application.Quit();
                    }
                    , null
                );
                return true;
            }
            else if (osApi.CheckCheatPackage(config.packageBlacklist))
            {//检测系统欺诈用的应用
                MessageBox.Show(
                    (string)config.title
                    , (string)config.packageWarningMessage
                    , (string)config.button
                    , (UIMessageBoxButton button) =>
                    {
                        Application.Quit();
                    }
                    , null
                );
                return true;
            }

            return false;
        }

        public bool CheckUnrunnable()
        {
            return false;
        }

        /// <summary>
        /// Shows the notice through the Lua NoticeUIManager instance for the scroll-text
        /// controller. ShowPanel and SetBtnEnable take that manager as their first, self argument.
        /// A countdown to the server opening date and time then starts.
        /// </summary>
        public void ShowBillBoard()
        {
            GameUIControllerManager.Instance.LoadOrShowController(UIControllerDefines.ScrollTextController, false, null);
            NoticeFile billBoard = NoticeFileTools.Instance.NoticeFile;
            LuaTable Lua_NoticeUIManager = LuaManager.Instance.GetLuaTable("Client.UI.Controller.NoticeUIManager");
            LuaFunction GetInstance = Lua_NoticeUIManager["GetInstance"] as LuaFunction;
            LuaTable luaManager = GetInstance.CallFunc(UIControllerDefines.ScrollTextController).GetObject() as LuaTable;
            LuaFunction ShowPanel = luaManager["ShowPanel"] as LuaFunction;
            ShowPanel.CallAction(luaManager, billBoard.NoticeTitle, billBoard.NoticeText, billBoard.NoticeTail, billBoard.BtnText, billBoard.KillApp);
            LuaFunction SetBtnEnable = luaManager["SetBtnEnable"] as LuaFunction;
            SetBtnEnable.CallAction(luaManager, true);
            NoticeCountDownTask countDownTask = new NoticeCountDownTask(billBoard.OpenServerDate, billBoard.OpenServerTime);
            countDownTask.Start();
        }

        public void ShowContract()
        {
        }

        void _CheckShortKeys()
        {
            _Android_CheckShortKeys();
        }

        /// <summary>
        /// Handles the back key. A logged-in UC SDK session takes the key itself. Otherwise, once
        /// the FSM is at LoginMessageListening or later, Lua's SESceneManager.HandleKeyDown gets
        /// the first chance to handle it.
        /// </summary>
        public void ProcessBackKeyDown()
        {
            if (MessageListenerManager.Instance.HasSdk &&
                MessageListenerManager.Instance.UserLogin.sdktype == MessageListenerManager.SDKType.SDK_UC)
            {
                // UC 平台接管 
                return;
            }

            // Relies on the FSMStateType ordering: every state ordered at or after
            // LoginMessageListening takes this path, and earlier states ignore the key.
            if (_FSM != null && _FSM.CurrentStateType >= FSMStateType.LoginMessageListening)
            {
                LuaFunction luaGetFunc = LuaManager.Instance.GetLuaFunction("LuaSafeGet");
                LuaTable luaSESceneManager = luaGetFunc.CallFunc("SESceneManager").GetObject() as LuaTable;
                LuaFunction luaHandleKeyDown = luaSESceneManager.GetFunction("HandleKeyDown");
                if (luaHandleKeyDown != null)
                {
                    // lua优先处理
                    LuaResult luaHandleRes = luaHandleKeyDown.CallFunc();
                    // A missing or non-boolean Lua result counts as false, so the quit dialog is
                    // still shown.
                    bool bHandle = luaHandleRes.GetBoolean(false);
                    if (bHandle == true)
                    {
                        return;
                    }
                }

                // The quit dialog needs both locale configs. If either is missing, the key does
                // nothing. Only the Confirm button quits.
                GameQuitLocaleConfig _config = MetadataManager.Instance.GetConfig<GameQuitLocaleConfig>(false);
                UIMessageLocaleConfig cancelConfig = MetadataManager.Instance.GetConfig<UIMessageLocaleConfig>(false);
                if (_config != null && cancelConfig != null)
                {
                    MessageBox.Show(
                        (string)_config.title_text
                        , (string)_config.content_text
                        , (string)_config.confirm_text
                        , (string)cancelConfig.cancel_text
                        , (UIMessageBoxButton button) =>
                        {
                            if (button == UIMessageBoxButton.Confirm)
                            {
                                Application.Quit();
                            }
                        }
                        , null
                    );
                }
            }
        }

        /// <summary>
        /// Kept in the build because UNITY_ANDROID is defined at the top of this file. The space
        /// key calls SESceneManager's HandleKeyDown, reached through NoticeUIManager.GetInstance,
        /// with the manager as self.
        /// </summary>
        [Conditional("UNITY_ANDROID")]
        void _Android_CheckShortKeys()
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                LuaTable luaSESceneManager = LuaManager.Instance.GetLuaTable("Client.UI.Controller.NoticeUIManager");
                LuaFunction luaInstace = luaSESceneManager["GetInstance"] as LuaFunction;
                LuaTable luaManager = luaInstace.CallFunc("SESceneManager").GetObject() as LuaTable;
                LuaFunction luaHandleKeyDown = luaManager["HandleKeyDown"] as LuaFunction;
                if (luaHandleKeyDown != null)
                {
                    luaHandleKeyDown.CallAction(luaManager);
                }
            }
        }

        void _UpdateFps()
        {
            MBDebugConsole.Instance.TickFps();
        }

        /// <summary>
        /// Both spawn helpers cast the current stage to ClientStage and let the simulator place the
        /// unit in it.
        /// </summary>
        public void SpawnRareMonster()
        {
            ClientStage stage = (ClientStage)_stageManager.CurrentStage;
            _simulator.SpawnRareMonster(stage);
        }

        public void SpawnEncounter()
        {
            ClientStage stage = (ClientStage)_stageManager.CurrentStage;
            _simulator.SpawnEncounter(stage);
        }

        public void SpawnBattlePartners()
        {
            _simulator.SpawnBattlePartners();
        }

        /// <summary>
        /// In the main city or the guild, a left-button release that is not on an NGUI collider
        /// casts a ray up to 100 units against the InteractiveObject layer only. A hit fires a pick
        /// event carrying the instance ID of the root GameObject of the hit collider.
        /// </summary>
        void _UpdatePickObject()
        {
            if (InGameSubStateType == InGameSubStateType.MainCity ||
                InGameSubStateType == InGameSubStateType.Guild)
            {
                if (Input.GetMouseButtonUp(0))
                {
                    if (UICamera.IsClickNguiCollider)
                        return;

                    Ray ray = SmartCamera.Instance.GetCamera().ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit;
                    int mySelfLayer = LayerMask.NameToLayer("InteractiveObject");
                    int layerMask = 1 << mySelfLayer;
                    if (Physics.Raycast(ray, out hit, 100.0f, layerMask))
                    {
                        GameObject gameObject = hit.collider.gameObject;
                        if (gameObject.layer == mySelfLayer)
                        {
                            GameObject parentObject = gameObject.transform.root.gameObject;
                            GameEventArgs pickEvent = new PickObjectOnScreenEvent(parentObject.GetInstanceID());
                            GameEventManager.Instance.FireEvent(pickEvent, GameEventManager.Usage.Immediate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The host player is read before stage.Reset and given to HostPlayerController after it.
        /// The stage's achievements are then activated, and a fish pond is spawned.
        /// </summary>
        void _InitStage(bool isRoleSelection = false)
        {
            GameStageManager.Instance.ResetDefaultNamedCounter();

            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer(); // previous host player setting
            ClientStage stage = (ClientStage)_stageManager.CurrentStage;
            stage.Reset(_simulator, isRoleSelection);
            VirtualJoystick.Reset();
            HostPlayerController.SetHostPlayer(hostPlayer);

            GameStageManager.Instance.ActiveStageAchievements();

            _SpawnFishPond(_simulator, stage);
        }

        /// <summary>
        /// Collects the fish-pond units whose template ID matches the current pool type, together
        /// with their weights, and lets RandomUtility pick an index from the weights. Any index
        /// outside 0 to count-1 spawns nothing; when no pond matches, the count is 0, so nothing
        /// spawns.
        /// </summary>
        void _SpawnFishPond(GameSimulator simulator, ClientStage stage)
        {
            int fishPoolType = FishManager.Instance.getFishPoolType();

            List<StageUnitMetadata> stageData = stage.template.GetList(StageUnitMetadataType.FishPondUnit);
            List<int> fishpondWeights = new List<int>();
            List<StageUnitMetadata> fishponds = new List<StageUnitMetadata>();
            for (int idx = 0; idx < stageData.Count; idx++)
            {
                FishPondUnitMetadata metadata = stageData[idx] as FishPondUnitMetadata;
                if (metadata.fishPondUnitTemplateID == fishPoolType)
                {
                    fishpondWeights.Add(metadata.weight);
                    fishponds.Add(stageData[idx]);
                }
            }

            int index = RandomUtility.Random(fishpondWeights);
            if (index < fishponds.Count && index >= 0)
            {
                simulator.SpawnStageUnit(fishponds[index]);
            }
        }

        /// <summary>
        /// Reverses _InitStage and battle setup: it destroys casters and units, resets the
        /// joystick, clears the host player, destroys the current stage, deactivates achievements,
        /// and clears the condition factory.
        /// </summary>
        void _FinaliseStage()
        {
            _skillSubCasterManager.DestroyAllCaster();
            _simulator.DestroyAllStageUnit();
            VirtualJoystick.Reset();
            HostPlayerController.SetHostPlayer(null);
            StageManager.Instance.DestroyStage(StageManager.Instance.CurrentStage);
            GameStageManager.Instance.InactiveStageAchievements();
            ConditionFactory.Instance.Clear();
        }

        /// <summary>
        /// Turns off big-memory mode and disables both pool systems, PrefabPool and
        /// MBGameObjectPoolBase.
        /// </summary>
        internal static void DisableAllPools()
        {
            os.isBigMemoryMode = false;
            PrefabPool.EnablePools(false);
            MBGameObjectPoolBase.EnablePools(false);
        }

        internal static AsyncOperation UnloadUnusedAssets()
        {
            return os.UnloadUnusedAssets();
        }

        /// <summary>
        /// Null gives false. For example, "movie/intro" matches the "movie/" prefix and gives true,
        /// while "gui/icon/a" matches none and gives false.
        /// </summary>
        internal bool IsExtractedFile(string localPathWithDigest)
        {
            if (localPathWithDigest != null && localPathWithDigest.StartsWithEx(_unpackFileHeads, CompareOptions.Ordinal))
                return true;

            return false;
        }

        /// <summary>
        /// Lazy singleton: the first call builds the Game, and later calls return the same instance
        /// and ignore their argument.
        /// </summary>
        public static Game CreateInstance(GameObject go)
        {
            if (_instance == null)
            {
                _instance = new Game(go);
            }
            return _instance;
        }

        public static Game Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Removes the entry whether or not it was found. When the role ID is absent, parameter is
        /// null and the result is false.
        /// </summary>
        public bool PopMobaTestParameter(long roleID, out List<int> parameter)
        {
            bool result = _replaceSkillContainer.TryGetValue(roleID, out parameter);
            _replaceSkillContainer.Remove(roleID);
            return result;
        }

        public void PushMobaTestParameter(long roleID, List<int> parameter)
        {
            _replaceSkillContainer[roleID] = parameter;
        }

        /// <summary>
        /// Schedules a Lua garbage collection after the given number of Tick calls and replaces any
        /// countdown already pending.
        /// </summary>
        public void CallGcDelay(int delay)
        {
            _needGcDelay = delay;
        }

        /// <summary>
        /// Stage-editor mode is always false here, so this is true exactly when skill-editor mode
        /// is off.
        /// </summary>
        public static bool IsWinmainMode()
        {
            return !IsStageEditorMode() && !IsSkillEditorMode();
        }

        public static bool IsStageEditorMode()
        {
            return false;
        }

        public static bool IsSkillEditorMode()
        {
            // SkillEditorGame.Init sets this mode; nothing else read it.
            return Unique.Skill.SkillEditorGame.Instance.SkillEditorGameMode;
        }

        public GameSimulator Simulator
        {
            get
            {
                return _simulator;
            }
        }

        public GameStageManager stageManager
        {
            get
            {
                return _stageManager;
            }
        }

        public GameLanraRelManager LanraRelManager
        {
            get
            {
                return _lanrarelManager;
            }
        }

        public NetSender NetSend
        {
            get
            {
                return _netSender;
            }
        }

        public FSM GameFsm
        {
            get
            {
                return _FSM;
            }
        }

        /// <summary>
        /// Read by _DoRevive, where type 6 adds a Lua event before the revive.
        /// </summary>
        public int CurrentBattleType { get; set; }

        public bool ServerStop
        {
            get
            {
                return _isServerStop;
            }
            set
            {
                _isServerStop = value;
            }
        }

        public GameSkillSubCasterManager skillSubCasterManager
        {
            get
            {
                return _skillSubCasterManager;
            }
        }

        public InGameSubStateType InGameSubStateType
        {
            get
            {
                return _inGameSubStateType;
            }
            set
            {
                _inGameSubStateType = value;
            }
        }

        public bool IsInPaying
        {
            get
            {
                return _isInPaying;
            }
            // Besides storing the flag, it sets IsDisableReconnect on the network client's
            // reconnect handler to the same value, so reconnection is off while paying. With no
            // client or no handler, only the flag changes.
            set
            {
                _isInPaying = value;
                LanraRelClient lanrarelClient = _lanrarelManager.GetNetClient();
                if (lanrarelClient != null)
                {
                    IReconnectHandler reconnectHandler = lanrarelClient.GetReconnectHandlers();
                    if (reconnectHandler != null)
                    {
                        reconnectHandler.IsDisableReconnect = _isInPaying;
                    }
                }
            }
        }
    }
}
