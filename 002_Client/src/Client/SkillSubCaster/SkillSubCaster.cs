/*
 * Represents one spawned skill effect object built from a single SubCasterEffectData record. The
 * constructor snapshots the spawning caster's ID and six stats, starts an FSM, loads a visual
 * effect and reads a minimum ground-probe radius from the client config. Its lifecycle is driven
 * by the FSM: Tick advances it, CastSkill and InputFSMEvent feed it events, and IsDead, IsDisapper
 * and IsActive read its current state. Callers place it with FixRelativeTransform, which uses
 * SubIndex and Count to fan several copies across AngleRange. Camp must be set so
 * UpdateCollisionLayerMask can build the mask used by CollisionDetect. Caster lookups go through
 * the player, pet and NPC managers by ID, and fall back to the stat snapshot when no live
 * character matches.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Lua;
using Unique;
using Unique.Skill;
using Unique.Expression;
using Client.Character;
using Metadata;
using Unique.Physics;

namespace Client.SkillSubCaster
{
    public class SkillSubCaster : TransformObject, IVariableProvider, ISkillCaster, ISkillParticipant
    {        
        /// <summary>
        /// Source record for nearly every configuration property. It is assigned once in the
        /// constructor and never replaced, so the getters below read it directly without null
        /// checks.
        /// </summary>
        SubCasterEffectData _data;
        /// <summary>
        /// ID of the spawning caster, copied at construction; it stays 0 when no caster is passed.
        /// It doubles as this object's participant ID and is the key GetCharacterCaster looks up.
        /// </summary>
        int _skillCasterID;
        /// <summary>
        /// Backing field for Camp. It only changes through the setter, so the collision mask is
        /// rebuilt on every change.
        /// </summary>
        EffectCampType _camp;        
        FSM _FSM;
        /// <summary>
        /// Visual effect owned by this object. It is null before LoadGFX and after UnloadGFX, which
        /// is why every GFX helper checks it first.
        /// </summary>
        GFX _gfx;
        // 最小的PhysicsRadius
        float _minPhysicsRadius;
        /// <summary>
        /// 记录施法者的数值    
        /// </summary>
        Hashtable _casterVariableValues;

        /// <summary>
        /// Runs the full two-argument constructor first, so Receiver is assigned only after the FSM
        /// is set up and the effect is loaded.
        /// </summary>
        public SkillSubCaster(ISkillReceiver receiver, SubCasterEffectData data, ISkillCaster skillCaster)
            : this(data, skillCaster)
        {            
            Receiver = receiver;
        }

        public SkillSubCaster(SubCasterEffectData data, ISkillCaster skillCaster)
        {
            // Default floor for the ground-probe radius in FixRelativeTransform; it is replaced by
            // the client config value further down when that config exists.
            _minPhysicsRadius = 0.05f;
            // Created before the caster check because recordCasterVariableValues writes into it.
            _casterVariableValues = new Hashtable();
            
            // Must be assigned before any Data or GFX property is read below, since all of them
            // dereference _data.
            _data = data;
            // A null caster leaves the ID at 0 and the stat snapshot empty. GetVariableValue then
            // falls back to 1 for every key unless ID 0 resolves to a live character.
            if (skillCaster != null)
            {
                _skillCasterID = skillCaster.GetSkillParticipantID();
                recordCasterVariableValues(skillCaster);
             }

            // 开始子施法器的FSM
            _FSM = new FSM(this);
            _FSM.Reset();

            // ISkillCaster初始化
            SkillCastType = SkillCastType.None;
            // These public setters start at zero. DoCastSkillEffecting passes their current values
            // on to every sub caster or summon it spawns.
            SkillID = 0;
            SkillLevel = 0;
            SkillIdentity = 0;

            // 碰撞类型设置
            CollisionLayerMask = 0;

            // 初始化变换
            InitPosition = DataPosition;
            // Initial and relative transforms start as the raw data offsets. FixRelativeTransform
            // later overwrites them with world-space values once the parent position and rotation
            // are known.
            InitDirection = DataDirection;
            RelativePosition = DataPosition;
            RelativeDirection = DataDirection;

            // 加载特效
            LoadGFX(GFXPath);

            // If no ClientConfig is loaded, the 0.05 default set at the top stays in effect.
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
            if (config != null)
            {
                _minPhysicsRadius = config.minSkillSubCasterPhysicsRadius;
            }
        }

        #region 特性接口

        public SubCasterEffectData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// 子施法器创建的时间点
        /// </summary>
        public float EffectiveTime
        {
            // A new random offset is drawn on every read, so two reads can differ. For example,
            // EffectiveTime 1 and RandomEffectiveTime 0.5 give a value between 1 and 1.5. Read it
            // once and keep the result if the same time is needed twice.
            get { return _data.EffectiveTime + UnityEngine.Random.Range(0f, _data.RandomEffectiveTime); }
        }

        /// <summary>
        /// 子施法器造成效果的间隔时间
        /// </summary>
        public float IntervalTime
        {
            get { return _data.IntervalTime; }
        }

        /// <summary>
        /// 子弹或者射线的预制体文件名
        /// </summary>
        public string GFXPath
        {
            get { return _data.GFXPath; }
        }

        /// <summary>
        /// 子施法器角色播放的生命周期，如果小于等于0标识在FSM中控制
        /// </summary>
        public float GFXTime
        {
            get { return _data.GFXTime; }
        }

        /// <summary>
        /// 特效播放时的音效事件
        /// </summary>
        public string SFXEvent
        {
            get { return _data.SFXEvent; }
        }

        /// <summary>
        /// 子施法器消失掉的时间，主要用于子施法器特效带有拖尾效果的
        /// </summary>
        public float DisapperTime
        {
            get { return _data.GFXTimeToDisapper; }
        }

        /// <summary>
        /// 子施法器作用的对象
        /// </summary>
        public int TargetType
        {
            get { return _data.TargetType; }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public Vector3 DataPosition
        {
            get { return _data.Position; }
        }

        /// <summary>
        /// 方向
        /// </summary>
        public Vector3 DataDirection
        {
            get { return _data.Direction; }
        }

        /// <summary>
        /// 缩放
        /// </summary>
        public float DataScale
        {
            get { return _data.Scale; }
        }

        /// <summary>
        /// 如果是多个施法器，结算的夹角度范围，只对碰撞和子施法器和Buff施法器有效，
        /// 单位为360度
        /// </summary>
        public float AngleRange
        {
            // FixRelativeTransform multiplies this by 360, so 0.5 means a 180-degree fan and 1 a
            // full circle.
            get { return _data.AngleRange; }
        }

        /// <summary>
        /// 是否随机分布，随机分布和有序分布
        /// </summary>
        public bool RandomAngle
        {
            get { return _data.RandomAngle; }
        }

        /// <summary>
        /// 如果大于1发射多个施法器时，标示发射施法个数，数量分布在角度范围内。
        /// </summary>
        public int Count
        {
            // FixRelativeTransform uses this together with SubIndex to place this copy; a value of
            // 1 or less leaves the direction unspread.
            get { return _data.Count; }
        }

        /// <summary>
        /// 子施法器需要的被动技能id
        /// </summary>
        public int RequirePassiveSkill
        {
            get { return _data.RequirePassiveSkill; }
        }

        /// <summary>
        /// 子施法器作用的对象是否在地面(从上往下搜索地表)
        /// </summary>
        public bool OnGround
        {
            // Turns on the downward sphere probe in FixRelativeTransform.
            get { return _data.OnGround; }
        }

        /// <summary>
        /// 是否当子弹特效消失的时候引发Buff层(DisapperTime必须大于0)
        /// </summary>
        public bool CastWhenDisapper
        {
            get { return _data.CastWhenDisapper; }
        }

        /// <summary>
        /// 是否探测场景层碰撞
        /// </summary>
        public bool DetectScene
        {
            // Read only when UpdateCollisionLayerMask runs, which happens on each Camp assignment.
            get { return _data.DetectScene; }
        }

        /// <summary>
        /// 是否探测角色碰撞层碰撞
        /// </summary>
        public bool DetectCollisions
        {
            get { return _data.DetectCollisions; }
        }

        /// <summary>
        /// 作为碰撞射线时的半径
        /// </summary>
        public float PhysicsRadius
        {
            // Used unclamped for collision, height and gizmos; only the ground probe raises it to
            // at least _minPhysicsRadius.
            get { return _data.PhysicsRadius; }
        }

        /// <summary>
        /// 移动类型
        /// </summary>
        public FlyTrailType TrailType
        {
            get { return _data.TrailType; }
        }

        /// <summary>
        /// 飞行速度
        /// </summary>
        public float FlySpeed
        {
            get { return _data.FlySpeed; }
        }

        /// <summary>
        /// 飞行半径
        /// </summary>
        public float FlyRadius
        {
            get { return _data.FlyRadius; }
        }

        /// <summary>
        /// 用于某些飞行方式的自定义参数 a
        /// </summary>
        public float FlyArgA
        {
            get { return _data.FlyArgA; }
        }

        /// <summary>
        /// 用于某些飞行方式的自定义参数 b
        /// </summary>
        public float FlyArgB
        {
            get { return _data.FlyArgB; }
        }

        /// <summary>
        /// 不允许子施法器自动朝向移动方向或者是朝向发出施法器的施法者方向
        /// </summary>
        public bool NoAutoRotate
        {
            get { return _data.NoAutoRotate; }
        }
        /// <summary>
        /// 子施法器作用的区域类型——生效间隔时间后
        /// </summary>
        public EffectAreaType TickAreaType
        {
            get { return _data.TickAreaType; }
        }

        /// <summary>
        /// 子施法器的作用区域高度——生效间隔时间后
        /// </summary>           
        public float TickAreaHeight
        {
            get { return _data.TickAreaHeight; }
        }

        /// <summary>
        /// 子施法器的作用区域半径——生效间隔时间后
        /// </summary>           
        public float TickAreaRadius
        {
            get { return _data.TickAreaRadius; }
        }

        /// <summary>
        /// 子施法器的作用区域距离（圆心到尾部的距离）——生效间隔时间后
        /// </summary>     
        public float TickAreaRange
        {
            get { return _data.TickAreaRange; }
        }
        /// <summary>
        /// 子施法器作用的区域类型——当角色消失的时候
        /// </summary>
        public EffectAreaType FinalAreaType
        {
            get { return _data.FinalAreaType; }
        }

        /// <summary>
        /// 子施法器的作用区域高度——当角色消失的时候
        /// </summary>           
        public float FinalAreaHeight
        {
            get { return _data.FinalAreaHeight; }
        }

        /// <summary>
        /// 子施法器的作用区域半径——当角色消失的时候
        /// </summary>           
        public float FinalAreaRadius
        {
            get { return _data.FinalAreaRadius; }
        }

        /// <summary>
        /// 子施法器的作用区域距离（圆心到尾部的距离）——当角色消失的时候
        /// </summary>     
        public float FinalAreaRange
        {
            get { return _data.FinalAreaRange; }
        }

        /// <summary>
        /// 逻辑施放者
        /// </summary>
        /// <returns></returns>
        public Character.Character GetCharacterCaster()
        {
            // The stored caster ID is checked against players, then pets, then NPCs, and the first
            // manager that claims it supplies the character. The result is null when no manager
            // knows the ID, and the callers below treat null as having no live caster.
            int playerID = GetSkillParticipantID();

            Character.Character caster = null;

            if (PlayerManager.Instance.IsPlayer(playerID))
            {
                caster = PlayerManager.Instance.GetPlayer(playerID);
            }
            else if (PetManager.Instance.IsPet(playerID))
            {
                caster = PetManager.Instance.GetPet(playerID);
            }
            else if (NPCManager.Instance.IsNPC(playerID))
            {
                caster = NPCManager.Instance.GetNPC(playerID);
            }

            return caster;
        }

        /// <summary>
        /// 获取变量的数值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public float GetVariableValue(string key)
        {
            // Uses a three-level fallback: the live caster's current value, then the value
            // snapshotted at construction (only the six stats recorded below), then 1. For
            // example, any other key with no live caster returns 1.
            Character.Character caster = GetCharacterCaster();
            if (caster != null)
            {
                return caster.GetVariableValue(key);
            }
            if (_casterVariableValues.ContainsKey(key))
            {
                // The snapshot stores floats boxed from caster.GetVariableValue, so this cast
                // unboxes to the same type.
                return (float)_casterVariableValues[key];
            }
            return 1;
        }

        /// <summary>
        /// 记录施法者的参数值
        /// </summary>
        /// <param name="caster"></param>
        void recordCasterVariableValues(ISkillCaster caster)
        {
            // Only these six properties are snapshotted; any other key needs a live caster to
            // resolve.
            string[] keys = new string[] { PropertyID.strength, PropertyID.brains, PropertyID.stamina, PropertyID.dexterity, PropertyID.luck, PropertyID.level_value };
            foreach(string key in keys)
            {
                _casterVariableValues[key] = caster.GetVariableValue(key);
            }
        }

        /// <summary>
        /// 返回自己的AI人
        /// </summary>
        /// <returns></returns>
        public ISkillAIActor GetSkillAIActor()
        {
            // Delegates to the live caster; the result is null when none is found.
            Character.Character caster = GetCharacterCaster();
            if (caster != null)
            {
                return caster.GetSkillAIActor();
            }
            return null;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 用于判断射线碰撞的图层
        /// </summary>
        public int CollisionLayerMask
        {
            // Zero until Camp is set, because the constructor clears it and only
            // UpdateCollisionLayerMask fills it.
            get;
            private set;
        }

        /// <summary>
        /// 初始位置
        /// </summary>
        public Vector3 InitPosition
        {
            // After FixRelativeTransform this holds the world position, including the ground
            // adjustment.
            get;
            private set;
        }

        /// <summary>
        /// 初始方向
        /// </summary>
        public Vector3 InitDirection
        {
            get;
            private set;
        }

        /// <summary>
        /// 相对父Transform的位置
        /// </summary>
        public Vector3 RelativePosition
        {
            get;
            private set;
        }

        /// <summary>
        /// 相对父Transform的方向
        /// </summary>
        public Vector3 RelativeDirection
        {
            // After FixRelativeTransform this is DataDirection turned by this copy's fan angle,
            // still relative to the parent.
            get;
            private set;
        }

        /// <summary>
        /// 轨迹方向
        /// </summary>
        public Vector3 TrailDirection
        {
            get;
            set;
        }

        /// <summary>
        /// 阵营
        /// </summary>
        public EffectCampType Camp
        {
            get { return _camp; }
            // Every assignment rebuilds the collision mask, since the camp decides which team
            // layers count as targets.
            set 
            { 
                _camp = value;
                UpdateCollisionLayerMask();
            }
        }

        #endregion

        #region 状态控制
        public bool InputFSMEvent(FSMEvent e)
        {
            return _FSM.Input(e);
        }

        public FSMStateType GetFSMState()
        {
            return _FSM.CurrentStateType;
        }

        /// <summary>
        /// 释放完成，等待TICK的状态
        /// </summary>
        /// <returns></returns>
        public bool IsDead()
        {
            return GetFSMState() == FSMStateType.Dead;
        }

        /// <summary>
        /// 消失的状态
        /// </summary>
        /// <returns></returns>
        public bool IsDisapper()
        {
            return GetFSMState() == FSMStateType.Disapper;
        }

        /// <summary>
        /// 激活状态,同时未被Destroy
        /// </summary>
        /// <returns></returns>
        public bool IsActive()
        {
            // Destroyed objects and both end states count as inactive; any other FSM state counts
            // as active.
            if (IsDestroyed || IsDead() || IsDisapper())
            {
                return false;
            }
            return true;
        }

        #endregion
        #region GFX特效处理

        public void PlayGFX()
        {
            if (_gfx != null)
            {
                _gfx.Play();
            }
        }

        public void StopGFX()
        {
            if (_gfx != null)
            {
                _gfx.Stop();
            }
        }

        public void DisapperGFX()
        {
            if (_gfx != null)
            {
                _gfx.Disapper();
            }
        }

        public GFX GetGFX()
        {
            return _gfx;
        }

        /// <summary>
        /// 加载特效
        /// </summary>
        public void LoadGFX(string path)
        {
            // Only the first call creates an effect. Later calls with a different path are ignored
            // while one is held, so UnloadGFX must run first to switch assets.
            if (_gfx == null)
            {
                _gfx = GFXManager.Instance.CreateGFX();
                // Lifetime, disappear time, sound event and scale are set, and the effect is
                // attached, before the asset load is requested.
                _gfx.LifeTime = GFXTime;
                _gfx.DisapperTime = DisapperTime;
                _gfx.SFXEvent = SFXEvent;
                AttachChild(_gfx);
                _gfx.SetScale(DataScale);
                GFXManager.Instance.LoadGFX(_gfx, path);
            }
        }

        public void UnloadGFX()
        {
            if (_gfx != null)
            {
                // Detaches the effect before calling Disapper and then drops the reference. After
                // that the Play and Stop helpers do nothing, and a later LoadGFX creates a fresh
                // effect.
                DetachChild(_gfx);
                _gfx.Disapper();
                _gfx = null;
            }
        }

        #endregion

        /// <summary>
        /// 执行释放的动作
        /// </summary>
        public void CastSkill()
        {
            // Casting is only an FSM event here; the result of InputFSMEvent is discarded.
            InputFSMEvent(new CastSkillEvent());
        }

        #region 释放技能数据查询函数
        /// <summary>
        /// 对于远程的飞行子技能效果来说,计算逻辑需要当时的技能状态数据.
        /// </summary>
        /// <returns></returns>
        public SkillProcessor GetSkillProcessor()
        {           
            // Uses the live caster's processor, so remote effects see its current skill state; the
            // result is null when the caster is not found.
            Character.Character caster = GetCharacterCaster();
            if(caster == null)
            {
                return null;
            }
            return caster.GetSkillProcessor();
        }

        /// <summary>
        /// 目标的id
        /// </summary>
        /// <returns></returns>
        public int GetSkillParticipantID()
        {
            // Returns the spawning caster's ID, not a per-object ID, so every sub caster from one
            // caster shares it.
            return _skillCasterID;
        }

        /// <summary>
        /// 目标的种类
        /// </summary>
        /// <returns></returns>
        public int GetSkillParticipantType()
        {
            return 4;
        }

        /// <summary>
        /// 目标的阵营
        /// </summary>
        /// <returns></returns>
        public EffectCampType GetSkillParticipantCampType()
        {
            return Camp;
        }

        /// <summary>
        /// 目标的位置
        /// </summary>
        /// <returns></returns>
        public Vector3 GetSkillParticipantPosition()
        {
            return GetPosition();
        }

        /// <summary>
        /// 朝向
        /// </summary>
        /// <returns></returns>
        public Quaternion GetSkillParticipantRotation()
        {
            return GetRotation();
        }

        /// <summary>
        /// 技能施法者的高度
        /// </summary>
        /// <returns></returns>
        public float GetSkillParticipantHeight()
        {
            // Treats the collision sphere's diameter as the height; for example, radius 0.3 gives
            // 0.6.
            return PhysicsRadius * 2.0f;
        }
        
        /// <summary>
        /// 逻辑碰撞的半径
        /// </summary>
        /// <returns></returns>
        public float GetSkillParticipantRadius()
        {
            return PhysicsRadius;
        }

        /// <summary>
        /// 获得技能攻击速度比
        /// </summary>
        public float GetSkillAttackSpeed()
        {
            // Fixed at 1, so timings tied to this object are never scaled.
            return 1.0f;
        }

        /// <summary>
        /// 获得技能冷却速度比
        /// </summary>
        public float GetSkillCoolSpeed()
        {
            return 1.0f;
        }

        /// <summary>
        /// 为受术者集合
        /// </summary>
        /// <param name="targetType">对象类型</param>
        /// <param name="areaType">区域类型</param>
        /// <param name="radius">区域宽度</param>
        /// <param name="range">区域距离</param>
        /// <param name="height">区域高度</param>
        /// <param name="receivers">受术者集合</param> 
        public void SkillReceiverCollection(int targetType, EffectAreaType areaType, float radius, float range, float height, ICollection<ISkillReceiver> receivers)
        {
            // Passes itself as the origin participant, together with the given area shape, and
            // fills the supplied collection.
            SkillReceiverCollector.Collect(this, targetType, areaType, radius, range, height, receivers);
        }

        #endregion

        /// <summary>
        /// 目标有 TARGET_SELF,TARGET_OWNER,TARGET_SKILL_CASTER等效果的的时候能释放技能吗
        /// 返回码：0 正常释放 1 无主 2 释放者死亡（TARGET_OWNER,TARGET_SKILL_CASTER）
        /// </summary>
        public int CastSkillRequirement(Unique.Skill.Skill skill)
        {
            // Always 0, so every requirement check allows the cast.
            return 0;
        }

        /// <summary>
        /// 移动速度
        /// </summary>
        /// <returns></returns>
        public float GetMoveSpeed()
        {
            return FlySpeed;
        }

        #region 战斗相关的接口函数

        /// <summary>
        /// 施展了一个技能
        /// </summary>
        /// <param name="skill"></param>
        public void OnSkillCast(Unique.Skill.Skill skill)
        {
        }

        /// <summary>
        /// 执行技能效果
        /// </summary>
        public void DoCastSkillEffecting(Unique.Skill.Skill skill, ISkillReceiver receiver, EffectData data)
        {
            // 子施法器目标debuf层子施法器
            if (receiver == null && SkillEffecter.RandomChance(data.Chance))
            {
                // Reached only when no receiver is given and the chance roll succeeds; the roll
                // happens before the type is examined. New sub casters and summons inherit this
                // object's SkillCastType, SkillID, SkillLevel and SkillIdentity. BuffSubCaster and
                // unlisted types do nothing.
                switch (data.EffectType)
                {
                    case EffectType.SubCaster:
                        SubCasterEffectData SubCasterData = data as SubCasterEffectData;
                        // Only sub-caster spawns are gated by the passive-skill requirement in
                        // _SubCasterSatisfy; the other types are not.
                        if (!_SubCasterSatisfy(SubCasterData, this, receiver))
                        {
                            break;
                        }
                        SkillEffecter.CreateSkillSubCaster(this, SubCasterData, SkillCastType, SkillID, SkillLevel, SkillIdentity);
                        break;
                    case EffectType.Summon:
                        SkillEffecter.CreateSkillSummon(this, data as SummonEffectData, SkillCastType, SkillID, SkillLevel, SkillIdentity);
                        break;
                    case EffectType.CameraDamping:
                        SkillEffecter.CameraDamping(this, data as CameraDampingEffectData);
                        break;
                    case EffectType.PlayTouchSense:
                        // The touch-sense effect goes to the resolved character, which is null
                        // when the caster ID matches no manager.
                        SkillEffecter.TouchSense(GetCharacterCaster(), data as PlayTouchSenseEffectData);
                        break;
                    case EffectType.BuffSubCaster:
                        break;
                }
            } 
        }


        /// <summary>
        /// 执行击中时候的技能效果
        /// </summary>
        /// <param name="skill"></param>
        /// <param name="data"></param>
        public void DoHitSkillEffecting(Unique.Skill.Skill skill, EffectData data)
        {
        }

        /// <summary>
        /// 技能结束
        /// </summary>
        /// <param name="skill"></param>
        public void OnSkillFinished(Unique.Skill.Skill skill, bool interrupt)
        {
        }
    
        #endregion

        #region 被动技能
        /// <summary>
        /// 各种各样时机看是否能触发被动技能 目标为self
        /// </summary>
        /// <param name="damage"></param>
        public void DoTriggerPassiveSkill(ISkillParticipant participant, PassiveSkillTriggerTiming triggerTiming, DamageInfo damage)
        {
        }

        /// <summary>
        /// 被动技能开始
        /// </summary>
        /// <param name="skill"></param>
        public void OnPassiveSkillStarted(PassiveSkill skill)
        {
        }

        /// <summary>
        /// 施展了一个被动技能
        /// </summary>
        /// <param name="skill"></param>
        public void OnPassiveSkillCast(PassiveSkill skill)
        {
        }

        /// <summary>
        /// 执行被动技能效果
        /// </summary>
        public void DoPassiveSkillEffecting(PassiveSkill skill, EffectData data, int id, int level)
        {
        }

        /// <summary>
        /// 执行释放被动技能的时候触发子技能效果
        /// </summary>
        /// <param name="skill"></param>
        /// <param name="receiver"></param>
        /// <param name="data"></param>
        public void DoCastPassiveSkillEffecting(PassiveSkill skill, ISkillReceiver receiver, EffectData data)
        {
            // 子施法器目标debuf层子施法器
            if (receiver == null && SkillEffecter.RandomChance(data.Chance))
            {
                // Same dispatch as DoCastSkillEffecting, applied to passive-skill effects, with
                // the same receiver-null and chance gates.
                switch (data.EffectType)
                {
                    case EffectType.SubCaster:
                        SubCasterEffectData SubCasterData = data as SubCasterEffectData;
                        if (!_SubCasterSatisfy(SubCasterData, this, receiver))
                        {
                            break;
                        }
                        SkillEffecter.CreateSkillSubCaster(this, SubCasterData, SkillCastType, SkillID, SkillLevel, SkillIdentity);
                        break;
                    case EffectType.Summon:
                        SkillEffecter.CreateSkillSummon(this, data as SummonEffectData, SkillCastType, SkillID, SkillLevel, SkillIdentity);
                        break;
                    case EffectType.CameraDamping:
                        SkillEffecter.CameraDamping(this, data as CameraDampingEffectData);
                        break;
                    case EffectType.PlayTouchSense:
                        SkillEffecter.TouchSense(GetCharacterCaster(), data as PlayTouchSenseEffectData);
                        break;
                    case EffectType.BuffSubCaster:
                        break;
                }
            }
        }

        /// <summary>
        /// 子施法者是否满足施法条件
        /// </summary>
        /// <param name="effect"></param>
        /// <param name="caster"></param>
        /// <param name="receiver"></param>
        /// <returns></returns>
        private bool _SubCasterSatisfy(SubCasterEffectData effect, ISkillCaster caster, ISkillReceiver receiver)
        {
            // 满足需要被动才能触发的需求
            if (effect.RequirePassiveSkill > 0)
            {
                // With RequireReceiverSkill set, the receiver must itself be a Character;
                // otherwise the caster's live character is checked. A missing participant fails
                // the requirement.
                var participant = effect.RequireReceiverSkill ? receiver as Character.Character : GetCharacterCaster();

                if (participant == null)
                {
                    return false;
                }

                // ExceptRequire inverts the test, so the effect fires only when the participant
                // does not satisfy the passive skill.
                if (effect.ExceptRequire)
                {
                    if (participant.IsPassiveSkillSatisfy(effect.RequirePassiveSkill))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!participant.IsPassiveSkillSatisfy(effect.RequirePassiveSkill))
                    {
                        return false;
                    }
                }
            }

            // A RequirePassiveSkill of 0 or less skips every check.
            return true;
        }

        /// <summary>
        /// 被动技能结束
        /// </summary>
        /// <param name="skill"></param>
        public void OnPassiveSkillFinished(PassiveSkill skill)
        {
        }
        #endregion

        #region IDestroyable

        public override void Destroy()
        {
            // Stops the FSM before releasing the effect and the stat snapshot, and calls the base
            // teardown last.
            _FSM.Stop();
            UnloadGFX();
            _casterVariableValues.Clear();
            base.Destroy();
        }

        #endregion

        #region ITickable

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="deltaTime">两次更新间隔的时间</param>
        public override void Tick(float deltaTime)
        {
            // The FSM advances before the base tick on each frame.
            _FSM.Tick(deltaTime);
            base.Tick(deltaTime);
        }

        #endregion

        #region 创建时转换坐标系
        /// <summary>
        /// 修正相对主对象的变换
        /// </summary>
        /// <param name="position">位置</param>
        /// <param name="rotation">方向</param>
        public void FixRelativeTransform(Vector3 position, Quaternion rotation)
        {
            // 修正位置
            RelativePosition = DataPosition;
            // The parent rotation turns the data offset into world space. For example, offset
            // (0,0,2) under a parent at the origin facing +X gives (2,0,0).
            Vector3 pos = position + rotation * RelativePosition;

            // 如果在地面
            if (OnGround)
            {
                // 取组件半径和最小半径的最大值作为施法组件的探测半径
                float radius = PhysicsRadius < _minPhysicsRadius ? _minPhysicsRadius : PhysicsRadius;

                // 先升高再向下射线探测
                pos.y += radius * 2.0f + 1.0f;
                // Worked case: parent at y 0, offset y 0, radius clamped to 0.05. The start is
                // raised to 1.1, and the sphere touches ground at y 0 after travelling 1.05. The
                // adjustment of 0 - 1.05 then leaves the centre at 0.05, one radius above the
                // ground.
                RaycastHit hit;
                // Only the scene layer is probed, and the maximum distance grows with the offset
                // height.
                Unique.Physics.Physics.SphereCast(pos, radius, Vector3.down, out hit, RelativePosition.y + 64f, 1 << LayerMask.NameToLayer(ClientDefine.SCENE_LAYER_STR));

                // 调整施法器的高度到地面
                pos.y += RelativePosition.y- hit.distance;
            }

            InitPosition = pos;
            SetPosition(pos);

            // 修正角度    
            float angleRange = 0.5f; // 分布比例
            // Random mode ignores SubIndex and Count. A random fraction minus 0.5 is scaled by
            // AngleRange * 360, so the spread is centred on DataDirection.
            if (RandomAngle)
            {
                // 随机分布计算角度
                float angle = AngleRange * (MathUtility.RandomSingle() - 0.5f) * 360f;
                Quaternion q = Quaternion.AngleAxis(angle, Vector3.up);
                RelativeDirection = q * DataDirection;
            }
            else
            {
                // A single copy keeps DataDirection, which also avoids dividing by Count - 1 = 0.
                if (Count > 1)
                {
                    // 有序均匀分布
                    // 角度范围不足一周时首尾都发射，否则按数量均分一周
                    if (AngleRange < 1f)
                    {
                        // Below a full circle, both ends get a copy. For example, Count 3 and
                        // AngleRange 0.5 give fractions 0, 0.5 and 1, which become angles -90, 0
                        // and 90.
                        angleRange = (float)SubIndex / (Count - 1);
                    }
                    else
                    {
                        // For a full circle the last slot would land on the first, so Count slots
                        // are used instead. For example, Count 4 and AngleRange 1 give -180, -90,
                        // 0 and 90.
                        angleRange = (float)SubIndex / Count;
                    }
                    float angle = AngleRange * (angleRange - 0.5f) * 360f;
                    Quaternion q = Quaternion.AngleAxis(angle, Vector3.up);
                    RelativeDirection = q * DataDirection;
                }
                else
                {
                    RelativeDirection = DataDirection;
                }
            }
            // The parent rotation turns the chosen relative direction into world space before it
            // is stored and applied.
            Vector3 dir = rotation * RelativeDirection;
            InitDirection = dir;
            SetRotationH(dir);
        }

        #endregion

        #region 碰撞检测
        /// <summary>
        /// 更新碰撞图层类型
        /// </summary>
        public void UpdateCollisionLayerMask()
        {
            // 碰撞图层类型全为0
            CollisionLayerMask = 0;
            // 设置场景层
            if (DetectScene)
            {
                // Each bit is 1 shifted by the layer's index, so several layers combine with OR.
                CollisionLayerMask |= 1 << LayerMask.NameToLayer(ClientDefine.SCENE_LAYER_STR);
            }

            // Team layers are added only when character collision is on. Blue targets map to the
            // CAMP2 layer and red targets to CAMP1, and EffectData.IsTarget decides from
            // TargetType and this object's own camp which of them apply.
            if (DetectCollisions)
            {
                // 是否探测蓝方阵营
                if (EffectData.IsTarget(TargetType, Camp, EffectCampType.Blue))
                {
                    CollisionLayerMask |= 1 << LayerMask.NameToLayer(ClientDefine.CAMP2_LAYER_STR);
                }
                // 是否探测红方阵营
                if (EffectData.IsTarget(TargetType, Camp, EffectCampType.Red))
                {
                    CollisionLayerMask |= 1 << LayerMask.NameToLayer(ClientDefine.CAMP1_LAYER_STR);
                }
            }
        }

        /// <summary>
        /// 以PhysicsRadius为半径，从中心点沿dir方向进行最大长度为distance的球形检测
        /// </summary>
        /// <param name="center">中心点</param>
        /// <param name="dir"></param>
        /// <param name="distance"></param>
        public bool CollisionDetect(Vector3 center, Vector3 dir, float distance)
        {
            // 子施法器目标是角色的需要
            // 子施法器的目标和伤害层强相关, 物体的碰撞框是无效的
            if ((TargetType == 1)
                && DetectCollisions)
            {
                // For TargetType 1 the center, dir and distance arguments are not used. The test
                // is a circle overlap between this object and the character resolved from the
                // caster ID, both using PhysicsRadius, and it is false when no such character is
                // found.
                Character.Character player = GetCharacterCaster();
                return player != null && SkillIntersector.IntersectsCircle(this, player, PhysicsRadius, PhysicsRadius);
            }           
            RaycastHit hit;
            // Otherwise a sphere cast runs along dir against CollisionLayerMask. With a mask of 0,
            // as before Camp is first set, there are no layers to hit.
            return Unique.Physics.Physics.SphereCast(center, PhysicsRadius, dir, out hit, distance, CollisionLayerMask);
        }
        #endregion

        #region Gizmos显示

        public void OnDrawGizmos()
        {
            Matrix4x4 oldMatrix = Gizmos.matrix;
            // Drawing in this object's local space makes the shapes follow its position and
            // rotation. The previous matrix is restored at the end so other gizmos are unaffected.
            Gizmos.matrix = GetLocalToWorldMatrix();

            Gizmos.color = Color.blue;
            Gizmos.DrawWireSphere(Vector3.zero, PhysicsRadius);

            Gizmos.color = Color.green;

            if (TickAreaType == EffectAreaType.Rectangle)
            {
                // 复合范围方块

                Vector3 scale = new Vector3(TickAreaRange + PhysicsRadius, TickAreaHeight * 0.5f, TickAreaRadius * 0.5f + PhysicsRadius) * 2f;
                // Box sides are twice the padded half-extents. For example, range 2, height 1,
                // radius 4 and PhysicsRadius 0.5 give size (5, 1, 5), centred 2 units forward.
                Gizmos.DrawWireCube(new Vector3(0, 0, TickAreaRadius * 0.5f), scale);
            }
            else
            {
                // Non-rectangle areas are drawn as a sphere padded by PhysicsRadius.
                Gizmos.DrawWireSphere(Vector3.zero, TickAreaRadius + PhysicsRadius);
            }

            Gizmos.color = Color.red;

            if (FinalAreaType == EffectAreaType.Rectangle)
            {
                // 复合范围方块

                Vector3 scale = new Vector3(FinalAreaRange + PhysicsRadius, FinalAreaHeight * 0.5f, FinalAreaRadius * 0.5f + PhysicsRadius) * 2f;
                Gizmos.DrawWireCube(new Vector3(0, 0, FinalAreaRadius * 0.5f), scale);
            }
            else
            {
                Gizmos.DrawWireSphere(Vector3.zero, FinalAreaRadius + PhysicsRadius);
            }

            Gizmos.matrix = oldMatrix;
        }

        #endregion
        /// <summary>
        /// 技能的释放类型
        /// </summary>
        public SkillCastType SkillCastType
        {
            get;
            set;
        }

        /// <summary>
        /// 技能的ID
        /// </summary>
        public int SkillID
        {
            get;
            set;
        }

        /// <summary>
        /// 技能的等级
        /// </summary>
        public int SkillLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 技能标识
        /// </summary>
        public long SkillIdentity
        {
            get;
            set;
        }

        /// <summary>
        /// 子施法器的子物件index，如果是0的话为主物件
        /// </summary>
        public int SubIndex
        {
            // Must be set before FixRelativeTransform, which uses it as the slot number in the
            // ordered fan.
            get;
            set;
        }

        /// <summary>
        /// 对象
        /// </summary>
        public ISkillReceiver Receiver
        {
            // Set by the three-argument constructor; it is otherwise left null unless assigned by
            // a caller.
            get;
            set;
        }
    }
}
