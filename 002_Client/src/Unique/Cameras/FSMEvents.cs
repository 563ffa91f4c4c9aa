/*
 * Events that drive the camera state machine. Each subclass hands its FSMEventType to the base as
 * an integer ID. States switch on that ID, then cast the event back to its subclass to read the
 * payload. MoveEvent carries a destination and a smoothing time, ZoomEvent a zoom duration, and
 * ZoomDirectionEvent a direction, a duration and a flag.
 */
using UnityEngine;

namespace Unique.Cameras
{
	public class FSMEvent : Unique.FSM.Event
	{
		public FSMEvent(FSMEventType type)
			: base((int)type)
		{
		}
	}

	public class StayEvent : FSMEvent
	{
		public StayEvent()
			: base(FSMEventType.Stay)
		{
		}
	}

	public class MoveEvent : FSMEvent
	{
		public Vector3 Destination { get; private set; }

		/// <summary>
		/// Passed to SmartCamera.TranslateTo as its time argument on every MoveState tick.
		/// </summary>
		public float MovingTime;

		public MoveEvent(Vector3 destination, float movingTime)
			: base(FSMEventType.Move)
		{
			Destination = destination;
			MovingTime = movingTime;
		}
	}

    public class FollowEvent : FSMEvent
    {
        public FollowEvent()
            : base(FSMEventType.Follow)
        {
        }
    }
    
    public class SideScrollingEvent : FSMEvent
	{
		public SideScrollingEvent()
			: base(FSMEventType.SideScrolling)
		{
		}
	}

	public class ZoomEvent : FSMEvent
	{
		/// <summary>
		/// Length handed to ZoomState's timer when a zoom begins.
		/// </summary>
		public float Time { get; private set; }

		public ZoomEvent(
			float time
		)
			: base(FSMEventType.Zoom)
		{
			Time = time;
		}
	}

	public class ZoomDirectionEvent : FSMEvent
	{
		public ZoomTargetDirection Direction { get; private set; }

		/// <summary>
		/// Replaces the running zoom timer's length when ZoomState receives this event.
		/// </summary>
		public float Time { get; private set; }

		public bool AutoExit { get; private set; }

		public ZoomDirectionEvent(
			ZoomTargetDirection direction,
			float time,
			bool autoExit
		)
			: base(FSMEventType.ZoomDirection)
		{
			Direction = direction;
			Time = time;
			AutoExit = autoExit;
		}
	}

	public class ZoomExitEvent : FSMEvent
	{
		public ZoomExitEvent()
			: base(FSMEventType.ZoomExit)
		{
		}
	}
}
