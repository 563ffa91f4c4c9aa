// Stand-in for Unity's engine: UnityEngine.Event, the GUI event of the current OnGUI pass. The Player runs one pass a frame, a repaint.
namespace UnityEngine
{
	public sealed class Event
	{
		static readonly Event s_repaint = new Event();

		public static Event current { get { return s_repaint; } }
		public EventType type { get { return EventType.Repaint; } }
		public KeyCode keyCode { get { return KeyCode.None; } }
	}

	public enum EventType
	{
		KeyDown = 4,
		Repaint = 7
	}
}
