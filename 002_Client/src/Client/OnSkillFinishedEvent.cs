/*
 * Carries the caster, the skill and an interrupt flag for a finished skill. Create sets all three
 * on an instance from the inherited _pool, and OnPreRecycle resets them to null and false.
 */
using Unique.Skill;

namespace Client
{
    /// <summary>
    /// 技能结束Event
    /// 只有释放技能者会收到该Event
    /// </summary>
    public class OnSkillFinishedEvent : SkillEvent<OnSkillFinishedEvent>
    {
        public OnSkillFinishedEvent()
        {

        }

        /// <summary>
        /// 技能释放者
        /// </summary>
        public ISkillCaster caster;

        /// <summary>
        /// 释放的技能
        /// </summary>
        public Skill skill;

        /// <summary>
        /// 技能是否被中断
        /// </summary>
        public bool interrupt;

        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
            interrupt = false;
        }

        /// <summary>
        /// OnPreRecycle resets interrupt to false, so true reaches handlers only when a caller
        /// passes it here.
        /// </summary>
        public static OnSkillFinishedEvent Create(ISkillCaster caster, Skill skill, bool interrupt)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.skill = skill;
            evt.interrupt = interrupt;
            return evt;
        }
    }
}
