/*
 * Waits for a set of expected events from one or more event sources and calls back when they are
 * met under an And or Or rule. Start finds each source through the finder and records the wanted
 * event types as bits, one EventsCondition per group 0, 1 and 2. It then subscribes and treats
 * expected stage-unit creation as already done. Each event that arrives sets its result bit and
 * re-checks the rule. Stop unsubscribes and Destroy also drops the callbacks.
 */
using System;
using System.Collections.Generic;
using Metadata;

namespace Unique
{
	public class MultiEventListener
	{
		#region classes
		public class EventsCondition
		{
			public readonly int groupType;
			public readonly BigBit eventsWantee = new BigBit();
			public readonly BigBit eventsResult = new BigBit();

			public EventsCondition(int groupType_)
			{
				groupType = groupType_;
			}

			/// <summary>
			/// True when exactly the wanted bits are set. A group with nothing wanted is complete
			/// while its result is empty.
			/// </summary>
			public bool Completed
			{
				get
				{
					return eventsResult == eventsWantee;
				}
			}
		}

		#endregion

		#region members  
		readonly List<EventData> _events;
		/// <summary>
		/// Keyed by each source's EventSourceID, which is an ObjectData. Each value maps groups 0,
		/// 1 and 2 to their conditions.
		/// </summary>
		readonly Dictionary<ObjectData, Dictionary<int, EventsCondition>> _eventSources = new Dictionary<ObjectData, Dictionary<int, EventsCondition>>();

		readonly EventResultOp _op;
		readonly IEventSourceFinder _finder;
		Func<bool> _onAllEventHappened;
		Func<bool> _onSubjectDestroy;
		#endregion

		#region public
		public MultiEventListener(List<EventData> events, EventResultOp op, IEventSourceFinder finder, Func<bool> onAllEventHappened, Func<bool> onSubjectDestroy)
		{
			_events = events;
			_onAllEventHappened = onAllEventHappened;
			_onSubjectDestroy = onSubjectDestroy;
			_op = op;
			_finder = finder;
		}

		/// <summary>
		/// A dispose event goes to the subject-destroy callback. When that callback returns true,
		/// the source's entry is dropped without unsubscribing. Every other event goes through the
		/// expectation check.
		/// </summary>
		public void OnEventHappened(System.EventArgs args)
		{
			EventArgsBase commonArgs = args as EventArgsBase;
			if (commonArgs.eventGroup == EventKey.EventSourceDispose.eventGroup && commonArgs.eventType == EventKey.EventSourceDispose.eventType)
			{
				if (_onSubjectDestroy != null)
				{
					bool isRemove = _onSubjectDestroy();
					if (isRemove)
						_eventSources.Remove(commonArgs.source);
				}
				return;
			}

			_OnEventHappened(commonArgs);
		}

		public bool Start()
		{
			for (int i = 0; i < _events.Count; i++)
			{
				EventData item = _events[i];
				EventSource es = _GetEventSource(item.eventSource);

				if (es == null)
				{
					// A source that cannot be found undoes the subscriptions made so far, since
					// _UnSubscribe walks the sources registered before this one.
					Stop();
					return false;
				}

				var id = es.EventSourceID;
				if (_eventSources.ContainsKey(id) == false)
				{
					Dictionary<int, EventsCondition> conditions = new Dictionary<int, EventsCondition>();
					conditions.Add(0, new EventsCondition(0));
					conditions.Add(1, new EventsCondition(1));
					conditions.Add(2, new EventsCondition(2));

					_eventSources.Add(id, conditions);
				}


				for (int t = 0; t < item.eventTypes.Length; t++)
				{
					ExpectEventType type = item.eventTypes[t];
					// Indexing by eventGroup only works for groups 0 to 2; any other group throws
					// KeyNotFoundException.
					_eventSources[id][type.eventGroup].eventsWantee.SetBit(type.eventType, true);

					es.SubscribeEvent(new EventKey(type.eventGroup, type.eventType), OnEventHappened);
				}

				es.SubscribeEvent(EventKey.EventSourceDispose, OnEventHappened);
			}

			for (int i = 0; i < _events.Count; i++)
			{
				EventData item = _events[i];
				EventSource es = _GetEventSource(item.eventSource);

				for (int t = 0; t < item.eventTypes.Length; t++)
				{
					ExpectEventType type = item.eventTypes[t];
					// Expected creation is marked as already happened, because the unit exists by
					// the time Start runs. The break stops after one such entry per EventData.
					if (type.eventGroup == EventKey.StageUnitCreate.eventGroup && type.eventType == EventKey.StageUnitCreate.eventType)
					{
						_OnEventHappenedImpl(es.EventSourceID, type.eventGroup, type.eventType);
						break;
					}
				}
			}
			return true;
		}

		public void Stop()
		{
			_UnSubscribe();
		}

		public void Destroy()
		{
			Stop();
			_onAllEventHappened = null;
			_onSubjectDestroy = null;
		}

		/// <summary>
		/// Looks each source up again through the finder and skips any that can no longer be found.
		/// It unsubscribes from dispose and from each bit set in eventsWantee.
		/// </summary>
		void _UnSubscribe()
		{
			foreach (var item in _eventSources)
			{
				var es = _GetEventSource(item.Key);
				if (es != null)
				{
					es.UnsubscribeEvent(EventKey.EventSourceDispose, OnEventHappened);
					foreach (var condition in item.Value)
					{
						int groupType = condition.Key;
						foreach (int eventType in condition.Value.eventsWantee.GetNonZeroIndexes())
						{
							es.UnsubscribeEvent(new EventKey(groupType, eventType), OnEventHappened);
						}
					}
				}
			}
		}

		/// <summary>
		/// Plain events always count. Editable events count only if they match the expected value,
		/// or if no expected value is found.
		/// </summary>
		void _OnEventHappened(EventArgsBase args)
		{
			bool checkExpect = true;
			if (args is EditableEventArgs)
			{
				EditableEventArgs eArgs = args as EditableEventArgs;
				EditableEventValueBase expectValue;
				// Only the first matching entry for this source, event group and event type
				// supplies the expected value.
				if (_FindExpectValue(args.source, args.eventGroup, args.eventType, out expectValue))
					checkExpect = eArgs.CheckExpect(expectValue);
			}

			if (checkExpect)
			{
				_OnEventHappenedImpl(args.source, args.eventGroup, args.eventType);
			}
		}

		bool _FindExpectValue(ObjectData source, int eventGroup, int eventType, out EditableEventValueBase expectValue)
		{
			for (int i = 0; i < _events.Count; i++)
			{
				EventData item = _events[i];
				if (item.eventSource.Equals(source))
				{
					for (int e = 0; e < item.eventTypes.Length; e++)
					{
						if (item.eventTypes[e].eventGroup == eventGroup && item.eventTypes[e].eventType == eventType)
						{
							expectValue = item.eventTypes[e].value;
							return true;
						}
					}
				}
			}
			expectValue = null;
			return false;
		}

		void _OnEventHappenedImpl(ObjectData source, int eventGroup, int eventType)
		{
			// Throws when the source is not registered, for example after a dispose callback has
			// removed it.
			_eventSources[source][eventGroup].eventsResult.SetBit(eventType, true);
			_TryFireEvent(source);
		}

		void _TryFireEvent(ObjectData source)
		{
			bool hasMeet = false;
			// With And, every group of every source has to be complete, including the groups that
			// want nothing. The loops stop at the first incomplete one.
			if (_op == EventResultOp.And)
			{
				bool andResult = true;
				foreach (var item in _eventSources)
				{
					foreach (var condition in item.Value)
					{
						EventsCondition ec = condition.Value;
						andResult &= ec.Completed;
						if (!andResult)
							break;
					}

					if (!andResult)
						break;
				}
				hasMeet = andResult;
			}

			else if (_op == EventResultOp.Or)
			{
				bool orResult = false;
				foreach (var item in _eventSources)
				{
					foreach (var condition in item.Value)
					{
						EventsCondition ec = condition.Value;
						// With Or, it is enough that any one group which wants something is
						// complete. Empty groups are excluded here, because they would count as
						// complete.
						orResult |= ec.Completed && !(ec.eventsWantee == new BigBit());
						if (orResult)
							break;
					}
					if (orResult)
						break;
				}
				hasMeet = orResult;
			}

			// When the callback returns true, only the triggering source's results are reset, so
			// the other sources stay satisfied.
			if (hasMeet && _onAllEventHappened != null)
			{
				bool removeAll = _onAllEventHappened();
				if (removeAll)
				{
					if (_eventSources.ContainsKey(source))
					{
						Dictionary<int, EventsCondition> soucres = _eventSources[source];
						foreach (var item in soucres)
						{
							EventsCondition ec = item.Value;
							ec.eventsResult.Clear();
						}
					}
				}
			}
		}

		EventSource _GetEventSource(ObjectData data)
		{
			var source = _finder.GetEventSource(data);
			if (source != null)
				return source.eventSource;
			return null;
		}
		#endregion
	}
}
