/*
 * Holds a character in place while a status effect is active. Entering stops its current action,
 * each tick checks status effect 6 and returns to standing once it is gone, and only BeKilled can
 * leave earlier.
 */
namespace Client.Character
{
    public class RootedState : FSMState
    {
        public RootedState(Character content) : base(content, FSMStateType.Rooted) { }

        protected override void _OnReset()
        {

        }

        protected override void _OnEnter(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State lastState)
        {
            Content.StopAction();
        }

        protected override void _OnExit(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State nextState)
        {

        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoEvent(global::Unique.FSM.Event e)
        {
            FSMEventType eventType = (FSMEventType)e.ID;
            switch (eventType)
            {
                // Move, attack and skill events are dropped while rooted.
                case FSMEventType.BeKilled: return FSM.Create(Content, FSMStateType.Dead);
            }
            return this;
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoTick(float deltaTime)
        {
            if (Content.GetStatusEffect(6))
            {
                // Do nothing.
                return this;
            }
            return FSM.Create(Content, FSMStateType.Stand);
        }
    }
}
