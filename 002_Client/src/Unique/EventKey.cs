/*
 * A group and type pair that names an event, with shared keys for disposal and for stage-unit
 * creation and destruction.
 */
using UnityEngine;

namespace Unique
{
	public struct EventKey
	{
		public readonly int eventGroup;
		public readonly int eventType;

		public EventKey(int eventGroup_, int eventType_)
		{
			eventGroup = eventGroup_;
			eventType = eventType_;
		}

		/// <summary>
		/// Group 0, type 0 marks a source being disposed; MultiEventListener handles it separately.
		/// </summary>
		public static readonly EventKey EventSourceDispose = new EventKey(0, 0);
		public static readonly EventKey StageUnitDestroy = new EventKey(1, 4);//StageUnitEvent.EventTypeDestroy
		public static readonly EventKey StageUnitCreate = new EventKey(1, 3);//StageUnitEvent.EventTypeCreate
	}
}
