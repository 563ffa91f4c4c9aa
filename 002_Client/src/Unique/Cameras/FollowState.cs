/*
 * Keeps the camera on SmartCamera.FollowTarget each tick. With relative positioning it places the
 * camera at an offset and distance from the target; without it, it only turns the camera to look
 * at the target. Stay, SideScrolling, Zoom and Move events switch to a freshly built state, and
 * any other event keeps this one. When the target is gone it falls back to StayState.
 */
using UnityEngine;
using System;

namespace Unique.Cameras
{
    public class FollowState : FSMState
    {
        public FollowState(SmartCamera content)
            : base(content, FSMStateType.Follow)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<SmartCamera>.State lastState)
        {
        }

        protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<SmartCamera>.State nextState)
        {
        }

        protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoEvent(Unique.FSM.Event e)
        {
            switch (e.ID)
            {
			case (int)FSMEventType.Stay:
                return new Cameras.StayState(Content);

			case (int)FSMEventType.SideScrolling:
				return new SideScrollingState(Content);

			case (int)FSMEventType.Zoom:
				return new ZoomState(Content);

			case (int)FSMEventType.Move:
				return new MoveState(Content);

            }
            // Follow, ZoomDirection and ZoomExit events end up here, so a repeated Follow keeps
            // the current instance.
            return this;
        }

        protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoTick(float deltaTime)
        {
            var followTarget = Content.FollowTarget;
            if (followTarget == null)
            {
                return new StayState(Content);
            }

            if (Content.FollowRelativeTargetPosition)
            {
				// View rotation shared by both branches, built from FollowRelativeRotation
				// combined with RelativeTargetRotation.
				Quaternion cameraRotation = Content.FollowRelativeRotation * Content.RelativeTargetRotation;
                // When set, both the offset and the view rotation are carried into the target's
                // frame, so the camera turns with the target.
                if (Content.FollowRelativeTargetRotation)
                {
					Vector3 cameraPosition = followTarget.GetPosition() + followTarget.GetRotation() * Content.FollowRelativePosition;
                    Vector3 forward = followTarget.GetRotation() * cameraRotation * Vector3.back;

					Content.TranslateTo(cameraPosition + forward * Content.FollowDistance, Content.FollowSmoothTime);
					Content.RotateTo(followTarget.GetRotation() * cameraRotation, Content.FollowSmoothTime);
                }
                else
                {
					// World-frame offset: with identity rotations, offset (0,2,0), distance 5 and
					// the target at the origin, the camera heads to (0,2,-5), because Vector3.back
					// is (0,0,-1).
					Vector3 cameraPosition = followTarget.GetPosition() + cameraRotation * Content.FollowRelativePosition;
                    Vector3 forward = cameraRotation * Vector3.back;

					Content.TranslateTo(cameraPosition + forward * Content.FollowDistance, Content.FollowSmoothTime);
					Content.RotateTo(cameraRotation, Content.FollowSmoothTime);
                }
            }
            else
            {
				// Look-only mode: the camera is never translated here, only rotated toward the
				// target shifted by the follow offset.
				Vector3 lookDirection = followTarget.GetPosition() - Content.GetPosition() ;
				if (Content.FollowRelativeTargetRotation)
				{
					lookDirection += followTarget.GetRotation() * Content.FollowRelativePosition;
				}
				else
				{
					lookDirection += Content.FollowRelativePosition;
				}

                // up is built orthogonal to the view. If lookDirection points straight up or down, both
                // crosses are zero and up stays zero.
                Vector3 right = Vector3.Cross(Vector3.up, lookDirection);
                Vector3 up = Vector3.Cross(lookDirection, right);

                lookDirection.Normalize();
                up.Normalize();

				Content.RotateTo(lookDirection, up, Content.FollowSmoothTime);
            }

            return this;
        }
    }
}
