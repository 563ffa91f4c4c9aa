/*
 * Skill system contracts: the value structs for damage and HP changes, and the participant,
 * caster, receiver and selector interfaces. Both casters and receivers extend ISkillParticipant,
 * which gives identity, camp, position, size, speed and an AI actor. Casters gather receivers,
 * check requirements and apply skill or passive effects. Receivers accept or refuse effects and go
 * through status start, tick and finish.
 */
using System.Collections.Generic;
using UnityEngine;
using Lua;
using Unique.AIEngine;
using Unique.Expression;

namespace Unique.Skill
{
    /// <summary>
    /// A plain struct, so a zeroed DamageInfo has SkillCastType None, ids 0 and both flags false.
    /// </summary>
    public struct DamageInfo
    {
        public int CasterID;
        public int ReceiverID;
        public SkillCastType SkillCastType;
        public int SkillID;
        public int SkillLevel;
        public float AttackPoint;
        public float SkillRate;
        public float SkillAdditional;
        public float Damage;
        public bool Critical;
        public bool Block;
    }

    /// <summary>
    /// Delta and RealDelta are stored separately, so the two values can differ.
    /// </summary>
    public struct HPChangeInfo
    {
        public int CasterID;
        public int ReceiverID;
        public float Delta;
        public float RealDelta;
    }

    public interface IPassiveSkillEventListener
    {
        void OnPassiveSkillEvent(PassiveSkillEvent passiveSkillEvent);
    }

    public interface ISkillAIActor
    {
        void ChangeMainTarget(ISkillAIActor replacedTarget);
    }

    public interface ISkillParticipant : IVariableProvider
    {
        SkillProcessor GetSkillProcessor();
        int GetSkillParticipantID();
        int GetSkillParticipantType();
        EffectCampType GetSkillParticipantCampType();
        Vector3 GetSkillParticipantPosition();
        Quaternion GetSkillParticipantRotation();
        float GetSkillParticipantHeight();
        float GetSkillParticipantRadius();
        /// <summary>
        /// DamageInfo is a struct, so the callee gets its own copy, and changes made there do not
        /// reach the caller.
        /// </summary>
        void DoTriggerPassiveSkill(ISkillParticipant participant, PassiveSkillTriggerTiming triggerTiming, DamageInfo damage);
        float GetMoveSpeed();
        ISkillAIActor GetSkillAIActor();
    }

    /// <summary>
    /// ISkillParticipant already extends IVariableProvider, so listing it again here changes
    /// nothing.
    /// </summary>
    public interface ISkillCaster : IVariableProvider, ISkillParticipant
    {
        float GetSkillAttackSpeed();
        float GetSkillCoolSpeed();
        /// <summary>
        /// Results go into the caller's collection rather than a returned one. targetType is an
        /// int, not an EffectTargetType, and that enum's values 1, 2 and 4 are separate bits.
        /// </summary>
        void SkillReceiverCollection(int targetType, EffectAreaType areaType, float radius, float range, float height, ICollection<ISkillReceiver> receivers);
        int CastSkillRequirement(Skill skill);
        void OnSkillCast(Skill skill);
        void DoCastSkillEffecting(Skill skill, ISkillReceiver receiver, EffectData data);
        void DoHitSkillEffecting(Skill skill, EffectData data);
        void OnSkillFinished(Skill skill, bool interrupt);
        void OnPassiveSkillStarted(PassiveSkill skill);
        void OnPassiveSkillCast(PassiveSkill skill);
        /// <summary>
        /// The passive effect gets an explicit id and level, alongside the skill.
        /// </summary>
        void DoPassiveSkillEffecting(PassiveSkill skill, EffectData data, int id, int level);
        void DoCastPassiveSkillEffecting(PassiveSkill skill, ISkillReceiver receiver, EffectData data);
        void OnPassiveSkillFinished(PassiveSkill skill);

    }

    public interface ISkillReceiver : IVariableProvider, ISkillParticipant
    {
        bool CanReceiveEffect(ISkillCaster caster, EffectData data);
        void DoReceiveSkillEffecting(Skill skill, ISkillCaster caster, EffectData data, int id, int level);
        void DoReceivePassiveSkillEffecting(PassiveSkill skill, ISkillCaster caster, EffectData data, int id, int level);
        void OnStatusStarted(StatusEffect status);
        /// <summary>
        /// Takes deltaTime for each status tick, unlike the start and finish calls.
        /// </summary>
        void DoStatusEffecting(StatusEffect status, float deltaTime);
        void OnStatusFinished(StatusEffect status, bool interrupt);
    }

    public interface ISkillReceiverSelector
    {
        void Reset();
        /// <summary>
        /// Callers that omit priority pass 0.
        /// </summary>
        void CheckSelect(ISkillCaster caster, ISkillReceiver receiver, int priority = 0);
        ISkillReceiver GetSelectedReceiver();
    }

    public enum SkillCastType
    {
        /// <summary>
        /// None is 0, so it is the default for DamageInfo.SkillCastType.
        /// </summary>
        None = 0,
        SkillCast = 1,
        PassiveSkillCast = 2,
    }
}
