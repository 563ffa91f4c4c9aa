/*
 * Carries the caster, the skill and the effect data for a skill hit as one event object. Create
 * fills all three fields on an instance taken from the inherited _pool, and OnPreRecycle sets them
 * back to null.
 */
using Unique.Skill;

namespace Client
{
    /// <summary>
    /// 技能命中中Event
    /// </summary>
    public class DoHitSkillEffectingEvent : SkillEvent<DoHitSkillEffectingEvent>
    {
        public DoHitSkillEffectingEvent()
        {

        }

        /// <summary>
        /// 释放技能者
        /// </summary>
        public ISkillCaster caster;
        /// <summary>
        /// 释放的技能
        /// </summary>
        public Skill skill;

        /// <summary>
        /// 技能效果表 注意：伤害技能用的是DamageEffectData
        /// </summary>
        public EffectData data;

        public override void OnPreRecycle()
        {
            caster = null;
            skill = null;
            data = null;
        }

        /// <summary>
        /// Every field is assigned here, so the returned event holds only the values passed to this
        /// call.
        /// </summary>
        public static DoHitSkillEffectingEvent Create(ISkillCaster caster, Skill skill, EffectData data)
        {
            var evt = _pool.Spawn();
            evt.caster = caster;
            evt.skill = skill;
            evt.data = data;
            return evt;
        }
    }
}
