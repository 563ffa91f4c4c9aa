/*
 * Sends pooled skill event objects to per-kind C# events and reports whether any handler is
 * listening for a given SkillEventType. FireEvent picks the event by the runtime class of its
 * argument, while HasSubscriber copies the current event delegates into an array indexed by the
 * enum before checking it. Event objects are taken from a per-class pool through a static Create
 * method, filled with caster, receiver, skill and effect data, and go back to that pool on
 * Dispose.
 */
using System;
using Unique;
using Unique.Skill;

namespace Client
{
	public class SkillEventSource
	{
		public delegate void OnSkillEvent (SkillEvent skillEvent);

		/// <summary>
		/// Sized by SkillEventType.Count; _RefreshEvents writes slots 0 to 12, so the enum needs at
		/// least 13 values numbered in the same order.
		/// </summary>
		private readonly OnSkillEvent[] _events;

		private event OnSkillEvent OnSkillCast;
		private event OnSkillEvent DoCastSkillEffecting;

		private event OnSkillEvent DoHitSkillEffecting;

		private event OnSkillEvent OnSkillFinished;

		private event OnSkillEvent OnPassiveSkillStarted;
		private event OnSkillEvent DoPassiveSkillEffecting;
		private event OnSkillEvent DoCastPassiveSkillEffecting;
		private event OnSkillEvent OnPassiveSkillFinished;

		private event OnSkillEvent DoReceiveSkillEffecting;

		private event OnSkillEvent DoReceivePassiveSkillEffecting;

		private event OnSkillEvent OnStatusStarted;
		private event OnSkillEvent DoStatusEffecting;
		private event OnSkillEvent OnStatusFinished;

		public SkillEventSource ()
		{
			// Filled from the events by _RefreshEvents each time HasSubscriber reads it.
			_events = new OnSkillEvent[(int)SkillEventType.Count];
		}

		public void FireEvent (SkillEvent eventdata)
		{
			// Tests each known class in turn; an event of any other SkillEvent type matches no
			// branch and is dropped without calling anything.
			if (eventdata is OnSkillCastEvent) {
				_FireEvent (eventdata, OnSkillCast);
			} else if (eventdata is DoCastSkillEffectingEvent) {
				_FireEvent (eventdata, DoCastSkillEffecting);
			} else if (eventdata is DoHitSkillEffectingEvent) {
				_FireEvent (eventdata, DoHitSkillEffecting);
			} else if (eventdata is OnSkillFinishedEvent) {
				_FireEvent (eventdata, OnSkillFinished);
			} else if (eventdata is OnPassiveSkillStartedEvent) {
				_FireEvent (eventdata, OnPassiveSkillStarted);
			} else if (eventdata is DoPassiveSkillEffectingEvent) {
				_FireEvent (eventdata, DoPassiveSkillEffecting);
			} else if (eventdata is DoCastPassiveSkillEffectingEvent) {
				_FireEvent (eventdata, DoCastPassiveSkillEffecting);
			} else if (eventdata is OnPassiveSkillFinishedEvent) {
				_FireEvent (eventdata, OnPassiveSkillFinished);
			} else if (eventdata is DoReceiveSkillEffectingEvent) {
				_FireEvent (eventdata, DoReceiveSkillEffecting);
			} else if (eventdata is DoReceivePassiveSkillEffectingEvent) {
				_FireEvent (eventdata, DoReceivePassiveSkillEffecting);
			} else if (eventdata is OnStatusStartedEvent) {
				_FireEvent (eventdata, OnStatusStarted);
			} else if (eventdata is DoStatusEffectingEvent) {
				_FireEvent (eventdata, DoStatusEffecting);
			} else if (eventdata is OnStatusFinishedEvent) {
				_FireEvent (eventdata, OnStatusFinished);
			}
		}

		public bool HasSubscriber (SkillEventType type)
		{
			// The array is refilled on every call because the event fields change as handlers
			// subscribe and unsubscribe, and an old copy would give the wrong answer.
			_RefreshEvents ();
			return this._events [(int)type] != null;
		}

		private void _RefreshEvents ()
		{
			// The slot order here sets the mapping from SkillEventType values to events; for
			// example, HasSubscriber with the value 3 reads OnSkillFinished.
			_events [0] = OnSkillCast;
			_events [1] = DoCastSkillEffecting;
			_events [2] = DoHitSkillEffecting;
			_events [3] = OnSkillFinished;
			_events [4] = OnPassiveSkillStarted;
			_events [5] = DoPassiveSkillEffecting;
			_events [6] = DoCastPassiveSkillEffecting;
			_events [7] = OnPassiveSkillFinished;
			_events [8] = DoReceiveSkillEffecting;
			_events [9] = DoReceivePassiveSkillEffecting;
			_events [10] = OnStatusStarted;
			_events [11] = DoStatusEffecting;
			_events [12] = OnStatusFinished;
		}

		private void _FireEvent (SkillEvent eventdata, OnSkillEvent action)
		{
			if (action != null)
				action (eventdata);
		}
	}

	public abstract class SkillEvent : IDisposable, IPoolItem
	{
		public abstract void OnPreRecycle ();

		public abstract void Dispose ();
	}

	/// <summary>
	/// T is the concrete subclass itself, so each event class gets its own static pool and Dispose
	/// can cast this back to T; the new() constraint lets the pool's factory build instances.
	/// </summary>
	public class SkillEvent<T> : SkillEvent where T : SkillEvent, new()
	{
		public SkillEventType type;
		protected static Pool<T> _pool;

		static SkillEvent ()
		{
			_pool = new Pool<T> (() => new T (), 8);
		}

		public override void Dispose ()
		{
			// Hands the object back to its pool, so a caller must not use an event after disposing
			// it.
			_pool.Recycle (this as T);
		}

		public override void OnPreRecycle ()
		{
		}
	}

	public class OnSkillCastEvent : SkillEvent<OnSkillCastEvent>
	{
		public ISkillCaster caster;
		public Skill skill;

		public override void OnPreRecycle ()
		{
			// Clears the references so that a pooled instance keeps no caster or skill alive
			// between uses.
			caster = null;
			skill = null;
		}

		public static OnSkillCastEvent Create (ISkillCaster caster, Skill skill)
		{
			// Reuses a pooled instance; both payload fields are set here, so neither keeps a value
			// from its previous use.
			var ret = _pool.Spawn ();
			ret.caster = caster;
			ret.skill = skill;

			return ret;
		}
	}

	public class DoCastSkillEffectingEvent : SkillEvent<DoCastSkillEffectingEvent>
	{
		public ISkillCaster caster;
		public ISkillReceiver receiver;
		public Skill skill;
		public EffectData data;

		public override void OnPreRecycle ()
		{
			caster = null;
			skill = null;
			receiver = null;
			data = null;
		}

		public static DoCastSkillEffectingEvent Create (ISkillCaster caster, ISkillReceiver receiver, Skill skill, EffectData data)
		{
			// Same pattern with four payload fields; after firing, the event is returned to the
			// pool by calling Dispose.
			var ret = _pool.Spawn ();
			ret.caster = caster;
			ret.skill = skill;
			ret.receiver = receiver;
			ret.data = data;

			return ret;
		}
	}
}
