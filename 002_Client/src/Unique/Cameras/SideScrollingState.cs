/*
 * Implements one camera state: each tick places the camera at the target plus offsets turned by
 * the fixed FollowRelativeRotation, while stay, follow, zoom or move events swap in a new state
 * object. Losing the target drops the camera back to staying.
 */
using UnityEngine;

namespace Unique.Cameras
{
    /// <summary>
    /// Tracks the target's position from a fixed world direction (FollowRelativeRotation), never
    /// turning with the target, as a side-scrolling view does.
    /// </summary>
    public class SideScrollingState : FSMState
    {
        public SideScrollingState(SmartCamera content)
            : base(content, FSMStateType.SideScrolling)
        {
        }

        protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoEvent(Unique.FSM.Event e)
        {
            // Events not listed, including another SideScrolling event, keep this same state.
            switch ((FSMEventType)e.ID)
            {
            case FSMEventType.Stay:
                return new StayState(Content);
            case FSMEventType.Follow:
                return new FollowState(Content);
            case FSMEventType.Zoom:
                return new ZoomState(Content);
            case FSMEventType.Move:
                return new MoveState(Content);
            }
            return this;
        }

        protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoTick(float deltaTime)
        {
            TransformObject followTarget = Content.FollowTarget;
            if (followTarget == null)
            {
                return new StayState(Content);
            }
            Quaternion rotation = Content.FollowRelativeRotation;
            Vector3 position = followTarget.GetPosition() + rotation * Content.FollowRelativePosition;
            // Backs off FollowDistance along the rotation's back axis; for example, distance 10
            // with the identity rotation puts the camera 10 units toward -z of the focus point.
            Content.TranslateTo(position + rotation * Vector3.back * Content.FollowDistance, Content.FollowSmoothTime);
            Content.RotateTo(rotation, Content.FollowSmoothTime);
            return this;
        }
    }
}
