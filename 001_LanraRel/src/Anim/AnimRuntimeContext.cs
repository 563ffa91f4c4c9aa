/*
 * Gathers and prepares one playback's resources. Callers register input resources by key, and Init
 * links the storyboard and may pause the fight. _LoadResources then walks the template units: each
 * unit is mapped to an existing game object, replaced by a dead-hero model, loaded asynchronously,
 * or skipped. Each unit reports to OnResourceLoaded, and when the count reaches the unit total,
 * OnAllResourceInited sets the origin, turns AI off and fires both callbacks. Finish reverses
 * this: it stops sounds, finishes every resource, releases inputs, destroys the rest and shows
 * hidden dead characters again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Anim
{
    public class AnimRuntimeContext : AnimContextBase
    {
        private IAnimAPI api;

        /// <summary>
        /// Number of units reported so far. OnAllResourceInited fires when it equals the unit
        /// total, and units that produced no resource still count. Nothing here resets it.
        /// </summary>
        private int loadedCount;

        private Action onInitFinished;

        private Action onResourcesLoaded;

        private readonly List<AnimResource> inputResources = new List<AnimResource>();

        /// <summary>
        /// Game characters that were already dead when the animation started; they stay hidden
        /// during playback and are shown and released again in Finish.
        /// </summary>
        private readonly List<AnimCharacter> hiddenDeadCharacters = new List<AnimCharacter>();

        public void Init(StoryBoard storyBoard, Action onFinished)
        {
            // With a null storyboard nothing is stored, so onInitFinished stays unset and
            // OnAllResourceInited has no controller callback to call.
            if (storyBoard == null)
            {
                return;
            }

            this.storyBoard = storyBoard;
            onInitFinished = onFinished;
            api = AnimManager.Instance.API;
            PauseFightIfNeed();
        }

        private void PauseFightIfNeed()
        {
            // 入战战斗计时器暂停
            if (!template.pause_fight || TickType != AnimTickType.AnimTicking)
            {
                return;
            }

            // Reached only with pause_fight set and AnimTicking. Any unit with move_to_start
            // cancels the pause, even one listed after a camera unit. Otherwise the fight pause,
            // animation audio and hiding of others are switched on only when some camera unit is
            // enabled at runtime.
            bool hasCamera = false;
            foreach (var unit in template.units)
            {
                if (unit != null && unit.move_to_start)
                {
                    return;
                }

                if (unit != null && unit.type == AnimUnitType.AnimUnitCamera && !unit.disable_in_runtime)
                {
                    hasCamera = true;
                }
            }

            if (hasCamera)
            {
                api.PauseFight();
                AnimManager.Instance.API.SetAnimAudio(true,template.setAudioflag);
                AnimManager.Instance.API.HideOthers(true,template.hideOthersflag);
              }
        }

        /// <summary>
        /// Runs once, when the last unit reports. The origin is set before onInitFinished because
        /// the controller reads Position and Rotation in that callback. AI is turned off for every
        /// character, then the controller callback runs before the one given to _LoadResources.
        /// </summary>
        private void OnAllResourceInited()
        {
            // init position && rotation
            InitPositionAndRotation(template.start_unit_guid);

            // ai disable
            foreach (AnimResource r in resources.Values)
            {
                if (r != null && r is AnimCharacter)
                {
                    (r as AnimCharacter).SetAIEnabled(false);
                }
            }

            if (onInitFinished != null)
            {
                onInitFinished();
            }

            if (onResourcesLoaded != null)
            {
                onResourcesLoaded();
            }
        }

        public void Finish()
        {
            // Sounds are stopped only when a camera resource exists and the storyboard records
            // that it played them.
            AnimCamera camera = GetResourceOfType(AnimUnitType.AnimUnitCamera) as AnimCamera;
            if (camera != null)
            {
                if (storyBoard.is2DSoundPlayed)
                {
                    api.Stop2DSound(0);
                }

                if (storyBoard.isBGMPlayed)
                {
                    api.StopBGM(0);
                }
            }

            // Each resource is finished, and characters get AI back. Input resources are released
            // from the animation, and anything that is not an input is destroyed, along with
            // characters flagged deadBeforeAnim. Dead-hero models leave CreateDeadHero with Input
            // false and deadBeforeAnim true, so they are destroyed either way.
            foreach (AnimResource r in resources.Values)
            {
                if (r != null)
                {
                    r.Finish();

                    // enable AI
                    if (r is AnimCharacter)
                    {
                        (r as AnimCharacter).SetAIEnabled(true);
                    }

                    // 脱离动画为自由资源
                    if (r.Input)
                    {
                        r.ReleaseFromAnim();
                    }

                    // 非输入资源移除
                    if (!r.Input || (r is AnimCharacter && (r as AnimCharacter).deadBeforeAnim))
                    {
                        r.Destroy();
                    }
                }
            }

            // The real characters hidden in InitResources are shown again and released. The list
            // and the resource map are then emptied before the API is told the animation ended.
            foreach (AnimCharacter c in hiddenDeadCharacters)
            {
                c.Visible = true;
                c.ReleaseFromAnim();
            }

            hiddenDeadCharacters.Clear();

            resources.Clear();

            api.AnimFinish(this);
        }

        /// <summary>
        /// A null or empty key drops the resource entirely. Otherwise it is marked as input and
        /// kept until InitResources matches its key to a unit, so registration has to happen before
        /// resources load.
        /// </summary>
        public void AddInputResource(string key, AnimResource resource)
        {
            if (!string.IsNullOrEmpty(key))
            {
                resource.Key = key;
                resource.Input = true;
                inputResources.Add(resource);
            }
        }

        protected override void _LoadResources(Action onLoaded)
        {
            onResourcesLoaded = onLoaded;
            InitResources(template.units);
        }

        /// <summary>
        /// Each entry of units, null or not, leads to exactly one OnResourceLoaded call, either
        /// directly or from a load callback; completion fires only when the count reaches
        /// units.Length. A null or empty array reports nothing, so the init callbacks are not
        /// reached from here.
        /// </summary>
        private void InitResources(AnimUnit[] units)
        {
            if (units == null)
            {
                return;
            }

            // Caller-supplied inputs are mapped first and take the GUID of the unit with their
            // key. A resource whose key finds no unit, or only a non-input unit, stays out of the
            // map and is not used.
            foreach (AnimResource r in inputResources)
            {
                // 必须保证动画编辑器里配了对应类型单位
                AnimUnit u = FindUnitWithKey(r.Key);
                if (u != null && u.input)
                {
                    r.GUID = u.guid;
                    resources.Add(r.GUID, r);
                }
            }

            for (int i = 0; i < units.Length; ++i)
            {
                // unit is declared inside the loop body, so each load callback below captures its
                // own unit. Null, UI and play-control entries report immediately with no resource.
                AnimUnit unit = units[i];

                // UI和程控单元暂不创建资源
                if (unit == null || unit.type == AnimUnitType.AnimUnitUI || unit.type == AnimUnitType.AnimUnitPlayControl)
                {
                    // 忽略掉资源
                    OnResourceLoaded(null, unit, units.Length);
                    continue;
                }

                bool isDeadHero = false;

                // 过场输入资源
                if (unit.input)
                {
                    AnimResource r = null;

                    // A GUID already in the map means a caller-supplied input was matched above.
                    // Otherwise the game is searched, and TryFindResourceWithSameId adds any match
                    // to the map.
                    if (!resources.ContainsKey(unit.guid))
                    {
                        // 查找战斗中相同ID的单位进行申请使用
                        r = TryFindResourceWithSameId(unit);

                        if (r is AnimCharacter)
                        {
                            AnimCharacter chara = r as AnimCharacter;
                            // A found character that is already dead is hidden, taken back out of
                            // the map and kept for Finish. A loaded dead-hero model takes its
                            // place and reports its own completion, which is why isDeadHero skips
                            // the report below.
                            if (chara.IsDead)
                            {
                                chara.Visible = false;
                                isDeadHero = true;
                                r = null;
                                resources.Remove(unit.guid);
                                hiddenDeadCharacters.Add(chara);

                                // 创建一个死亡模型
                                CreateDeadHero(unit, units.Length);
                            }
                        }
                        else if (r == null && unit.type == AnimUnitType.AnimUnitHero)
                        {
                            // A hero unit with nothing found in the game also gets a dead-hero
                            // model.
                            isDeadHero = true;

                            // 创建一个死亡模型
                            CreateDeadHero(unit, units.Length);
                        }
                        else if (r == null)
                        {
                            // Other missing inputs are logged, and the unit still reports with a
                            // null resource so loading can complete.
                            api.LogError("缺少动画输入参数{0}", unit.key);
                        }
                    }
                    else
                    {
                        // Reuses the caller-supplied input matched in the first pass.
                        r = resources[unit.guid];
                    }

                    if (!isDeadHero)
                    {
                        OnResourceLoaded(r, unit, units.Length);
                    }
                }

                // 非输入资源
                if (!unit.input)
                {
                    // 是否游戏逻辑运行时
                    if (!unit.disable_in_runtime)
                    {
                        // Non-input units enabled at runtime load asynchronously and report from
                        // the callback; units disabled at runtime report at once with no resource.
                        AnimManager.Instance.Load(storyBoard, unit, delegate(AnimResource r)
                        {
                            OnNonInputResourceLoaded(r, unit, units.Length);
                        });
                    }
                    else
                    {
                        OnResourceLoaded(null, unit, units.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Binds a newly loaded resource to its unit. It starts hidden, non-scene resources are
        /// parented under the storyboard keeping their local values, and a camera is posed at its
        /// curve's first frame. The resource replaces any map entry with the same GUID. A null
        /// resource is still counted.
        /// </summary>
        private void OnNonInputResourceLoaded(AnimResource r, AnimUnit unit, int unitLength)
        {
            if (r != null)
            {
                Transform transform = r.UnityGameObject != null ? r.UnityGameObject.transform : null;
                r.Key = unit.key;
                r.GUID = unit.guid;
                r.Unit = unit;
                r.SetStoryBoard(storyBoard);
                r.Visible = false;
                r.SetProperty(unit);

                // 加入同一个目标中
                if (!(r is AnimScene) && transform != null)
                {
                    transform.SetParent(storyBoard.transform, false);
                }

                // 保证摄像头的初始状态为轨道播放的第一帧
                if (r is AnimCamera)
                {
                    r.ApplyCurve(r.UnityGameObject.transform, unit, 0);
                }

                resources[r.GUID] = r;
            }

            OnResourceLoaded(r, unit, unitLength);
        }

        private void OnResourceLoaded(AnimResource r, AnimUnit unit, int total)
        {
            // Counted before the null check, so skipped units and failed loads still advance
            // completion. Example: 4 units made of one UI unit, one matched input and two async
            // loads reach 4 only when the later of the two loads calls back.
            loadedCount++;

            if (r != null)
            {
                r.Unit = unit;
                r.SetStoryBoard(storyBoard);
                // 更新一次资源，保证数据对齐
                r.Tick(0);
            }

            if (loadedCount == total)
            {
                OnAllResourceInited();
            }
        }

        /// <summary>
        /// Monster, NPC and gadget lookups need a positive id, and a gadget also needs a stage unit
        /// for its stage id. Hero keys select by party slot: "host" is index 0, "partner2" is index
        /// 2, "hero2" is index 2 with the extra flag true, and any other key falls back to the hero
        /// type id. A stage unit takes the current stage. A match gets the unit's key and GUID, is
        /// marked as input and is added to the map.
        /// </summary>
        private AnimResource TryFindResourceWithSameId(AnimUnit unit)
        {
            AnimResource r = null;
            if (unit.id > 0)
            {
                if (unit.type == AnimUnitType.AnimUnitMonster)
                {
                    r = api.GetOnlyMonster(unit.id, unit.extra_id);
                }
                else if (unit.type == AnimUnitType.AnimUnitNPC)
                {
                    r = api.GetOnlyNPCWithTypeId(unit.id);
                }
                else if (unit.type == AnimUnitType.AnimUnitGadget)
                {
                    AnimUnit stage = FindUnitWithType(AnimUnitType.AnimUnitStage);
                    if (stage != null)
                    {
                        // stage id, gadget id
                        r = api.GetGadgetWithId(stage.id, unit.id);
                    }
                }
            }

            if (unit.type == AnimUnitType.AnimUnitHero)
            {
                if (unit.key == "host")
                {
                    r = api.GetHeroAtIndex(0);
                }
                else if (unit.key != null && unit.key.StartsWith("partner"))
                {
                    // Substring drops the prefix and int.Parse reads the rest. A key with nothing
                    // numeric after the prefix makes int.Parse throw, and a negative index is
                    // ignored.
                    int idx = int.Parse(unit.key.Substring("partner".Length));
                    if (idx >= 0)
                    {
                        r = api.GetHeroAtIndex(idx);
                    }
                }
                else if (unit.key != null && unit.key.StartsWith("hero"))
                {
                    int idx = int.Parse(unit.key.Substring("hero".Length));
                    if (idx >= 0)
                    {
                        r = api.GetHeroAtIndex(idx, true);
                    }
                }
                else
                {
                    r = api.GetOnlyHeroWithTypeId(unit.id);
                }
            }
            else if (unit.type == AnimUnitType.AnimUnitStage)
            {
                r = api.CurrentStage();
            }

            if (r != null)
            {
                r.Key = unit.key;
                r.GUID = unit.guid;
                r.Input = true;
                resources.Add(r.GUID, r);
                return r;
            }

            return null;
        }

        // 创建一个死亡模型
        private void CreateDeadHero(AnimUnit unit, int unitsCount)
        {
            // Picks which party member to rebuild: "host" is index 0 and "partnerN" is N, both
            // without the dead flag, while "heroN" is N with it. Any other key keeps index -1 and
            // reports a null resource at once, so the count still completes.
            int heroIndex = -1;
            bool deadHero = false;

            if (unit.key == "host")
            {
                heroIndex = 0;
                deadHero = false;
            }
            else if (unit.key != null && unit.key.StartsWith("partner"))
            {
                heroIndex = int.Parse(unit.key.Substring("partner".Length));
                deadHero = false;
            }
            else if (unit.key != null && unit.key.StartsWith("hero"))
            {
                heroIndex = int.Parse(unit.key.Substring("hero".Length));
                deadHero = true;
            }

            if (heroIndex >= 0)
            {
                // 创建一个战斗中的人物
                AnimManager.Instance.LoadDeadHero(storyBoard, heroIndex, deadHero,
                    delegate(AnimResource r)
                    {
                        // 标记为动画前死亡
                        if (r is AnimCharacter)
                        {
                            ((AnimCharacter) r).deadBeforeAnim = true;
                        }

                        // The model is registered and counted like a non-input load. Input is
                        // cleared afterwards, so Finish destroys the model instead of releasing
                        // it.
                        OnNonInputResourceLoaded(r, unit, unitsCount);

                        // 让它不输入
                        if (r != null)
                        {
                            r.Input = false;
                        }
                    });
            }
            else
            {
                OnNonInputResourceLoaded(null, unit, unitsCount);
            }
        }

        /// <summary>
        /// The template's start unit supplies the origin when its resource exists and is not a
        /// stage; otherwise the template's own position and Euler angles are used.
        /// </summary>
        private void InitPositionAndRotation(string startGuid)
        {
            // 支持绑定角色移动
            if (!string.IsNullOrEmpty(startGuid) && resources.ContainsKey(startGuid))
            {
                AnimResource r = resources[startGuid];
                if (r != null && !(r is AnimStage))
                {
                    SetPositionAndRotation(r.GetPosition(), r.GetRotation());
                    return;
                }
            }

            SetPositionAndRotation(template.position, Quaternion.Euler(template.euler_angles));
        }

        private void SetPositionAndRotation(Vector3 pos, Quaternion rot)
        {
            // Each part is written only while its manual flag is unset, so manually set values
            // survive.
            if (!manualPosition)
            {
                position = pos;
            }

            if (!manualRotation)
            {
                rotation = rot;
            }
        }
    }
}
