/*
 * Zooms the follow camera between its own follow settings and the SmartCamera.ZoomContent settings
 * over a timer, rebuilding the follow pose each tick from the interpolated values. Entering from a
 * ZoomEvent records the previous state's type as the return target and holds the end pose once the
 * timer runs out. A ZoomDirectionEvent restarts the timer in a chosen direction and makes the
 * state leave when the timer finishes. ZoomExit leaves at once. Stay, Follow and SideScrolling
 * events only change where the state returns.
 */
using UnityEngine;
using System;

namespace Unique.Cameras
{
	/// <summary>
	/// By-value snapshot of the interpolated distance, offset and rotation that _DoTick uses to
	/// place the camera.
	/// </summary>
	public struct ZoomPose
	{
		public float FollowDistance { get; set; }

		public Vector3 FollowRelativePosition { get; set; }

		public Quaternion FollowRelativeRotation { get; set; }
	};

	public class ZoomState : FSMState
	{
		public ZoomState(SmartCamera content)
			: base(content, FSMStateType.Zoom)
		{
			_direction = ZoomTargetDirection.To;
			// Timer starts with no bound; _OnEnter gives it the entering zoom event's time.
			_timer = new Counter(Mathf.Infinity);
		}

		protected override void _OnReset()
		{
		}

		protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<SmartCamera>.State lastState)
		{
			ZoomEvent zoomEvent = e as ZoomEvent;
			_timer.Redefine(zoomEvent.Time);
			// Requires the previous state to be an FSMState; its type is where _Exit returns.
			_exitState = (lastState as FSMState).StateType;
			// A plain zoom holds at the end pose rather than leaving when the timer runs out.
			_exitWhenExceed = false;
		}

		protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<SmartCamera>.State nextState)
		{
		}

		protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoEvent(Unique.FSM.Event e)
		{
			switch ((FSMEventType)e.ID)
			{
			case FSMEventType.ZoomDirection:
				ZoomDirectionEvent zoomDirectionEvent = e as ZoomDirectionEvent;
				_direction = zoomDirectionEvent.Direction;
				_timer.Redefine(zoomDirectionEvent.Time);
				// Unlike the entry zoom, a direction change leaves the state once its timer
				// finishes.
				_exitWhenExceed = true;
				break;
			case FSMEventType.ZoomExit:
				return _Exit();
			case FSMEventType.Stay:
				_exitState = FSMStateType.Stay;
				break;
			case FSMEventType.Follow:
				_exitState = FSMStateType.Follow;
				break;
			case FSMEventType.SideScrolling:
				_exitState = FSMStateType.SideScrolling;
				break;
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

			// The pose is sampled before the timer advances, so the exact end pose comes from the
			// _Lerp(1) below. _Lerp runs on both paths, so _currentPose is always set before it is
			// read.
			if (!_timer.IsExceed())
			{
				_Lerp(_timer.CurrentNormalized);
				// A timeScale of zero holds the timer until the game resumes.
				float dt = Time.timeScale > 0f ? deltaTime / Time.timeScale : 0f;
				// Dividing by timeScale turns a deltaTime of 0.01 at timeScale 0.5 into a 0.02
				// timer step.
				_timer.Increase(dt);
			}
			else
			{
				_Lerp(1);

				if (_exitWhenExceed)
					return _Exit();
			}

			// Same placement as FollowState, but driven by the interpolated pose instead of the
			// camera's own follow settings.
			if (Content.FollowRelativeTargetPosition)
			{

				if (Content.FollowRelativeTargetRotation)
				{
					Vector3 cameraPosition = followTarget.GetPosition() + followTarget.GetRotation() * _currentPose.FollowRelativePosition;
					Vector3 forward = followTarget.GetRotation() * _currentPose.FollowRelativeRotation * Vector3.back;

					Content.TranslateTo(cameraPosition + forward * _currentPose.FollowDistance, Content.FollowSmoothTime);
					Content.RotateTo(followTarget.GetRotation() * _currentPose.FollowRelativeRotation, Content.FollowSmoothTime);
				}
				else
				{
					Vector3 cameraPosition = followTarget.GetPosition() + _currentPose.FollowRelativeRotation * _currentPose.FollowRelativePosition;
					Vector3 forward = _currentPose.FollowRelativeRotation * Vector3.back;

					Content.TranslateTo(cameraPosition + forward * _currentPose.FollowDistance, Content.FollowSmoothTime);
					Content.RotateTo(_currentPose.FollowRelativeRotation, Content.FollowSmoothTime);
				}
			}
			else
			{
				Vector3 lookDirection = followTarget.GetPosition() - Content.GetPosition() ;

				if (Content.FollowRelativeTargetRotation)
				{
					lookDirection += followTarget.GetRotation() * _currentPose.FollowRelativePosition;
				}
				else
				{
					lookDirection += _currentPose.FollowRelativePosition;
				}

				Vector3 right = Vector3.Cross(Vector3.up, lookDirection);
				Vector3 up = Vector3.Cross(lookDirection, right);

				lookDirection.Normalize();
				up.Normalize();

				Content.RotateTo(lookDirection, up, Content.FollowSmoothTime);
			}

			return this;
		}

		/// <summary>
		/// Any recorded type other than Follow or SideScrolling, such as Zoom or Move, falls back
		/// to StayState.
		/// </summary>
		private FSMState _Exit()
		{
			switch (_exitState)
			{
			case FSMStateType.Follow:
				return new FollowState(Content);
			case FSMStateType.SideScrolling:
				return new SideScrollingState(Content);
			}
			return new StayState(Content);
		}

		private void _Lerp(float dt01)
		{
			float fromDistance;
			float toDistance;

			Vector3 fromPosition;
			Vector3 toPosition;

			Quaternion fromRotation;
			Quaternion toRotation;

			// To runs from the follow settings into ZoomContent; any other direction runs the same
			// pair in reverse.
			bool isTo = _direction == ZoomTargetDirection.To;
			if (isTo)
			{
				fromDistance = Content.FollowDistance;
				fromPosition = Content.FollowRelativePosition;
				fromRotation = Content.FollowRelativeRotation;

				toDistance = Content.ZoomContent.FollowDistance;
				toPosition = Content.ZoomContent.FollowRelativePosition;
				toRotation = Content.ZoomContent.FollowRelativeRotation;
			}
			else
			{
				fromDistance = Content.ZoomContent.FollowDistance;
				fromPosition = Content.ZoomContent.FollowRelativePosition;
				fromRotation = Content.ZoomContent.FollowRelativeRotation;

				toDistance = Content.FollowDistance;
				toPosition = Content.FollowRelativePosition;
				toRotation = Content.FollowRelativeRotation;
			}

			// Linear blend: a distance of 10 moving toward 4 at dt01 0.25 gives 10 + (4 - 10) *
			// 0.25 = 8.5. The offset is blended with Lerp and the rotation with Slerp.
			_currentPose.FollowDistance = fromDistance + (toDistance - fromDistance) * dt01;
			_currentPose.FollowRelativePosition = Vector3.Lerp(fromPosition, toPosition, dt01);
			_currentPose.FollowRelativeRotation = Quaternion.Slerp(fromRotation, toRotation, dt01);
		}

		private FSMStateType _exitState;
		private ZoomPose _currentPose;
		private ZoomTargetDirection _direction;
		private Counter _timer;
		private bool _exitWhenExceed;
	}
}
