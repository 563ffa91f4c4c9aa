/*
 * Implements the IAnimAPI bridge that the animation system calls into the game client. It answers
 * lookups for templates, stage monsters, gadgets, heroes and NPCs from MetadataManager and the
 * live unit managers, and forwards sound, haptics, screen-effect and UI requests to the matching
 * engine singletons. Screen fades run on shared state fields: ScreenFadeOut or ScreenFadeIn arm a
 * fade, and each later Tick call advances it and, on completion, runs the stored callback.
 * PauseFight and ResumeFight, HideOthers with hide true and false, and ScreenEffectPushAll and
 * ScreenEffectPopAll each form a pair that sets and then restores the same state. The selector
 * lists for stages, scenes, heroes, monsters and NPCs are plain id-name lists searched linearly.
 */
using System;
using System.Collections.Generic;
using Anim;
using Metadata;
using Client;
using Client.Animation;
using Client.Character;
using Client.Stages;
using Client.UI.Controller;
using Client.UI.Window;
using Client.UserConfig;
using UnityEngine;
using Client.StageUnits;
using System.IO;

using Unique.StageUnits;
using Unique.Stages;
using Unique;
using Unique.Audio;
using Unique.UIEngine;

using os = Unique.os;

namespace Client.Animation
{
    public class TLAnimAPI : IAnimAPI
    {
        /// <summary>
        /// Only the scene, hero, monster and NPC lists are created here; the stage list is created
        /// on first use by AddStageConfig or GetStageConfigs. The fade color starts as black, so a
        /// ScreenFadeIn with no earlier ScreenFadeOut fades from black.
        /// </summary>
        public TLAnimAPI()
        {
            _fadeColor = Color.black;

            _sceneConfigs = new List<KeyValuePair<int, string>>();
            _heroConfigs = new List<KeyValuePair<int, string>>();
            _monsterConfigs = new List<KeyValuePair<int, string>>();
            _npcConfigs = new List<KeyValuePair<int, string>>();
        }

        public string ConfigPath
        {
            get
            {
                // Path.Combine keeps the trailing slash of the relative part, so the result names
                // a directory under PathTools.DefaultBasePath.
                return Path.Combine(PathTools.DefaultBasePath, @"Client/Animation/Config/");
            }
        }

        /// <summary>
        /// Looks the id up among the metadata templates and converts it to the animation system's
        /// form; returns null when no AnimTemplateMetadata exists for that id.
        /// </summary>
        public AnimTemplate GetAnimTemplateWithId(int id)
        {
            AnimTemplateMetadata animTemplateMetadata = MetadataManager.Instance.GetTemplate(typeof(AnimTemplateMetadata), id) as AnimTemplateMetadata;
            if (animTemplateMetadata != null)
            {
                return animTemplateMetadata.ConvertToAnimData();
            }
            return null;
        }

        public AnimCareerConfig GetAnimCareerConfig()
        {
            // A null config makes this method return null, which GetCurrentCareerOffset then
            // treats as having no offsets.
            AnimCareerMetaDataConfig config = MetadataManager.Instance.GetConfig<AnimCareerMetaDataConfig>(false);
            if (config != null)
            {
                return config.ConvertToAnimData();
            }
            return null;
        }

        public string BundleFileExtension
        {
            get
            {
                return ".unity3d";
            }
        }

        // Animation Editor 默认资源路径, Animation Editor 内涉及到资源寻找会用以所示路径为根目录.
        public string ResourceFolder
        {
            get
            {
                return os.path.join(PathTools.DefaultBasePath, @"Client/Animation/");
            }            
        }

        /// <summary>
        /// Writes to standard error behind a fixed prefix so these lines can be told apart from
        /// other output.
        /// </summary>
        public void LogError(string message, params object[] args)
        {
            Console.Error.WriteLine("TLAnimAPI Error: {0}", message);
        }

        public void LogMessage(string message, params object[] args)
        {
            Console.WriteLine("TLAnimAPI Message: {0}", message);
        }

        /// <summary>
        /// The id is not passed on; AudioEngine plays the sound by name.
        /// </summary>
        public void Play2DSound(int id, string name)
        {
            AudioEngine.PlayAnimation2DSound(name);
        }

        /// <summary>
        /// Stops the 2D sound with a fade-out; neither the id nor the name selects which sound is
        /// stopped.
        /// </summary>
        public void Stop2DSound(int id, string name)
        {
            AudioEngine.Stop2DSoundFadeOut();
        }

        public void PlayBGM(int id, string name)
        {
            AudioEngine.PostAnimationBGM(name);
        }

        /// <summary>
        /// Stopping works by posting the "Music_Stop" event through the same call that starts
        /// animation BGM.
        /// </summary>
        public void StopBGM(int id, string name)
        {
            AudioEngine.PostAnimationBGM("Music_Stop");
        }

        /// <summary>
        /// Every tick type is reported as ticking.
        /// </summary>
        public bool IsTicking(AnimTickType tickingType)
        {
            return true;
        }

        /// <summary>
        /// Fade state shared by ScreenFadeOut, ScreenFadeIn and Tick: each direction has its own
        /// active flag, elapsed time, duration and completion callback, while both directions share
        /// _fadeColor.
        /// </summary>
        bool _fadeOut;
        bool _fadeIn;
        float _fadeOutTime;
        float _fadeInTime;
        Color _fadeColor;
        float _fadeOutDuration;
        float _fadeInDuration;
        Action _onFadeOutFinished;
        Action _onFadeInFinished;

        /// <summary>
        /// Advances whichever fades are armed by deltaTime, writes the interpolated color to the
        /// ScreenFade effect, and on completion clears the flag, runs the callback and stores the
        /// final color.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (_fadeOut)
            {
                _fadeOutTime += deltaTime;
                // A zero or negative duration finishes on the first tick, so the ratio below is
                // never computed with a zero divisor.
                if (_fadeOutTime < _fadeOutDuration)
                {
                    // Alpha rises linearly from 0 to 1: with a 2 second duration and 0.5 second
                    // ticks, elapsed 0.5, 1.0 and 1.5 give alpha 0.25, 0.5 and 0.75, and the tick
                    // that reaches 2.0 fails the less-than test and finishes the fade.
                    SetScreenColor(true, new Color(_fadeColor.r, _fadeColor.g, _fadeColor.b, _fadeOutTime / _fadeOutDuration));                  
                }
                else
                {
                    // The flag is cleared before the callback runs, so a callback that calls
                    // ScreenFadeOut again arms a new fade that is not cleared here.
                    _fadeOut = false;

                    if (_onFadeOutFinished != null)
                    {
                        _onFadeOutFinished();
                    }
                    // 设置黑场最终数据
                    ScreenEffectManager.Instance.SetEffectParam<Color>("ScreenFade", "color", new Color(_fadeColor.r, _fadeColor.g, _fadeColor.b, 1));
                    //有镜头曲线就不能用这个
                    if (TLAnimResourceFactory.TLCamera == null || !TLAnimResourceFactory.TLCamera.Inited)
                    {
                        // SetScreenColor both disables the effect and overwrites its stored color
                        // with white.
                        SetScreenColor(false, Color.white);
                    }
                }
            }
            // Checked after the fade-out block, so when both fades are active they advance in the
            // same tick and the fade-in's color is written last.
            if (_fadeIn)
            {
                _fadeInTime += deltaTime;
                if (_fadeInTime < _fadeInDuration)
                {
                    // Alpha falls from 1 to 0 in the _fadeColor last set by ScreenFadeOut, since
                    // ScreenFadeIn takes no color of its own.
                    SetScreenColor(true, new Color(_fadeColor.r, _fadeColor.g, _fadeColor.b, 1 - _fadeInTime / _fadeInDuration));
                }
                else
                {
                    _fadeIn = false;

                    if (_onFadeInFinished != null)
                    {
                        _onFadeInFinished();
                    }
                    // Leaves the effect's stored color fully transparent after the callback has
                    // run.
                    ScreenEffectManager.Instance.SetEffectParam<Color>("ScreenFade", "color", new Color(_fadeColor.r, _fadeColor.g, _fadeColor.b, 0));
                    if (TLAnimResourceFactory.TLCamera == null || !TLAnimResourceFactory.TLCamera.Inited)
                    {                        
                        SetScreenColor(false, Color.white);
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables the ScreenFade effect and then sets its color; the color is written
        /// even when disabling.
        /// </summary>
        public void SetScreenColor(bool enbale, Color color)
        {
            ScreenEffectManager.Instance.EnableEffect("ScreenFade", enbale);

            ScreenEffectManager.Instance.SetEffectParam<Color>("ScreenFade", "color", color);
        }

        /// <summary>
        /// Counts outstanding pushes so that ScreenEffectPopAll never pops more parameter sets than
        /// this class pushed; extra pops are ignored.
        /// </summary>
        int _effectStackCounter = 0;
        public void ScreenEffectPushAll()
        {
            _effectStackCounter++;
            ScreenEffectManager.Instance.PushAllEffectParams();
        }

        public void ScreenEffectPopAll()
        {
            if (_effectStackCounter > 0)
            {
                _effectStackCounter--;
                ScreenEffectManager.Instance.PopAllEffectParams();
            }
        }

        /// <summary>
        /// Freezes gameplay for an animation. It disables host input, pauses unit AI, pauses the
        /// stage timer when a stage is loaded, and stops the loot manager and its auto pick when
        /// one exists, then flags the audio engine as in-animation. ResumeFight sets each of these
        /// back.
        /// </summary>
        public void PauseFight()
        {
            HostPlayerController.SetEnable(false);
            StageUnit.AIPause = true;
            StageData stageData = GameStageManager.Instance.CurrentStageData;
            if (stageData != null)
            {
                stageData.PauseTimer = true;
            }

            if (GameLootManager.Instance != null)
            {
                GameLootManager.Instance.Active = false;
                GameLootManager.Instance.AutoPickSwitch = false;
            }

            AudioEngine.SetInAnimationRTPC(true);
        }


        //true    //BGM,音效,GFX 全静音
        //false   //静音解除
        public void MuteGameAudio(bool mute)
        {
            AudioEngine.AnimationMuteGameAudio(mute);
        }


        //mute  //true=静音,解除静音化
        //setAudioFlag   //音频的分类标记
        public void SetAnimAudio(bool mute, int setAudioFlag)
        {
            // Flag bits are tested independently: 1 selects in-game audio and 2 selects GFX audio,
            // so 3 applies mute to both and 0 does nothing.
            if ((1 & setAudioFlag) != 0)
            {
                AudioEngine.AnimationMuteIngame(mute);
            }

            if ((2 & setAudioFlag) != 0)
            {
                AudioEngine.AnimationMuteGFX(mute);
            }            
        }

        public void IngameMusic_UnMute()
        {
            AudioEngine.IngameMusic_UnMute();
        }

        public void PlayTouchSense(int id)
        {
            TouchSensePlayer.Play(id);
        }

        /// <summary>
        /// Maps flag bits to unit type codes and sets every unit of those types to the requested
        /// visibility. When hiding, it then shows again the character resources of animations still
        /// running, so the animation's own actors stay visible. A flag with no known bit returns
        /// before any unit is touched.
        /// </summary>
        public void HideOthers(bool hide, int hideOthersflag)
        {
            var objectTypes = _GetHideObjectTypes(hideOthersflag);
            if (objectTypes.Count == 0)
            {
                return;
            }

            _HideObjectByTypes(objectTypes, hide);

            if (hide)
            {
                // Runs after the hide pass so that its visibility changes are the last ones
                // applied.
                _ShowAnimObjects(hideOthersflag);
            }
        }

        /// <summary>
        /// Each set bit adds its unit type codes. For example, flag 5 (bits 1 and 4) yields [16,
        /// 70], and flag 2 alone yields two codes, [66, 72]. Bits above 8 are ignored.
        /// </summary>
        List<int> _GetHideObjectTypes(int hideOthersflag)
        {
            List<int> objectTypes = new List<int>();

            if ((1 & hideOthersflag) != 0)
            {
                objectTypes.Add(16);
            }

            if ((2 & hideOthersflag) != 0)
            {
                objectTypes.Add(66);
                objectTypes.Add(72);
            }

            if ((4 & hideOthersflag) != 0)
            {
                objectTypes.Add(70);
            }

            if ((8 & hideOthersflag) != 0)
            {
                objectTypes.Add(65);
            }

            return objectTypes;
        }

        void _HideObjectByTypes(List<int> objectTypes, bool hide)
        {
            GameStageUnitManager.Instance.IterateTransformObjects(objectTypes, (transformObject) =>
            {
                // Each iterated transform object is treated as a StageUnit, and its visibility is
                // set directly from hide.
                var stageUnit = transformObject as StageUnit;
                if (hide)
                    stageUnit.Visible = false;
                else
                    stageUnit.Visible = true;

                return true;
            });
        }

        /// <summary>
        /// Walks every not-finished animation controller and sets each AnimCharacter resource in
        /// its context visible. Other resource kinds and controllers without a context are left as
        /// they are, and the flag argument does not narrow this.
        /// </summary>
        void _ShowAnimObjects(int hideOthersflag)
        {
            List<AnimController> animControllers = TLAnimRuntimeManager.GetNotFinishedAnims();
            for (var i = 0; i < animControllers.Count; i++)
            {
                var context = animControllers[i].Context;
                if (context != null)
                {
                    Dictionary<string, AnimResource>.Enumerator enumerator = context.ResourcesDict.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        AnimResource animResource = enumerator.Current.Value;
                        if (animResource is AnimCharacter)
                        {
                            animResource.Visible = true;
                        }
                    }
                }
            }         
        }

        public void ResumeFight()
        {
            StageUnit.AIPause = false;
            HostPlayerController.SetEnable(true);
            StageData stageData = GameStageManager.Instance.CurrentStageData;
            if (stageData != null)
            {
                stageData.PauseTimer = false;
            }
            if (GameLootManager.Instance != null)
            {
                GameLootManager.Instance.Active = true;
                GameLootManager.Instance.AutoPickSwitch = true;
            }

            AudioEngine.SetInAnimationRTPC(false);         
        }

        #region Handlers

        /// <summary>
        /// Only templates marked PlayOnce are recorded. The role-scoped user value "anim_" plus the
        /// template id, for example "anim_1203" for id 1203, is set to 1 when it still reads 0, the
        /// default used when it is absent.
        /// </summary>
        public void AnimFinish(AnimRuntimeContext context)
        {
            // save play record
            if (context.Template.anim_skip_type == AnimSkipType.PlayOnce)
            {
                //标记剧情已播放过
                int play_once = GameUserConfigManager.Instance.LoadRoleValue("anim_" + context.Template.id, 0);
                if (play_once == 0)
                {
                    GameUserConfigManager.Instance.SaveRoleValue("anim_" + context.Template.id, 1);
                }
            }
        }

        /// <summary>
        /// Play permission depends only on the flag: a play-once request is refused and any other
        /// is allowed, and the id is not consulted.
        /// </summary>
        public bool CanPlayAnim(int id, bool playonce)
        {
            return !playonce;
        }

        /// <summary>
        /// Does nothing; play-once records are written by AnimFinish.
        /// </summary>
        public void SavePlayRecord(int id, bool playonce)
        {
        }

        #endregion

        #region 唤醒屏及对应控制操作
        // 唤醒屏
        public void ScreenFadeOut(Color color, float duration, Action onFinish)
        {
            // Arms a fade-out that Tick advances, with nothing drawn until the next Tick. Calling
            // again restarts from alpha 0 and replaces the earlier callback, which then never
            // runs.
            _fadeColor = color;
            _fadeOutDuration = duration;
            _onFadeOutFinished = onFinish;
            _fadeOut = true;
            _fadeOutTime = 0.0f;
        }

        public void ScreenFadeIn(float duration, Action onFinish)
        {
            // Arms a fade-in toward transparency using the stored fade color. Restarting replaces
            // any pending callback, and nothing changes on screen until the next Tick.
            _fadeInDuration = duration;
            _onFadeInFinished = onFinish;
            _fadeIn = true;
            _fadeInTime = 0.0f;
        }

        #endregion

    
        #region 固化配置及设置


        //当前职业可能存在球形光效，或其他光效的挂载偏移配置，可获取后返回至解析处应用。
        public Vector3 GetCurrentCareerOffset()
        {
            // Reads the host player's career and gender, finds the career's index in the config,
            // and returns the offset at that index from the male or female array. careerTypes,
            // offSets and female_offSets are read as parallel lists indexed alike.
            var playerUnit = PlayerManager.Instance.GetHostPlayer();
            var career = playerUnit.Career;
            GenderType gender = PlayerManager.Instance.GetHostPlayer().Gender;

            // A config registered in AnimConfigCollection takes precedence; metadata is converted
            // only when none is registered.
            var config = AnimConfigCollection.Instatnce.GetConfig(typeof(AnimCareerConfig)) as AnimCareerConfig;
            if (config == null)
            {
                config = this.GetAnimCareerConfig();
            }

            if (config != null)
            {
                for (var i = 0; i < config.careerTypes.Count; i++)
                {
                    // The first matching career wins. A gender other than Male or Female does not
                    // return at that index, so the search continues and ends in Vector3.zero when
                    // nothing returns.
                    if (config.careerTypes[i] == (int)career)
                    {
                        if (gender == GenderType.Male)
                        {
                            return config.offSets[i];                         
                        }
                        else if (gender == GenderType.Female )
                        {
                            return config.female_offSets[i];
                        }
                    }
                }
            }

            return Vector3.zero;
        }

        /// <summary>
        /// Pauses AI only, without the input, timer, loot or audio changes that PauseFight makes.
        /// </summary>
        public void JustStopAI()
        {
            StageUnit.AIPause = true;
        }

        #endregion

        #region CommonSelectorPage

        /// <summary>
        /// Entries are appended without a duplicate check, so GetStageName returns the first name
        /// added for an id.
        /// </summary>
        public void AddStageConfig(int id, string name)
        {
            if (_stageConfigs == null)
            {
                _stageConfigs = new List<KeyValuePair<int, string>>();
            }
            _stageConfigs.Add(new KeyValuePair<int, string>(id, name));
        }

        public IEnumerable<KeyValuePair<int, string>> GetStageConfigs()
        {
            if (_stageConfigs == null)
            {
                _stageConfigs = new List<KeyValuePair<int, string>>();
            }
            return _stageConfigs;
        }

        List<KeyValuePair<int, string>> _stageConfigs;
        /// <summary>
        /// Linear search over the stage list; an unknown id gives an empty string.
        /// </summary>
        public string GetStageName(int id)
        {
            foreach (KeyValuePair<int, string> keyValue in GetStageConfigs())
            {
                if (keyValue.Key == id)
                {
                    return keyValue.Value;
                }
            }
            return string.Empty;
        }
        #endregion

        #region CommonSelector


        public void ShowIrrelevantCharacter(StoryBoard storyBoard)
        {
            // Animation 不隐藏 gadget, TLAnimAPI 里的 AnimGadget 是空实现, 隐藏无意义
        }

        public void HideIrrelevantCharacter(StoryBoard storyBoard)
        {
            // Animation 不隐藏 gadget, TLAnimAPI 里的 AnimGadget 是空实现, 隐藏无意义
        }

        public AnimStage CurrentStage()
        {
            if (StageManager.Instance.CurrentStage != null)
            {
                return new AnimStage(new TLAnimStage(StageManager.Instance.CurrentStage));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This is an iterator, so nothing is looked up until the caller enumerates. Monsters whose
        /// template id also has an AnimationBossTemplate are left out.
        /// </summary>
        public IEnumerable<AnimDisplayInfo> GetMonstersInStage(int id)
        {
            List<StageUnitMetadata> stageUnitMetas = null;
            int currentStageId = id;
            StageTemplate stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(id);
            if (stageTemplate != null)
            {
                // Main stage pass: each normal monster becomes an entry keyed by its template id
                // and instance id, and entries that are not NormalMonsterMetadata are skipped.
                stageUnitMetas = stageTemplate.normalMonsterDatas;
                foreach (var stageUnitMeta in stageUnitMetas)
                {
                    var monsterMeta = stageUnitMeta as NormalMonsterMetadata;
                    if (monsterMeta != null)
                    {
                        var monsterTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(monsterMeta.monsterTemplateID);
                        if (monsterTemplate != null)
                        {
                            if (MetadataManager.Instance.GetTemplate<AnimationBossTemplate>(monsterTemplate.id) != null)
                            {
                                // Inside an iterator, continue skips this monster without yielding
                                // it.
                                continue;
                            }
                        }

                        AnimDisplayInfo animDisplayInfo = new AnimDisplayInfo()
                        {
                            id = monsterMeta.monsterTemplateID,
                            InstanceId = monsterMeta.id,
                            Name = monsterTemplate != null ? monsterTemplate.present.Name : string.Empty
                        };

                        yield return animDisplayInfo;
                    }
                }
            }

            // sub stage units
            if (stageTemplate != null)
            {
                // Second pass: the stage template is searched for a unit using the stage id as a
                // string. When one exists, the loot manager maps the stage and that unit to a
                // portal-gate stage, whose monsters are listed with the same boss filter.
                var stageUnitMeta = stageTemplate.FindStageUnit(currentStageId.ToString());
                if (stageUnitMeta != null)
                {
                    int subStageUnitId = GameLootManager.Instance.GetPortalGateStageID(currentStageId, stageUnitMeta.id);
                    stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(subStageUnitId);
                    stageUnitMetas = stageTemplate.normalMonsterDatas;
                    foreach (var stageMeta in stageUnitMetas)
                    {
                        var monsterMeta = stageMeta as NormalMonsterMetadata;
                        if (monsterMeta != null)
                        {
                            var monsterTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(monsterMeta.monsterTemplateID);
                            if (monsterTemplate != null)
                            {
                                if (MetadataManager.Instance.GetTemplate<AnimationBossTemplate>(monsterTemplate.id) != null)
                                {
                                    continue;
                                }
                            }

                            AnimDisplayInfo animDisplayInfo = new AnimDisplayInfo()
                            {
                                id = monsterMeta.monsterTemplateID,
                                InstanceId = monsterMeta.id,
                                Name = monsterTemplate != null ? monsterTemplate.present.Name : string.Empty
                            };

                            yield return animDisplayInfo;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no stage is loaded.
        /// </summary>
        public void SwitchToMainStage()
        {
            var currentStage = CurrentStage();
            if (currentStage != null)
            {
                currentStage.SwitchTo();
            }
        }

        #endregion

        #region CommonScenePage

        public IEnumerable<KeyValuePair<int, string>> GetSceneConfigs()
        {
            // Returns the list field itself, so entries added later show up in later enumerations.
            return this._sceneConfigs;
        }

        public string GetSceneName(int id)
        {
            // The first pair with the id wins; an empty string is returned when none matches.
            foreach (var pair in _sceneConfigs)
            {
                if (pair.Key == id) return pair.Value;
            }
            return string.Empty;
        }

        List<KeyValuePair<int, string>> _sceneConfigs;
        #endregion

        #region CommonHeroPage

        /// <summary>
        /// Only index 0 yields a hero, and only while a host player exists; that player is wrapped
        /// under id 0. initialOrder does not change the result.
        /// </summary>
        public AnimHero GetHeroAtIndex(int index, bool initialOrder)
        {
            if (index == 0)
            {
                var playerUnit = GameStageUnitManager.Instance.HostPlayer;
                if (playerUnit != null )
                {
                    var hero = new AnimHero(0, @"猎人");
                    hero.SetImplement(new TLAnimHero(playerUnit));
                    return hero;
                }
            }

            return null;
        }

        public AnimHero GetOnlyHeroWithTypeId(int id)
        {
            // Always returns null.
            return null;
        }

        public IEnumerable<KeyValuePair<int, string>> GetHeroConfigs()
        {
            return this._heroConfigs;
        }

        public string GetHeroName(int id)
        {
            foreach (var pair in _heroConfigs)
            {
                if (pair.Key == id) return pair.Value;
            }
            return string.Empty;
        }

        List<KeyValuePair<int, string>> _heroConfigs;

        #endregion

        #region CommonMonsterPage

        /// <param name="id">Monster Metadata模板Id</param>
        /// <param name="name">Monster Metadata根据模板Id和关卡Id得到的名称</param>
        public void AddMonsterConfig(int id, string name)
        {
            // Appends without checking for duplicates, so GetMonsterName returns the first name
            // stored for an id.
            _monsterConfigs.Add(new KeyValuePair<int, string>(id, name));
        }

        public IEnumerable<KeyValuePair<int, string>> GetMonsterConfigs()
        {
            return this._monsterConfigs;
        }

        public string GetMonsterName(int id)
        {
            foreach (var pair in _monsterConfigs)
            {
                if (pair.Key == id) return pair.Value;
            }
            return string.Empty;
        }

        List<KeyValuePair<int, string>> _monsterConfigs;

        /// <summary>
        /// Lazy iterator over the units of type code 66. Units that are not Monster instances are
        /// skipped, and a new wrapper is made for each one on every enumeration.
        /// </summary>
        public IEnumerable<AnimMonster> GetAllMonsters()
        {
            StageUnitTable.TypedUnitEnumerator monsterEnumerator = StageUnitManager.Instance.GetStageUnits(66);
            while (monsterEnumerator.MoveNext())
            {
                var monsterUnit = monsterEnumerator.Current as Monster;
                if (monsterUnit == null) continue;

                var animMonster = new AnimMonster(new TLAnimMonster(monsterUnit));
                yield return animMonster;
            }
        }

        /// <summary>
        /// Looks up the unit of type code 66 with the given in-stage id; presentId is used only in
        /// the error message written when no unit is found.
        /// </summary>
        public AnimMonster GetOnlyMonster(int presentId, int idInStage)
        {
            AnimMonster animMonster = null;

            StageUnit unit = StageUnitManager.Instance.GetStageUnit(66, idInStage);
            if (unit != null)
            {
                animMonster = new AnimMonster(new TLAnimMonster((object)unit as Monster));
            }

            if (animMonster == null)
            {
                Console.Error.WriteLine("Failed to get animMonster for animMonster with present id: {0} , id in  stage: {1}", presentId, idInStage);
            }
            return animMonster;
        }
        #endregion

        #region CommonNPCPage

        public IEnumerable<KeyValuePair<int, string>> GetNPCConfigs()
        {
            return _npcConfigs;
        }

        public string GetNPCName(int id)
        {
            foreach (var pair in _npcConfigs)
            {
                if (pair.Key == id) return pair.Value;
            }
            return string.Empty;
        }

        List<KeyValuePair<int, string>> _npcConfigs;

        /// <summary>
        /// Scans units of type code 66 for Monster instances whose ID has an NPCTemplate. It
        /// returns the wrapper only when exactly one matches, and null when none match. The id
        /// argument is not part of the match.
        /// </summary>
        public AnimNPC GetOnlyNPCWithTypeId(int id)
        {
            AnimNPC animNPC = null;
            StageUnitTable.TypedUnitEnumerator stageUnitEnumerator = StageUnitManager.Instance.GetStageUnits(66);
            while (stageUnitEnumerator.MoveNext())
            {
                var monster = stageUnitEnumerator.Current as Monster;
                if (monster == null) continue;

                NPCTemplate npcTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(monster.ID);
                if (npcTemplate == null) continue;

                if (animNPC != null)
                {
                    // A second match ends the search with null instead of picking one of the two.
                    return null;
                }

                animNPC = new AnimNPC(new TLAnimNPC(monster));
            }
            return animNPC;
        }

        #endregion
        
        #region CommonGadgetPage

        /// <summary>
        /// This is lazy like GetMonstersInStage. Each gadget's ID is its template id and it drives
        /// the live gadget of its instance id, if spawned. Names read "name (instance id)".
        /// </summary>
        public IEnumerable<AnimGadget> GetGadgets(int stageId)
        {
            // Non-gadget metadata and gadgets without a template are skipped. GetGadgetInstance
            // may find no spawned unit, and the wrapper is still yielded with that result.
            StageTemplate stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(stageId);
            if (stageTemplate != null)
            {
                foreach (StageUnitMetadata stageUnit in stageTemplate.gadgets)
                {
                    GadgetMetadata gadgetMetaData = stageUnit as GadgetMetadata;
                    if (gadgetMetaData != null)
                    {
                        GadgetTemplate gadgetTemplate = MetadataManager.Instance.GetTemplate<GadgetTemplate>(gadgetMetaData.gadgetTemplateID);
                        if (gadgetTemplate != null)
                        {
                            AnimGadget animGadget = new AnimGadget(gadgetTemplate.id, gadgetTemplate.id, stageId,
                                string.Format("{0} ({1})", gadgetTemplate.present.Name, gadgetMetaData.id));
                            animGadget.SetImplement(new TLAnimGadget(GetGadgetInstance(gadgetMetaData.id)));
                            yield return animGadget;
                        }
                    }
                }
            }
        }

        //只有参与流程的才能选取到
        public AnimGadget GetGadgetWithId(int stageId, int gadgetId)
        {
            // Enumerates GetGadgets, so it matches on template id and returns the first hit, which
            // also stops the enumeration. When several instances share one template, only the
            // first can be reached this way.
            foreach (var gadget in this.GetGadgets(stageId))
            {
                if (gadget.ID == gadgetId)
                {
                    return gadget;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Builds the same "name (instance id)" label as GetGadgets for the first gadget whose
        /// template id equals id; a template named N placed as instance 12 gives "N (12)". Returns
        /// an empty string when none matches.
        /// </summary>
        public string GetGadgetName(int id, int stageId)
        {
            StageTemplate stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(stageId);
            if (stageTemplate != null)
            {
                foreach (StageUnitMetadata stageUnit in stageTemplate.gadgets)
                {
                    GadgetMetadata gadgetMetaData = stageUnit as GadgetMetadata;
                    if (gadgetMetaData != null)
                    {
                        GadgetTemplate gadgetTemplate = MetadataManager.Instance.GetTemplate<GadgetTemplate>(gadgetMetaData.gadgetTemplateID);
                        if (gadgetTemplate != null && gadgetTemplate.id == id)
                        {
                            return string.Format("{0} ({1})", gadgetTemplate.present.Name, gadgetMetaData.id);
                        }
                    }
                }
            }
            return string.Empty;
        }
        
        Gadget GetGadgetInstance(int id)
        {
            // Looks the instance id up among units of type code 68; the result is null when the
            // unit is missing or is not a Gadget.
            return StageUnitManager.Instance.GetStageUnit(68, id) as Gadget;
        }

        /// <summary>
        /// Maps each state id to an "id: (animation)" label; state 3 with animation walk gives "3:
        /// (walk)". A template id of 0 or less, or an unknown template, gives an empty dictionary.
        /// Two states with the same id make Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<int, string> GetGadgetStates(int templateId)
        {
            Dictionary<int, string> states = new Dictionary<int, string>();

            if (templateId > 0)
            {
                var template = MetadataManager.Instance.GetTemplate<GadgetTemplate>(templateId);
                if (template != null)
                {
                    foreach (GadgetTemplate.StateData state in template.states)
                    {
                        states.Add(state.stateID, string.Format("{0}: ({1})", state.stateID, state.animationName));
                    }
                }
            }

            return states;
        }

        #endregion

        #region CommonResPage

        public IEnumerable<KeyValuePair<int, string>> GetExternalResConfigs()
        {
            // Yields nothing.
            yield break;
        }


        /// <summary>
        /// Returns the text after the last "Assetbundles/" marker, or the input unchanged when that
        /// leaves fewer than two pieces; "D:/proj/Assetbundles/role/a.unity3d" becomes
        /// "role/a.unity3d".
        /// </summary>
        public string ConvertResourcePath(string fullPath)
        {
            string resPath = fullPath;
            // The split is ordinal and case-sensitive, and empty pieces are dropped, so a path
            // that begins with the marker leaves one piece and is returned unchanged.
            string[] pathParts = resPath.Split(new string[] { @"Assetbundles/" }, StringSplitOptions.RemoveEmptyEntries);
            if (pathParts.Length >= 2)
            {
                return pathParts[pathParts.Length - 1];
            }
            else
            {
                return resPath;
            }
        }

        #endregion

        #region CommonEffectPage

        public bool IsCameraEffectSupported(Anim.CurveType curveType)
        {
            // Every curve type is reported as supported.
            return true;
        }

        #endregion

        public Dictionary<string, string> CharacterBuiltinActions
        {
            // Returns the shared static dictionary itself, so a change made through it affects
            // every instance.
            get
            {
                return _characterActionNames;
            }
        }
        static readonly Dictionary<string, string> _characterActionNames = new Dictionary<string, string>()
        {
            {"ZHEYAN", "遮眼"},
            {"ZHAYAN", "眨眼"},
            {"KUQI", "哭泣"},
            {"KUQI02", "哭泣02"},
            {"KUQI03", "哭泣03"},
        };
        
        
        #region CommonUIPage

        public Dictionary<string, string> AllOfUI 
        {
            get
            {
                // Each read builds a new one-entry dictionary and stores it in uiDict, so
                // dictionaries returned earlier are separate objects.
                uiDict = new Dictionary<string, string>();
                uiDict.Add("BossInfo", "BOSS状态");
                return uiDict;
            }
        }

        Dictionary<string, string> uiDict;

        public bool UIAvailable()
        {
            // False inside the animation editor, so every UI method below becomes a no-op there.
            return !AnimManager.Instance.IsEditor;            
        }

        public void ShowSubtitle(string content, float duration)
        {
            if (this.UIAvailable())
            {
                UIAnimationController controller = UIControllerManager.Instance.GetController<UIAnimationController>();
                // An empty or null subtitle is ignored and leaves the controller's visibility
                // unchanged.
                if (controller != null && !string.IsNullOrEmpty(content))
                {
                    controller.ShowSubtitle(content, duration);
                    controller.Visible = true;
                }
            }
        }
        
        public string ToLocale(string text)
        {
            // Returns the text unchanged.
            return text;
        }

        /// <summary>
        /// Deactivates the GameObjects of the UI cameras for layers 20 through 23 inclusive,
        /// skipping layers without a camera. ShowIrrelevantUI reactivates the same range, and all
        /// does not change the range.
        /// </summary>
        public void HideIrrelevantUI(bool all)
        {
            if (this.UIAvailable())
            {
                for (int uiLayer = 20; uiLayer <= 23; uiLayer++)
                {
                    Camera uiCam = UICameraManager.Instance.GetUICamera((UILayer)uiLayer);
                    if (uiCam != null)
                    {
                        uiCam.gameObject.SetActive(false);
                    }
                }
            }
        }

        public void ShowIrrelevantUI(bool all)
        {
            if (this.UIAvailable())
            {
                for (int uiLayer = 20; uiLayer <= 23; uiLayer++)
                {
                    Camera uiCam = UICameraManager.Instance.GetUICamera((UILayer)uiLayer);
                    if (uiCam != null)
                    {
                        uiCam.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Only the "BossInfo" UI is handled. parameter must parse as an integer
        /// AnimationBossTemplate id, such as "5001"; a non-numeric parameter or an unknown id shows
        /// nothing. The boss name, skill and gfx type go to the boss name controller before it is
        /// placed at position and shown.
        /// </summary>
        public void ShowUI(string ui, AnimTemplate template, string parameter, Vector2 position)
        {
            if (this.UIAvailable() && ui == "BossInfo")
            {
                int id = 0;
                if (int.TryParse(parameter, out id))
                {
                    AnimationBossTemplate bossTemplate = MetadataManager.Instance.GetTemplate<AnimationBossTemplate>(id);
                    if (bossTemplate != null)
                    {
                        UIBossNameController controller = UIControllerManager.Instance.GetController<UIBossNameController>();
                        if (controller != null)
                        {
                            string bossName = bossTemplate.boss_name;
                            string bossSkill = bossTemplate.boss_skill;
                            int bossShowType = bossTemplate.gfx_type;

                            controller.SetNameSkill(bossName, bossSkill, bossShowType);
                            controller.SetScreenPosition(position);
                            controller.Visible = true;
                        }
                    }
                }
            }
        }

        public void HideUI(string ui, AnimTemplate template)
        {
            // Hides the boss name controller for "BossInfo"; other UI names are ignored.
            if (this.UIAvailable() && ui == "BossInfo")
            {
                UIBossNameController controller = UIControllerManager.Instance.GetController<UIBossNameController>();
                if (controller != null)
                {
                    controller.Visible = false;
                }
            }
        }

        public void SetLetterBoxVisible(bool visible)
        {
            if (this.UIAvailable())
            {
                UIAnimationController controller = UIControllerManager.Instance.GetController<UIAnimationController>();
                if (controller != null)
                {
                    // Clears any subtitle before changing visibility, so a subtitle shown earlier
                    // does not reappear with the letterbox.
                    controller.ShowSubtitle(string.Empty, 0);
                    controller.Visible = visible;
                }
            }
        }

        public float ScreenRatio
        {
            // The same fixed ratio is returned on every read.
            get { return 2.2f; }
        }

        /// <summary>
        /// The skip callback is not stored, so it is never invoked.
        /// </summary>
        public void SetSkipEnable(System.Action onSkip)
        {
        }
        #endregion
    }

}
