/*
 * Defines the events a receiver gets when an active or passive skill effect reaches it. The two
 * classes differ only in whether skill is a Skill or a PassiveSkill. Each Create fills caster,
 * receiver, skill and data on an instance from the inherited _pool, and each OnPreRecycle nulls
 * all four.
 */
using Unique.Skill;

namespace Client
{
    /// <summary>
    /// 技能触发效果时，发送的Event
    /// 效果目标将会接收到该EVENT
    /// </summary>
    public class DoReceiveSkillEffectingEvent : SkillEvent<DoReceiveSkillEffectingEvent>
    {
        public DoReceiveSkillEffectingEvent()
        {

        }

        /// <summary>
        /// 释放技能者
        /// </summary>
        public ISkillCaster caster;

        /// <summary>
        /// 效果目标
        /// </summary>
        public ISkillReceiver receiver;

        /// <summary>
        /// 释放的技能
        /// </summary>
        public Skill skill;

        /// <summary>
        /// 效果表
        /// </summary>
        public EffectData data;

        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
            receiver = null;
            data = null;
        }

        /// <summary>
        /// caster and receiver are stored separately. This event is addressed to receiver, while
        /// caster records where the effect came from.
        /// </summary>
        public static DoReceiveSkillEffectingEvent Create(ISkillCaster caster, ISkillReceiver receiver, Skill skill, EffectData data)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.receiver = receiver;
            evt.skill = skill;
            evt.data = data;
            return evt;
        }
    }
    /// <summary>
    /// 被动技能触发效果时，发送的Event
    /// 效果目标将会接收到该EVENT
    /// </summary>
    public class DoReceivePassiveSkillEffectingEvent : SkillEvent<DoReceivePassiveSkillEffectingEvent>
    {
        public DoReceivePassiveSkillEffectingEvent()
        {

        }

        /// <summary>
        /// 释放被动技能者
        /// </summary>
        public ISkillCaster caster;

        /// <summary>
        /// 效果目标
        /// </summary>
        public ISkillReceiver receiver;

        /// <summary>
        /// 被动技能
        /// </summary>
        public PassiveSkill skill;

        /// <summary>
        /// 效果表
        /// </summary>
        public EffectData data;

        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
            receiver = null;
            data = null;
        }

        /// <summary>
        /// Takes a PassiveSkill, so a passive effect reaching a target is told apart from an active
        /// one by event type rather than by a flag.
        /// </summary>
        public static DoReceivePassiveSkillEffectingEvent Create(ISkillCaster caster, ISkillReceiver receiver, PassiveSkill skill, EffectData data)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.receiver = receiver;
            evt.skill = skill;
            evt.data = data;
            return evt;
        }
    }
}
