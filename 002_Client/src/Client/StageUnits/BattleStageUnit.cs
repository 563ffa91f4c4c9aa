/*
 * Battle stage units wrap a Client.Character.Character and run its life cycle on the stage. The
 * descriptor carries the character ID and spawn transform. Initialisation creates the character
 * through the subclass's _GetCharacterInstance, snaps the spawn point to navigation and keeps only
 * the yaw, and records the starting camp. Each tick counts down a timed camp reversion, switches a
 * Sleep flag that halts movement and skills, detects death from health or Suicide (casting queued
 * dead skills first), fires a one-shot revive callback and updates aggressive AI. Subclasses fill
 * the skill-list properties and call _NotifyCharacterDataBuilt once character data exists; destroy
 * restores the starting camp and clears the per-life flags.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Metadata;
using Client.Character;
using Unique;
using Unique.Skill;
using Client.BattleFSM;
using Unique.Navigation;
using Client.Stages;
using UnityEngine;
using Unique.StageUnits;

namespace Client.StageUnits
{
    /// <summary>
    /// Spawn data for battle units. The constructor sets autoFixTransform to true, so position and
    /// rotation are snapped when the unit initialises unless a caller clears the flag.
    /// </summary>
    public abstract class BattleStageUnitDescriptor : Unique.StageUnits.StageUnitDescriptor
    {
        public int characterID;
        public Vector3 position;
        public Quaternion rotation;
        public bool autoFixTransform;
        protected BattleStageUnitDescriptor()
        {
            autoFixTransform = true;
        }
        /// <summary>
        /// Copies the four battle fields and then the base fields; desc is read as a
        /// BattleStageUnitDescriptor.
        /// </summary>
        public override void CopyFrom(Unique.StageUnits.StageUnitDescriptor desc)
        {
            BattleStageUnitDescriptor bsuDesc = desc as BattleStageUnitDescriptor;
            characterID = bsuDesc.characterID;
            position = bsuDesc.position;
            rotation = bsuDesc.rotation;
            autoFixTransform = bsuDesc.autoFixTransform;
            base.CopyFrom(desc);
        }
    }

    public abstract class BattleStageUnit : ClientStageUnit
    {
        protected Client.Character.Character _clientCharacter;
		protected List<CategorizedSkill> _categorizedSkillList;
        /// <summary>
        /// Skills queued by AddDeadSkill; _OnBeforeDie creates and casts them in insertion order
        /// when the unit dies.
        /// </summary>
        private List<SkillItem> _deadSkills;
        private bool _visible;

        protected abstract Client.Character.Character _GetCharacterInstance(BattleStageUnitDescriptor desc);

        /// <summary>
        /// The skill ID arrays start as the shared empty array, so they can be iterated before a
        /// subclass fills them. SpecialSkillLevelList and GMSkillList are not set here and start
        /// null. Assigning false to IsAggressive matches the field default, so _OnAggressiveChanged
        /// does not fire.
        /// </summary>
        public BattleStageUnit()
        {
            _categorizedSkillList = new List<CategorizedSkill>();
            _deadSkills = new List<SkillItem>();
            NormalSkillList = _s_emptyArray;
            SpecialSkillList = _s_emptyArray;
            InheritSkillList = _s_emptyArray;
            AffixSkillList = _s_emptyArray;
            AffixIDs = _s_emptyArray;
            IsAggressive = false;
        }

        static BattleStageUnit()
        {
            _s_emptyArray = new int[0];
        }

        override public Unique.Model GetModel()
        {
            if (ClientCharacter != null)
            {
                return ClientCharacter.GetModel();
            }
            return null;
        }
        override protected void _Initialse(Unique.StageUnits.StageUnitDescriptor desc)
        {
            base._Initialse(desc);
            BattleStageUnitDescriptor bsuDesc = desc as BattleStageUnitDescriptor;
            // The descriptor's position and rotation are passed by ref, so the snapped values are
            // written back into the descriptor as well as applied to the unit.
            if (bsuDesc.autoFixTransform)
            {
                Vector3 fixedPosition = _FixPositionByPhysics(ref bsuDesc.position);
                Quaternion fixedRotation = _FixRotationByPhysics(ref bsuDesc.rotation);
                SetPosition(fixedPosition);
                SetRotation(fixedRotation);
            }
        }
        /// <summary>
        /// Creates the character through the subclass, registers this unit as its skill AI actor
        /// and makes it the root. Its camp is kept in _initCamp so that destroy and the camp timer
        /// can restore it. For monsters the debug Name also gets the NPC template ID, read from
        /// desc as a MonsterDescriptor.
        /// </summary>
        override protected void _InitialseImpl(Unique.StageUnits.StageUnitDescriptor desc)
        {
            BattleStageUnitDescriptor bsuDesc = desc as BattleStageUnitDescriptor;
            _clientCharacter = _GetCharacterInstance(bsuDesc);
            _clientCharacter.SetSkillAIActor(this);
            _ChangeRoot(_clientCharacter);
            if (null != _clientCharacter)
            {
                _initCamp = _clientCharacter.Camp;
            }
            Name = string.Format("Name = {0}, Type = {1}, ID = {2}", GetType().Name, type, ID);
            if (type == StageUnitType.Monster)
            {
                Name += ", templateID = " + (desc as MonsterDescriptor).npcTemplateID;
            }
            base._InitialseImpl(desc);
        }
        virtual protected Vector3 _FixPositionByPhysics(ref Vector3 pos)
        {
            return _FixPositionByPhysicsImpl(ref pos, true);
        }
        /// <summary>
        /// Snaps pos through NavUtility.FixPoint using the character's physics radius. With
        /// useSaveHeight it then lifts pos by a fifth of that radius; for example, a radius of 0.5
        /// raises y by 0.1. When no character exists yet, pos is returned unchanged.
        /// </summary>
        protected Vector3 _FixPositionByPhysicsImpl(ref Vector3 pos, bool useSaveHeight)
        {
            if (_clientCharacter != null)
            {
                float physicsRadius = _clientCharacter.GetCharacterData().PhysicsRadius.Value;
                pos = NavUtility.FixPoint(pos, physicsRadius, 2.0f, true);
                if( useSaveHeight )
                {
                    pos.y += (physicsRadius * 0.2f);  //怪物在出生点上方弄一个高度，这样在出生时播放动画的时候，身体落到实处，不会象浮在空中似的
                }
            }
            return pos;
        }
        /// <summary>
        /// Keeps only the yaw. For example, Euler angles (10, 90, 5) become (0, 90, 0), and the
        /// result is also written back through the ref parameter.
        /// </summary>
        virtual protected Quaternion _FixRotationByPhysics(ref Quaternion rotation)
        {
            Vector3 eulerAngles = rotation.eulerAngles;
            eulerAngles.x = 0.0f;
            eulerAngles.z = 0.0f;
            rotation = Quaternion.Euler(eulerAngles);
            return rotation;
        }
        /// <summary>
        /// Detaches this unit from the character's skill AI and resets the aggressive, suicide and
        /// character fields. Together with the camp restore, this means a reused character does not
        /// carry the previous life's state.
        /// </summary>
        override protected void _DestroyImpl()
        {
            if (_clientCharacter != null)
            {
                _clientCharacter.Camp = _initCamp;  //由于怪物在战斗以外是会复活的，但是其阵营不应随着战斗的结束而复活（一般情况下是不会恢复的，但脚本可以做到变阵营）
                                                    //所以，要将阵营置回初始值
                _clientCharacter.SetSkillAIActor(null);
            }
            IsAggressive = false;  //主要是解决Obsever变换阵营的bug。当其它阵营在攻击地方玩家角色时，Obsvere变阵营到攻击方。此时要将OB的AI置为false，防止攻击盟友的行
            _clientCharacter = null;
            _suicided = false;
            base._DestroyImpl();
        }
        /// <summary>
        /// Interrupts any skill in progress, then for each queued dead skill resets the skill
        /// processor and creates and casts that skill at its stored level. A current skill ID of 0
        /// means nothing is being cast.
        /// </summary>
        virtual protected void _OnBeforeDie()
        {
            if (ClientCharacter == null)
            {
                return;
            }
            int skillID = ClientCharacter.GetSkillProcessor().CurrentSkillID;
            if (skillID != 0)
            {
                ClientCharacter.InterruptSkill(skillID, true);
            }
            for (int i = 0; i < _deadSkills.Count; ++i)
            {
                SkillItem si = _deadSkills[i];
                ClientCharacter.ResetSkillProcessor(false);
                ClientCharacter.CreateSkill(si.skill_id, si.level);  //?missile突冲技能会出现资源没加载好的情况，暂不做jit加载支持
                ClientCharacter.CastSkill(si.skill_id);
            }
        }
        virtual protected void _OnDead()
        {
        }
        virtual protected void _OnRevive()
        {
        }
        /// <summary>
        /// Loads AI first, then applies the stage stat bonuses and the ladder rebuild to the
        /// character data built by the subclass.
        /// </summary>
        virtual protected void _OnCharacterDataBuilt()
        {
            LoadAI(AITemplateID);
            _CalculatePowerSuppress();  //计算雷九层
            _RebuildLadderData();
        }
        virtual protected void _CalculatePowerSuppress()
        {
            // Applies only to characters whose camp is an enemy of the Blue camp, and only when
            // the current stage is a ClientStage with a power suppress template.
            if (ClientCharacter != null &&
                EffectData.IsEnemy(EffectCampType.Blue, ClientCharacter.Camp))
            {
                ClientStage stage = GameStageManager.Instance.CurrentStage as ClientStage;
                if (stage != null)
                {
                    PowerSuppressTemplate powerSuppressor = stage.powerSuppressTemplate;
                    if (powerSuppressor != null)
                    {
                        for (int j = 0; j < powerSuppressor.stat_ups.Count; j++)
                        {
                            StatUp su = powerSuppressor.stat_ups[j];
                            // Stat types other than DAMAGE and DamageReduction are ignored. Each
                            // entry adds to the current Basic value, so repeated entries of one
                            // type accumulate; for example, a Basic of 0.1 plus stat values 0.05
                            // and 0.05 ends at 0.2.
                            switch ((EquipStatType)su.stat_type)
                            {
                                case EquipStatType.DAMAGE:
                                    {
                                        ClientCharacter.GetCharacterData().DamageBonus.Redefine(
                                        ClientCharacter.GetCharacterData().DamageBonus.Basic + su.stat_value, 1, 0);
                                    }
                                    break;
                                case EquipStatType.DamageReduction:
                                    {
                                        ClientCharacter.GetCharacterData().DamageReduction.Redefine(
                                        ClientCharacter.GetCharacterData().DamageReduction.Basic + su.stat_value, 1, 0);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 计算王座模式下NPC的属性
        /// </summary>
        private void _RebuildLadderData()
        {
            // Rebuilds the NPC data only during BOSS_ASSAULT battles.
            if (ClientCharacter != null && Game.Instance != null && Game.Instance.CurrentBattleType == BattleType.BOSS_ASSAULT)
            {
                Client.Character.CharacterData data = ClientCharacter.GetCharacterData();
                BattleFSMUtility.RebuildLadderData(data);
            }

        }
        /// <summary>
        /// Called by subclasses once character data exists. The stage's map house affix is applied
        /// after the hooks in _OnCharacterDataBuilt.
        /// </summary>
        protected void _NotifyCharacterDataBuilt()
        {
            _OnCharacterDataBuilt();
            if (GameStageManager.Instance.CurrentClientStage != null)
            {
                GameStageManager.Instance.CurrentClientStage.ApplyMapHouseAffix(this);
            }
        }
        /// <summary>
        /// Runs in this order each tick: the camp timer, the base tick, the Sleep state update,
        /// death and revive detection, then the aggressive AI update.
        /// </summary>
        override protected void _TickImpl(float deltaTime)
        {
            // Trace: with a duration of 3.0 and a deltaTime of 0.5, the sixth tick reaches 0 and
            // restores the starting camp. After that the outer test fails, so the camp is not
            // reset again.
            if (_changeCampDuration > 0.0f)
            {
                if ((_changeCampDuration -= deltaTime) <= 0.0f)
                {
                    _clientCharacter.Camp = _initCamp;
                }
            }
            base._TickImpl(deltaTime);
            // An awake unit goes to sleep once its character is dead, has disappeared or is in its
            // born state.
            if (!Sleep)
            {
                if (_clientCharacter.IsDead() || _clientCharacter.IsDisapper())
                {
                    Sleep = true;
                }
                else if (_clientCharacter.IsBorn())
                {
                    Sleep = true;
                }
            }
            else
            {
                // Character在Sleep时会暂停动画更新，这里强制角色停下来
                if (_clientCharacter.IsMoving())
                {
                    _clientCharacter.InputFSMEvent(StopMoveEvent.Create());
                }
                else if (_clientCharacter.IsChargingSkill() || 
                    _clientCharacter.IsCastingSkill() || 
                    _clientCharacter.IsAttacking())
                {
                    _clientCharacter.InputFSMEvent(new InterruptSkillEvent(_clientCharacter.GetSkillProcessor().CurrentSkillID, false));
                }

                // Wakes only when the character is neither dead nor born nor waiting for an
                // encounter, and monster AI is not globally stopped.
                if (!_clientCharacter.IsDead() && 
                    !_clientCharacter.IsBorn() &&
                    !_clientCharacter.IsWaitForEncounter() &&
                    !AI_TopFSM.StopMonsterAI )
                {
                    Sleep = false;
                }
            }
            // Death is checked only while the character is active. Either a health of 0 or less,
            // or a pending Suicide, triggers it.
            if (_clientCharacter.IsActive())
            {
                if (_CheckDead() || _suicided) // 杀死怪物
                {
                    _OnBeforeDie();
                    // The character is killed with its own ID as the killer, and its health is
                    // forced to 0, so a Suicide-triggered death also reads as dead.
                    _clientCharacter.BeKilled(_clientCharacter.ID);
                    _clientCharacter.GetCharacterData().HealthPoint.Value = 0.0f;
                    _suicided = false;
                    _dying = true;
                    _OnDead();
                }
            }
            else if (_clientCharacter.IsRevive() && _dying)
            {
                // _dying is set on death and cleared here, so _OnRevive fires once per death when
                // the character reports a revive.
                _dying = false;
                _OnRevive();
            }
            _UpdateAggressive();
        }
        virtual protected bool _CheckDead()
        {
            return ClientCharacter.GetCharacterData().HealthPoint.Value <= 0.0f;
        }
        override public bool Visible
        {
            get
            {
                // 设为不可见状态时，如果Character在攻击先打断一下
                return _visible;
            }
            // Hiding the unit interrupts any charging, casting or attacking skill before the model
            // is hidden. The stored flag is updated even when there is no character.
            set
            {
                _visible = value;
                if (ClientCharacter != null)
                {
                    if (!value)
                    {
                        if (ClientCharacter.IsChargingSkill() || ClientCharacter.IsCastingSkill() || ClientCharacter.IsAttacking())
                        {
                            ClientCharacter.InputFSMEvent(new InterruptSkillEvent(ClientCharacter.GetSkillProcessor().CurrentSkillID, true));
                        }
                    }
                    ClientCharacter.ModelVisible = value;
                }
            }
        }
        /// <summary>
        /// The getter reports true when there is no character. The setter logs an error and does
        /// nothing in that case.
        /// </summary>
        public bool IsNativeInThisClient  //为了实现PK战中的助战和pvp用的，通过这个开关来控制网络通信
        {
            get            
            { 
                return null == _clientCharacter || _clientCharacter.IsNativeInThisClient; 
            }
            set 
            {
                if (null == _clientCharacter)
                {
                    Console.Error.WriteLine("Character instance is null.");
                    return;
                }
                _clientCharacter.IsNativeInThisClient = value;
            }
        }
        /// <summary>
        /// Only flags the death; the kill happens on a later tick while the character is active.
        /// </summary>
        public void Suicide()
        {
            _suicided = true;
        }
        override public bool HitWithOthers
        {
            get
            {
                return _clientCharacter != null && _clientCharacter.HitWithOthers;
            }
            set
            {
                if (_clientCharacter != null)
                {
                    _clientCharacter.HitWithOthers = value;
                }
            }
        }
        virtual public float TitleHeight
        {
            get
            {
                return 2.0f;
            }
        }
        public bool IsDead
        {
            get
            {
                return ClientCharacter.IsDead() || ClientCharacter.IsDisapper();
            }
        }
        public List<CategorizedSkill> CategorizedSkillList
        {
            get { return _categorizedSkillList; }
        }
        /// <summary>
        /// _OnAggressiveChanged fires only when the value actually changes.
        /// </summary>
        public bool IsAggressive
        {
            get
            {
                return _isAggressive;
            }
            set
            {
                if (value != _isAggressive)
                {
                    _isAggressive = value;
                    _OnAggressiveChanged();
                }
            }
        }
        public Client.Character.Character ClientCharacter
        {
            get { return _clientCharacter; }
        }
        public int[] NormalSkillList
        {
            get;
            protected set;
        }
        public int NormalSkillLevel
        {
            get;
            protected set;
        }
        public int[] SpecialSkillList
        {
            get;
            protected set;
        }
        public int[] SpecialSkillLevelList
        {
            get;
            protected set;
        }
        public int[] InheritSkillList
        {
            get;
            protected set;
        }
        public int[] AffixSkillList
        {
            get;
            protected set;
        }
        public int[] GMSkillList
        {
            get;
            protected set;
        }
        public int[] AffixIDs
        {
            get;
            protected set;
        }
        public bool InvisibleFromAI
        {
            get;
            set;
        }
        /// <summary>
        /// Write-only. Setting a positive value does not change the camp itself; _TickImpl counts
        /// it down and restores _initCamp when it expires.
        /// </summary>
        public float ChangeCampDuration
        {
            set { _changeCampDuration = value; }
        }
        /// <summary>
        /// Checks both the active and the passive skills of the character's skill processor.
        /// </summary>
        public bool HasSkillID(int skillID)
        {
            SkillProcessor sp = _clientCharacter.GetSkillProcessor();
            return sp.HasSkill(skillID) || sp.HasPassiveSkill(skillID);
        }
        public void AddDeadSkill(SkillItem skill)
        {
            _deadSkills.Add(skill);
        }
        virtual protected void _OnAggressiveChanged()
        {
        }
        /// <summary>
        /// Skipped while the game reports no battle type; if Game.Instance is null, the update
        /// still runs. Dead, disappeared or destroyed characters are forced out of aggression;
        /// otherwise an aggressive unit refreshes its intention every tick.
        /// </summary>
        private void _UpdateAggressive()
        {
			if (Game.Instance != null && Game.Instance.CurrentBattleType == BattleType.NONE)
			{
				return;
			}

            if (_clientCharacter.IsDestroyed || _clientCharacter.IsDisapper() || _clientCharacter.IsDead())
			{
				IsAggressive = false;
			}

            if( IsAggressive )
            {
                AIHelper.UpdateAggressiveIntention(ClientStageUnitManager.Instance, this);
            }
        }

        private bool _isAggressive;
        private bool _suicided;
        private bool _dying;
        /// <summary>
        /// Camp captured at initialisation and restored on destroy and when the camp timer expires.
        /// </summary>
        private EffectCampType _initCamp;
        private float _changeCampDuration;
        /// <summary>
        /// One shared zero-length array used as the default for all the skill ID lists.
        /// </summary>
        private static int[] _s_emptyArray;
    }
}
