/*
 * Defines four events for the passive-skill cycle: started, effecting on the caster itself,
 * effecting cast onto a receiver, and finished. All four share one shape: public fields, a static
 * Create that fills every field on an instance from the inherited _pool, and an OnPreRecycle
 * override that nulls those fields. The start and finish events hold only caster and skill. The
 * self-effect event adds EffectData, and the cast variant adds an ISkillReceiver as well.
 */
using Unique.Skill;

namespace Client
{
    /// <summary>
    /// OnPassiveSkillStarted
    /// 被动技能启动Event
    /// 注意：被动技能无法被中断
    /// </summary>
    public class OnPassiveSkillStartedEvent : SkillEvent<OnPassiveSkillStartedEvent>
    {
        public OnPassiveSkillStartedEvent()
        {

        }

        /// <summary>
        /// 被动技能释放者
        /// </summary>
        public ISkillCaster caster;

        /// <summary>
        /// 被动技能
        /// </summary>
        public PassiveSkill skill;

        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
        }

        public static OnPassiveSkillStartedEvent Create(ISkillCaster caster, PassiveSkill skill)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.skill = skill;
            return evt;
        }
    }
    /// <summary>
    /// DoPassiveSkillEffecting
    /// 被动技能触发效果时发送的事件
    /// 行为效果表示该效果发送到自己的表现层，效果表发送给自己
    /// </summary>
    public class DoPassiveSkillEffectingEvent : SkillEvent<DoPassiveSkillEffectingEvent>
    {
        public DoPassiveSkillEffectingEvent()
        {

        }

        /// <summary>
        /// 被动技能释放者
        /// </summary>
        public ISkillCaster caster;

        /// <summary>
        /// 被动技能
        /// </summary>
        public PassiveSkill skill;

        /// <summary>
        /// 技能效果表
        /// 行为效果表 表示该效果发送到自己的表现层
        /// 效果表 表示效果发送给自己
        /// </summary>
        public EffectData data;

        /// <summary>
        /// Clears data as well as caster and skill, so this instance no longer refers to the effect
        /// table once it is reset.
        /// </summary>
        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
            data = null;
        }

        /// <summary>
        /// data may be either kind of effect table described on the field. Create does not check
        /// which kind it is and stores the reference as passed.
        /// </summary>
        public static DoPassiveSkillEffectingEvent Create(ISkillCaster caster, PassiveSkill skill, EffectData data)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.skill = skill;
            evt.data = data;
            return evt;
        }
    }
    /// <summary>
    /// DoCastPassiveSkillEffecting
    /// 被动技能触发效果时发送的事件
    /// 该效果发送到目标的表现层
    /// </summary>
    public class DoCastPassiveSkillEffectingEvent : SkillEvent<DoCastPassiveSkillEffectingEvent>
    {
        public DoCastPassiveSkillEffectingEvent()
        {

        }

        /// <summary>
        /// 被动技能释放者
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
        /// 效果表 效果发送到目标的表现层
        /// </summary>
        public EffectData data;

        /// <summary>
        /// Resets receiver as well as the three fields it shares with DoPassiveSkillEffectingEvent.
        /// Otherwise the previous target would stay reachable from this instance.
        /// </summary>
        public override void OnPreRecycle()
        {
            caster = null;
            receiver = null;
            skill = null;
            data = null;
        }

        /// <summary>
        /// The arguments are ordered caster, receiver, skill, data. This differs from
        /// DoPassiveSkillEffectingEvent.Create, where skill comes straight after caster, so callers
        /// moving between the two must move the receiver argument.
        /// </summary>
        public static DoCastPassiveSkillEffectingEvent Create(ISkillCaster caster, ISkillReceiver receiver, PassiveSkill skill, EffectData data)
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
    /// OnPassiveSkillFinished
    /// 被动技能结束时发送
    /// 注意：由于目标会在效果结束后自动产生结束被动技能，
    /// 因此该EVENT只有被动技能释放者会收到
    /// </summary>
    public class OnPassiveSkillFinishedEvent : SkillEvent<OnPassiveSkillFinishedEvent>
    {
        public OnPassiveSkillFinishedEvent()
        {

        }

        /// <summary>
        /// 被动技能释放者
        /// </summary>
        public ISkillCaster caster;

        /// <summary>
        /// 被动技能
        /// </summary>
        public PassiveSkill skill;

        /// <summary>
        /// Unlike OnSkillFinishedEvent, there is no interrupt flag to reset here, only the two
        /// references.
        /// </summary>
        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
        }

        /// <summary>
        /// Matches OnPassiveSkillStartedEvent.Create field for field. Handlers tell start from
        /// finish only by which event type they receive.
        /// </summary>
        public static OnPassiveSkillFinishedEvent Create(ISkillCaster caster, PassiveSkill skill)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.skill = skill;
            return evt;
        }
    }
}
