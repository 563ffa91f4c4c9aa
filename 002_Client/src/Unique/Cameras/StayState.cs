using UnityEngine;

namespace Unique.Cameras
{
    /// <summary>
    /// The camera keeps its pose (moves already asked for still finish) until a mode event comes.
    /// </summary>
    public class StayState : FSMState
    {
        public StayState(SmartCamera content)
            : base(content, FSMStateType.Stay)
        {
        }

        protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoEvent(Unique.FSM.Event e)
        {
            switch ((FSMEventType)e.ID)
            {
            case FSMEventType.Follow:
                return new FollowState(Content);
            case FSMEventType.SideScrolling:
                return new SideScrollingState(Content);
            case FSMEventType.Zoom:
                return new ZoomState(Content);
            case FSMEventType.Move:
                return new MoveState(Content);
            }
            return this;
        }
    }
}
