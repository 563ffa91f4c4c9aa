/*
 * A sub-caster leaves this state only on a CastSkill or BornComplete event; ticks and every other
 * event keep it here, and reset, enter and exit do nothing.
 */
using Unique;
using Unique.FSM;
using Unique.Skill;

namespace Client.SkillSubCaster
{
    /// <summary>
    /// Born state of a sub-caster: it waits idle until CastSkill or BornComplete moves it to casting.
    /// </summary>
    public class BornState : FSMState
    {
        public BornState(SkillSubCaster content)
            : base(content, FSMStateType.Born)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<SkillSubCaster>.State lastState)
        {
        }

        protected override void _OnExit(Event e, FiniteStateMachine<SkillSubCaster>.State nextState)
        {
        }

        protected override FiniteStateMachine<SkillSubCaster>.State _DoEvent(Event e)
        {
            // The event's numeric ID is read as an FSMEventType to pick a transition.
            FSMEventType eventType = (FSMEventType)e.ID;
            switch (eventType)
            {
                case FSMEventType.CastSkill:
                case FSMEventType.BornComplete:
                    // Each transition builds a new CastSkillState around the same sub-caster.
                    return new CastSkillState(Content);
            }
            return this;
        }

        protected override FiniteStateMachine<SkillSubCaster>.State _DoTick(float deltaTime)
        {
            return this;
        }
    }
}
