/*
 * Glides the camera toward a fixed point taken from the MoveEvent that entered the state. It calls
 * TranslateTo every tick until the camera is within 0.0001 units of that point, then settles into
 * StayState. Follow, SideScrolling, Zoom and Stay events leave early, and a new Move event
 * replaces this state with a fresh one carrying the new destination.
 */
using UnityEngine;

namespace Unique.Cameras
{
	public class MoveState : FSMState
	{
		public MoveState(SmartCamera content)
			: base(content, FSMStateType.Move)
		{
		}
	
		protected override void _OnReset()
		{
		}
		
		protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<SmartCamera>.State lastState)
		{
			// Entry expects a MoveEvent, because its payload is read without a check.
			MoveEvent moveEvent = e as MoveEvent;
			_destination = moveEvent.Destination;
			_movingTime = moveEvent.MovingTime;
		}
		
		protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<SmartCamera>.State nextState)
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
			case FSMEventType.Stay:
				return new StayState(Content);
			case FSMEventType.Move:
				return new MoveState(Content);
			}
			return this;
		}
	
		protected override Unique.FSM.FiniteStateMachine<SmartCamera>.State _DoTick(float deltaTime)
		{
			if(Vector3.Distance(Content.GetPosition(), _destination) > 0.0001f )
			{
				Content.TranslateTo(_destination, _movingTime);
			}
			else
			{
				return new StayState(Content);
			}
			
			return this;
		}

		private Vector3 _destination;
		private float _movingTime;
	}
}
