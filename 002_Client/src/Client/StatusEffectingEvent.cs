/*
 * Defines three events for a status effect on a receiver: started, per update with the elapsed
 * time, and finished with an interrupt flag. Each Create fills every field on an instance from the
 * inherited _pool, and each OnPreRecycle resets those fields to null, 0 or false.
 */
using Unique.Skill;

namespace Client
{
    /// <summary>
    /// Status start event. It carries only the receiver and the StatusEffect, with no caster field.
    /// </summary>
    public class OnStatusStartedEvent : SkillEvent<OnStatusStartedEvent>
    {
        public OnStatusStartedEvent()
        {

        }

        /// <summary>
        /// 状态目标
        /// </summary>
        public ISkillReceiver receiver;
        /// <summary>
        /// 状态效果
        /// </summary>
        public StatusEffect status;

        public override void OnPreRecycle()
        {
            receiver = null;
            status = null;
        }

        public static OnStatusStartedEvent Create(ISkillReceiver receiver, StatusEffect status)
        {
            var evt = _pool.Spawn();
            evt.receiver = receiver;
            evt.status = status;
            return evt;
        }

    }

    /// <summary>
    /// 状态更新Event
    /// </summary>
    public class DoStatusEffectingEvent : SkillEvent<DoStatusEffectingEvent>
    {
        public DoStatusEffectingEvent()
        {

        }

        /// <summary>
        /// 状态目标
        /// </summary>
        public ISkillReceiver receiver;
        /// <summary>
        /// 状态效果
        /// </summary>
        public StatusEffect status;
        /// <summary>
        /// 两帧时间差
        /// </summary>
        public float deltaTime;

        public override void OnPreRecycle()
        {
            receiver = null;
            status = null;
            // deltaTime goes back to 0, so a reset instance reports no elapsed time rather than
            // the last value.
            deltaTime = 0.0f;
        }

        /// <summary>
        /// deltaTime is stored as passed without any check, so zero or negative values reach
        /// handlers unchanged.
        /// </summary>
        public static DoStatusEffectingEvent Create(ISkillReceiver receiver, StatusEffect status, float deltaTime)
        {
            var evt = _pool.Spawn();
            evt.receiver = receiver;
            evt.status = status;
            evt.deltaTime = deltaTime;
            return evt;
        }
    }

    /// <summary>
    /// 状态结束Event
    /// </summary>
    public class OnStatusFinishedEvent : SkillEvent<OnStatusFinishedEvent>
    {
        public OnStatusFinishedEvent()
        {

        }

        /// <summary>
        /// 状态目标
        /// </summary>
        public ISkillReceiver receiver;
        /// <summary>
        /// 状态效果
        /// </summary>
        public StatusEffect status;
        /// <summary>
        /// 是否被中断
        /// </summary>
        public bool interrupt;

        public override void OnPreRecycle()
        {
            receiver = null;
            status = null;
            interrupt = false;
        }

        /// <summary>
        /// interrupt is false after a reset, so true appears only when the caller passes it.
        /// </summary>
        public static OnStatusFinishedEvent Create(ISkillReceiver receiver, StatusEffect status, bool interrupt)
        {
            var evt = _pool.Spawn();
            evt.receiver = receiver;
            evt.status = status;
            evt.interrupt = interrupt;
            return evt;
        }
    }
}
