/*
 * Drives background music and stage audio for the game client through one shared instance. Stage
 * code posts GameAudioEvent values to PostStageAudioEvent. That call records the current stage
 * type, switches the BGM state string passed to the audio engine, and keeps a count of
 * aggressive-affix monsters. On a stage result it plays a win or lose sound, then schedules the
 * "always" track to come back after a per-stage delay. Tick counts that delay down, so it must be
 * called every frame for delayed replays to fire. Initialize and Destroy add and remove the
 * handler that applies mute settings, and GameAudioUtility gives Lua callers thin static entry
 * points to the same instance.
 */
using Metadata;
using LanraRel;
using Client.Stages;
using Client.Character;
using Log = UnityEngine.Debug;

using Unique;

namespace Client
{

    public sealed class GameAudioController
    {
        /// <summary>
        /// Shared instance that GameAudioUtility forwards to. The constructor is public, so any
        /// other instance would keep its own separate state.
        /// </summary>
        public static readonly GameAudioController Instance = new GameAudioController();

        /// <summary>
        /// Name of the track last requested through PlayBackgroundMusic. A new request with the
        /// same name is ignored unless replay is true.
        /// </summary>
        private string _backgroundMusicName = string.Empty;
        /// <summary>
        /// Fallback track that returns after a stage result and on going back to the world stage.
        /// It is only set when PlayBackgroundMusic is called with always=true.
        /// </summary>
        private string _alwaysBackgroudMusicName = string.Empty;
        /// <summary>
        /// Stage type recorded by the StageEntered event. It picks the BGM state family and the row
        /// of the result table used by OnStageWin.
        /// </summary>
        private ClientStageType _stageType = ClientStageType.WORLD_STAGE;
        /// <summary>
        /// Countdown for the delayed replay of the always track, started at -1. Tick skips it while
        /// IsInfinity() is true, which is how it is parked after firing or when a negative delay is
        /// given.
        /// </summary>
        private Unique.Counter _replayAlwaysBGMCounter = new Unique.Counter(-1f);
        /// <summary>
        /// Base BGM state for the current stage family. It is restored when a boss goes away or
        /// when the aggressive-affix count drops back to zero, and PlayBackgroundMusic sets it.
        /// </summary>
        private string kStageInitState = GameConstants.BGMStateField.kStageCommonState;

        public enum GameAudioEvent
        {
            BossAppeared = 0,
            AffixAggressiveChanged,

            StageEntered,
            StageStateChanged,
            OnStageWin,
        }

        /// <summary>
        /// Number of monsters currently in the aggressive affix state. Each AffixAggressiveChanged
        /// event moves it by one, and it is clamped at zero.
        /// </summary>
        private int _aggressAffixMonsterCount = 0;

        /// <summary>
        /// NaN marks the squared warning distance as not yet read from config.
        /// </summary>
        private float _kSqrMonsterWarningDistance = float.NaN;

        /// <summary>
        /// Last non-empty state sent to the engine by _SwitchStageBGMState. Affix changes read it
        /// so they don't override the boss battle state.
        /// </summary>
        private string _BGMState { get; set; }

        /// <summary>
        /// Squared so it can be compared with sqrMagnitude without a square root. For example, a
        /// configured distance of 10 gives 100, so a monster 8 units away (sqrMagnitude 64)
        /// triggers the warning. It is read on first use and cached for the instance's lifetime, so
        /// later config changes are not picked up.
        /// </summary>
        private float kSqrMonsterWarningDistance
        {
            get
            {
                if (float.IsNaN(_kSqrMonsterWarningDistance))
                {
                    ClientConfig.GameAudioDistConfig disConfig = MetadataManager.Instance.GetConfig<ClientConfig>().gameAudioDistConfig;

                    _kSqrMonsterWarningDistance = disConfig.monsterWarningAudioDistance * disConfig.monsterWarningAudioDistance;
                }

                return _kSqrMonsterWarningDistance;
            }
        }

        /// <summary>
        /// One row of the result table: for a stage type and a result, the sound to play and the
        /// seconds before the always track returns.
        /// </summary>
        struct ResultAudioData
        {
            public ClientStageType type;
            public StageResultType result;
            public string eventName;
            public float delay;

            public ResultAudioData(ClientStageType type_, StageResultType result_, string eventName_, float delay_)
            {
                type = type_;
                result = result_;
                eventName = eventName_;
                delay = delay_;
            }
        }
        /// <summary>
        /// Static, so all instances share it. It is filled once, on the first OnStageWin event.
        /// </summary>
        static System.Collections.Generic.List<ResultAudioData> _resultAudioDataConfig = null;

        public GameAudioController()
        {
        }

        /// <summary>
        /// Subscribes the mute-setting handler and applies a saved SFX mute at once. A saved
        /// background-music mute is not applied here; ControlBackgroundMusic checks it instead.
        /// </summary>
        public void Initialize()
        {
            GameEventManager.Instance.SubscribeEvent(GameEvents.GameMiscSettingChanged, _OnGameMiscSettingChanged);

            if (GameSettings.Instance.MuteSfx == true)
            {
                Unique.Audio.AudioEngine.SetSFXVolume(0f);
            }
        }

        /// <summary>
        /// Removes the handler that Initialize added.
        /// </summary>
        public void Destroy()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.GameMiscSettingChanged, _OnGameMiscSettingChanged);
        }

        /// <summary>
        /// replay=true restarts the track even when its name matches the current one, and
        /// always=true keeps it as the fallback.
        /// </summary>
        private void _ReplayBackgroundAlwaysMusic()
        {
            PlayBackgroundMusic(_alwaysBackgroudMusicName, true, true, true);
        }

        /// <summary>
        /// 此函数可播放已判断是否重复播放
        /// 播放其它bgm后，应该给replay参数赋值true
        /// </summary>
        public void PlayBackgroundMusic(string musicName, bool playImmediate = true, bool replay = false, bool always = false)
        {
            // A repeat request for the same track without replay does nothing, so calling again
            // with one name won't restart it. With playImmediate false the name is still recorded,
            // but the engine's BGM is stopped; ControlBackgroundMusic(true) later starts it by
            // that name.
            if (_backgroundMusicName != musicName || replay)
            {
                _backgroundMusicName = musicName;
                if (always) _alwaysBackgroudMusicName = musicName;

                if (playImmediate)
                    Unique.Audio.AudioEngine.PlayBGM(musicName);
                else
                    Unique.Audio.AudioEngine.StopBGM();

                // Story, world boss, tutorial and raid stages use the common stage state. Plot,
                // tower, PK, ladder and arena use the dungeon state. Guild duel and guild war get
                // none, and any other type, WORLD_STAGE included, keeps the common default.
                string state = GameConstants.BGMStateField.kStageCommonState;
                switch (_stageType)
                {
                    case ClientStageType.STORY_STAGE:
                    case ClientStageType.WORLD_BOSS_STAGE:
                    case ClientStageType.TUTORIAL_STAGE:
                    case ClientStageType.RAID_BOSS_STAGE:
                    case ClientStageType.RAID_STAGE:
                        state = GameConstants.BGMStateField.kStageCommonState;
                        break;
                    case ClientStageType.PLOT_STAGE:
                    case ClientStageType.TOWER_STAGE:
                    case ClientStageType.PK_STAGE:
                    case ClientStageType.LADDER_STAGE:
                    case ClientStageType.ARENA_STAGE:
                        state = GameConstants.BGMStateField.kDungeonCommonState;
                        break;
                    case ClientStageType.PVP_GUILD_DUEL_STAGE:
                    case ClientStageType.PVP_GUILD_WAR_STAGE:
                        state = string.Empty;
                        break;
                }

                // For the two guild PvP types the empty state leaves both kStageInitState and the
                // engine state as they were.
                if (false == string.IsNullOrEmpty(state))
                {
                    kStageInitState = state;
                    _SwitchStageBGMState(kStageInitState);
                }
            }
        }

        /// <summary>
        /// false stops and mutes background music whatever the settings say. true resumes the
        /// stored track and unmutes only when the player hasn't muted background music, so a muted
        /// player stays silent.
        /// </summary>
        public void ControlBackgroundMusic(bool play)
        {
            if (false == play)
            {
                Unique.Audio.AudioEngine.StopBGM();

                Unique.Audio.AudioEngine.BG_Mute();
            }
            else
            {
                if (false == GameSettings.Instance.MuteBackgroundMusic)
                {
                    Unique.Audio.AudioEngine.PlayBGM(_backgroundMusicName);

                    Unique.Audio.AudioEngine.BG_UnMute();
                }
            }
        }

        #region Post audio event
        /// <summary>
        /// The argument is cast per event: a bool for AffixAggressiveChanged, BossAppeared and
        /// StageStateChanged, a ClientStageType for StageEntered, and a StageResultType for
        /// OnStageWin. Passing a different boxed type throws InvalidCastException.
        /// </summary>
        public void PostStageAudioEvent(GameAudioEvent sae, object argument)
        {
            switch (sae)
            {
                case GameAudioEvent.AffixAggressiveChanged:
                    {
                        bool isIncrease = (bool)argument;
                        _UpdateAffixMonsterCount(isIncrease);
                    }
                    break;
                case GameAudioEvent.BossAppeared:
                    {
                        bool appeared = (bool)argument;
                        if (appeared)
                        {
                            // The boss type comes from the current stage's template. The
                            // boss-specific state is set first and the generic boss battle state
                            // second, so _BGMState ends as kBossBattle and affix changes leave it
                            // alone while the boss is present.
                            var bossType = Stages.ClientStageManager.Instance.CurrentClientStage.template.AudioData.bossAudioType;
                            _SwitchStageBGMState(bossType.ToStateString());
                            _SwitchStageBGMState(GameConstants.BGMStateField.kBossBattle);
                        }
                        else
                        {
                            // When the boss goes away, the stage's base state comes back and BGM
                            // is stopped.
                            _SwitchStageBGMState(kStageInitState);
                            Unique.Audio.AudioEngine.StopBGM();
                        }
                    }
                    break;
                case GameAudioEvent.StageEntered:
                    {
                        ClientStageType stageType = (ClientStageType)argument;
                        // Monster spawns are only listened to outside the world stage, so the
                        // proximity warning stinger never plays there.
                        if (ClientStageType.WORLD_STAGE != stageType)
                        {
                            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawned);
                        }
                        else
                        {
                            GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawned);

                            // On returning to the world stage, a stage-specific track is stopped
                            // and the always track's name is recorded as current. Nothing is
                            // played here, and since the names now match, PlayBackgroundMusic with
                            // that name does nothing unless replay is true;
                            // ControlBackgroundMusic(true) or a replay resumes it.
                            if (_backgroundMusicName != _alwaysBackgroudMusicName)
                            {
                                Unique.Audio.AudioEngine.StopBGM();
                                _backgroundMusicName = _alwaysBackgroudMusicName;
                            }
                        }
                        // Stored after the subscription change. Later PlayBackgroundMusic,
                        // OnStageWin and StageStateChanged calls read it.
                        _stageType = stageType;
                    }
                    break;
                case GameAudioEvent.OnStageWin:
                    {
                        // Built once, with three rows per stage type. The world and world boss
                        // rows have no sound and a delay of 0, so the always track replays at
                        // once. For example, STORY_STAGE Failed plays the lose event and replays
                        // after 7 s, while LADDER_STAGE Failed plays nothing and replays after 2
                        // s.
                        if (null == _resultAudioDataConfig)
                        {
                            _resultAudioDataConfig = new System.Collections.Generic.List<ResultAudioData>();
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.WORLD_STAGE, StageResultType.Succeed, string.Empty, 0f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.WORLD_STAGE, StageResultType.Failed, string.Empty, 0f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.WORLD_STAGE, StageResultType.Interrupted, string.Empty, 0f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.WORLD_BOSS_STAGE, StageResultType.Succeed, string.Empty, 0f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.WORLD_BOSS_STAGE, StageResultType.Failed, string.Empty, 0f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.WORLD_BOSS_STAGE, StageResultType.Interrupted, string.Empty, 0f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.STORY_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.STORY_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.STORY_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PLOT_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PLOT_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PLOT_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TUTORIAL_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TUTORIAL_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TUTORIAL_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.LADDER_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.LADDER_STAGE, StageResultType.Failed, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.LADDER_STAGE, StageResultType.Interrupted, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PK_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PK_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PK_STAGE, StageResultType.Interrupted, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PVP_GUILD_DUEL_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PVP_GUILD_DUEL_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PVP_GUILD_DUEL_STAGE, StageResultType.Interrupted, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PVP_GUILD_WAR_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PVP_GUILD_WAR_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PVP_GUILD_WAR_STAGE, StageResultType.Interrupted, string.Empty, 2f));


                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.ARENA_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.ARENA_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.ARENA_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.RAID_BOSS_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.RAID_BOSS_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.RAID_BOSS_STAGE, StageResultType.Interrupted, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.RAID_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.RAID_STAGE, StageResultType.Failed, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.RAID_STAGE, StageResultType.Interrupted, string.Empty, 2f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TOWER_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TOWER_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TOWER_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.DEMON_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.DEMON_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.DEMON_STAGE, StageResultType.Interrupted, string.Empty, 2f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PK_ROBOT_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PK_ROBOT_STAGE, StageResultType.Failed, string.Empty, 2f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.PK_ROBOT_STAGE, StageResultType.Interrupted, string.Empty, 2f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.GUILD_DEMON_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.GUILD_DEMON_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.GUILD_DEMON_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.ACTIVITY_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.ACTIVITY_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.ACTIVITY_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TEAM_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TEAM_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.TEAM_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));

                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.GUILD_STAGE, StageResultType.Succeed, GameResourceConstants.AUDIO_EVENT_WIN, 4.5f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.GUILD_STAGE, StageResultType.Failed, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                            _resultAudioDataConfig.Add(new ResultAudioData(ClientStageType.GUILD_STAGE, StageResultType.Interrupted, GameResourceConstants.AUDIO_EVENT_LOSE, 7f));
                        }
                        // Every playing sound is stopped first, so the result sound plays alone.
                        Unique.Audio.AudioEngine.StopAll();

                        StageResultType result = (StageResultType)argument;
                        // Takes the first row that matches both the current stage type and the
                        // result. If no row matches, no sound plays and no replay is scheduled.
                        for (int i = 0; i < _resultAudioDataConfig.Count; ++i)
                        {
                            ResultAudioData rad = _resultAudioDataConfig[i];
                            if (rad.type == _stageType && rad.result == result)
                            {
                                Unique.Audio.AudioEngine.Play2DSound(rad.eventName);

                                PlayAlwaysBackgroundMusic(rad.delay);
                                break;
                            }
                        }
                    }
                    break;
                case GameAudioEvent.StageStateChanged:
                    {
                        // Only a true argument changes the state; false is ignored.
                        bool win = (bool)argument;
                        if (win)
                        {
                            string state = _GetStageStateChangedAudioState();
                            _SwitchStageBGMState(state);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// World, PK and guild PvP stages return an empty string, which _SwitchStageBGMState
        /// ignores. Plot, tower, ladder and arena get the dungeon changed state, and every other
        /// type gets the stage changed state.
        /// </summary>
        private string _GetStageStateChangedAudioState()
        {
            string ret = string.Empty;
            switch (_stageType)
            {
                case Stages.ClientStageType.WORLD_STAGE:
                case Stages.ClientStageType.PK_STAGE:
                case Stages.ClientStageType.PVP_GUILD_DUEL_STAGE:
                case Stages.ClientStageType.PVP_GUILD_WAR_STAGE:
                    break;
                case Stages.ClientStageType.PLOT_STAGE:
                case Stages.ClientStageType.TOWER_STAGE:
                case Stages.ClientStageType.LADDER_STAGE:
                case Stages.ClientStageType.ARENA_STAGE:
                    {
                        ret = GameConstants.BGMStateField.kDungeonStateChangedState;
                        break;
                    }
                case Stages.ClientStageType.STORY_STAGE:
                case Stages.ClientStageType.WORLD_BOSS_STAGE:
                case Stages.ClientStageType.TUTORIAL_STAGE:
                case Stages.ClientStageType.RAID_BOSS_STAGE:
                case Stages.ClientStageType.RAID_STAGE:
                    {
                        ret = GameConstants.BGMStateField.kStageStateChangedState;
                        break;
                    }
                default:
                    {
                        ret = GameConstants.BGMStateField.kStageStateChangedState;
                        break;
                    }

            };
            return ret;
        }

        /// <summary>
        /// A null or empty state does nothing, leaving both the engine and _BGMState untouched.
        /// </summary>
        private void _SwitchStageBGMState(string state)
        {
            if (false == string.IsNullOrEmpty(state))
            {
                Unique.Audio.AudioEngine.SetBGMState(state);
                _BGMState = state;
            }
        }

        /// <summary>
        /// Plays the warning stinger when a monster from an enemy camp spawns within the configured
        /// distance of the host player.
        /// </summary>
        private void _OnMonsterSpawned(GameEventArgs args)
        {
            Client.GameEvent.MonsterSpawnEvent mse = args as Client.GameEvent.MonsterSpawnEvent;

            var player = PlayerManager.Instance.GetHostPlayer();
            if (mse.Spawned && Unique.Skill.EffectData.IsEnemy(player.Camp, mse.Monster.npc.Camp))
            {
                if ((player.GetPosition() - mse.Monster.GetPosition()).sqrMagnitude <= kSqrMonsterWarningDistance)
                {
                    Unique.Audio.AudioEngine.PlayStinger(GameResourceConstants.AUDIO_STINGER_WARNING);
                }
            }
        }
        #endregion Post audio event

        /// <summary>
        /// A negative delay parks the counter, cancelling any pending replay. Zero replays at once,
        /// and a positive value redefines the counter to that delay for Tick to count down. The
        /// default of -1 therefore only cancels.
        /// </summary>
        public void PlayAlwaysBackgroundMusic(float delay = -1f)
        {
            if (delay < 0f)
            {
                _replayAlwaysBGMCounter.Infinity();
            }
            else if (delay == 0f)
            {
                _ReplayBackgroundAlwaysMusic();
            }
            else
            {
                _replayAlwaysBGMCounter.Redefine(delay);
            }
        }

        /// <summary>
        /// The music mute calls ControlBackgroundMusic with the opposite value. The SFX mute sets
        /// volume to 0, or back to 1 when unmuted, so any other SFX volume is not kept.
        /// </summary>
        private void _OnGameMiscSettingChanged(GameEventArgs args)
        {
            GameEvent.GameMiscSettingChangedEvent evt = args as GameEvent.GameMiscSettingChangedEvent;

            if (evt.SettingType == Client.UserConfig.UserConfigs.GameMiscSettingsType.MuteBackgroundMusic)
            {
                ControlBackgroundMusic(!evt.NewValue);
            }
            else if (evt.SettingType == Client.UserConfig.UserConfigs.GameMiscSettingsType.MuteSfx)
            {
                if (evt.NewValue)
                {
                    Unique.Audio.AudioEngine.SetSFXVolume(0f);
                }
                else
                {
                    Unique.Audio.AudioEngine.SetSFXVolume(1f);
                }
            }
        }

        /// <summary>
        /// The state switches only when the count goes from 0 to 1 or from 1 to 0, because old *
        /// new is zero exactly when one of them is zero. Old 2 and new 3 give 6, so nothing
        /// changes. Old 0 and new 1 switch to the aggressive state, and old 1 and new 0 switch back
        /// to kStageInitState. A decrease at 0 clamps back to 0 and re-applies kStageInitState. All
        /// of this is skipped during a boss battle.
        /// </summary>
        private void _UpdateAffixMonsterCount(bool increase)
        {
            int old = _aggressAffixMonsterCount;
            _aggressAffixMonsterCount += (!increase ? -1 : 1);
            if (_aggressAffixMonsterCount < 0)
            {
                Console.Error.WriteLine("aggressive affix monster count can't below zero!");
                _aggressAffixMonsterCount = 0;
            }

            if (GameConstants.BGMStateField.kBossBattle != _BGMState && old * _aggressAffixMonsterCount == 0)
            {
                string state = (_aggressAffixMonsterCount == 0) ? kStageInitState : GameConstants.BGMStateField.kAffixAggressiveStateName;
                _SwitchStageBGMState(state);
            }
        }

        /// <summary>
        /// Must be called every frame. While a replay is pending, each frame's deltaTime is added
        /// to the counter. When Increase returns true the always track is replayed and the counter
        /// is parked again, so each scheduled replay fires once.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (false == _replayAlwaysBGMCounter.IsInfinity())
            {
                if (_replayAlwaysBGMCounter.IsNotExceed()
                    && _replayAlwaysBGMCounter.Increase(deltaTime))
                {
                    _ReplayBackgroundAlwaysMusic();
                    _replayAlwaysBGMCounter.Infinity();
                }
            }
        }
    }

    /// <summary>
    /// Builds a boss-specific BGM state by putting the kBossOf prefix before the enum member's
    /// name.
    /// </summary>
    public static class BossAudioTypeConverter
    {
        public static string ToStateString(this BossAudioType type)
        {
            return GameConstants.BGMStateField.kBossOf + type.ToString();
        }
    }

    /// <summary>
    /// Static wrappers for Lua callers, each forwarding to the shared controller instance.
    /// OnStageWin boxes the result to match the cast in PostStageAudioEvent.
    /// </summary>
    [Lua.WrappableAttribute]
    public sealed class GameAudioUtility
    {
        public static void OnStageWin(StageResultType result)
        {
            Client.GameAudioController.Instance.PostStageAudioEvent(Client.GameAudioController.GameAudioEvent.OnStageWin, result);
        }

        public static void OnStageStateChanged(bool win)
        {
            Client.GameAudioController.Instance.PostStageAudioEvent(Client.GameAudioController.GameAudioEvent.StageStateChanged, win);
        }

        public static void PlayAlwaysBackgroundMusic(float delay)
        {
            Client.GameAudioController.Instance.PlayAlwaysBackgroundMusic(delay);
        }

        public static void ControlBackgroundMusic(bool play)
        {
            Client.GameAudioController.Instance.ControlBackgroundMusic(play);
        }
        public static void PlayBackgroundMusic(string musicName, bool playImmediate, bool replay, bool always)
        {
            Client.GameAudioController.Instance.PlayBackgroundMusic(musicName, playImmediate, replay, always);
        }
    }
}
