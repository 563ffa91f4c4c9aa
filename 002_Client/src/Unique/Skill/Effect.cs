/*
 * Models timed status effects applied by skills. StatusEffect runs two counters from its
 * EffectData, one for the whole duration and one for the repeating interval, and reports start,
 * each interval and finish to its ISkillReceiver. Subclasses only expose typed fields of their
 * data plus values set from outside, and StatusEffectFactory picks the subclass from EffectType.
 * Start begins a run, Tick advances it, and the run ends either by expiring or by Stop.
 */
using UnityEngine;
using Metadata;

namespace Unique.Skill
{
	/// <summary>
	/// The factory picks this class for AilmentAttribute. The getters cast _data with as, so data
	/// of any other class makes them throw NullReferenceException. TotalValue is not computed here
	/// and holds whatever a caller stores.
	/// </summary>
	public class AilmentAttributeEffect : StatusEffect
	{
		public AilmentAttributeEffect(EffectData data, ISkillReceiver receiver, bool canDisperse) : base(data, receiver, canDisperse)
		{
		}

		public string Key { get { return (_data as AilmentAttributeEffectData).Key; } }

		public bool Absolute { get { return (_data as AilmentAttributeEffectData).Absolute; } }
		public float Value { get { return (_data as AilmentAttributeEffectData).Value; } }

		public float LevelValue { get { return (_data as AilmentAttributeEffectData).LevelValue; } }

		public float TotalValue { get; set; }
	}


	/// <summary>
	/// Picked for EffectType.Blood. Rate and LevelRate come from BloodEffectData, while DamageInfo
	/// is only what callers store.
	/// </summary>
	public class BloodStatusEffect : StatusEffect
	{
		public BloodStatusEffect(EffectData data, ISkillReceiver receiver , bool canDisperse) : base(data, receiver, canDisperse)
		{

		}

		public float Rate { get { return (_data as BloodEffectData).Rate; } }

		public float LevelRate { get { return (_data as BloodEffectData).LevelRate; } }

		public DamageInfo DamageInfo { get; set; }
	}

	public class EnhancementAttributeEffect : StatusEffect
	{
		public EnhancementAttributeEffect(EffectData data, ISkillReceiver receiver , bool canDisperse) : base(data, receiver, canDisperse)
		{
		}

		public string Key { get { return (_data as EnhancementAttributeEffectData).Key; } }

		public bool Absolute { get { return (_data as EnhancementAttributeEffectData).Absolute; } }
		public float Value { get { return (_data as EnhancementAttributeEffectData).Value; } }

		public float LevelValue { get { return (_data as EnhancementAttributeEffectData).LevelValue; } }

		public float TotalValue { get; set; }
	}

	/// <summary>
	/// Distance comes from ForceMoveEffectData, while Direction stays Vector3.zero until a caller
	/// sets it.
	/// </summary>
	public class ForceMoveStatusEffect : StatusEffect
	{
		public ForceMoveStatusEffect(EffectData data, ISkillReceiver receiver , bool canDisperse) : base(data, receiver, canDisperse)
		{
		}

		public float Distance { get { return (_data as ForceMoveEffectData).Distance; } }

		public Vector3 Direction { get; set; }
	}

	//--------------------------------------------------

	public class StatusEffect
	{
		/// <summary>
		/// Builds both counters from the data's times, then Reset puts them in the same form that
		/// Stop and expiry leave them in.
		/// </summary>
		public StatusEffect(EffectData data, ISkillReceiver receiver, bool canDisperse)
		{
			_data = data;
            _receiver = receiver;
			_canDisperse = canDisperse;

			_effectiveTimer = new Counter(_data.EffectiveTime);
			_intervalTimer = new Counter(_data.IntervalTime);

			Reset();
		}

		public bool CanDisperse { get { return _canDisperse;} }

		public EffectData Data { get { return _data; } }

		public EffectType EffectType { get { return _data.EffectType; } }

		public float Chance { get { return _data.Chance; } }

		public float StartTime { get { return _data.StartTime; } }

		public float EffectiveTime { get { return _data.EffectiveTime; } }
		public float IntervalTime { get { return _data.IntervalTime; } }

		public int TargetType { get { return _data.TargetType; } }


		public bool IsImmediately { get { return _effectiveTimer.IsZero(); } }

		public bool IsEffecting { get { return _effectiveTimer.IsNotExceed(); } }

		public float CurrentTime { get { return _effectiveTimer.Current; } }
		public float RemainTime { get { return _effectiveTimer.Remain; } }

        public GFX EffectGFX { get; set; }
		//----------------------------------

		public void Reset()
		{
			// Exceeding both counters produces the condition that Start tests for through
			// IsEffecting. The GFX is stopped and dropped so that no visual outlives the run.
			_effectiveTimer.Exceed();
			_intervalTimer.Exceed();

			if (EffectGFX != null)
                EffectGFX.Stop();

			EffectGFX = null;
		}

		/// <summary>
		/// Acts only when not already effecting: it restarts both counters, notifies
		/// OnStatusStarted and returns true. A second Start during a run returns false and changes
		/// nothing.
		/// </summary>
		public bool Start()
		{
			if (!IsEffecting) {
				_effectiveTimer.Reset();
				_intervalTimer.Reset();

				_receiver.OnStatusStarted(this);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Notifies OnStatusFinished with true before Reset. That flag separates this forced end
		/// from natural expiry, which passes false.
		/// </summary>
		public bool Stop()
		{
			if (IsEffecting) {
				_receiver.OnStatusFinished(this, true);
				Reset();

				return true;
			}
			return false;
		}

		//----------------------------------

		public void Tick(float deltaTime)
		{
			// The interval is ticked before the duration, so on the frame the duration runs out, a
			// due interval still fires DoStatusEffecting before OnStatusFinished.
			if (IsEffecting) {
				_TickInterval(deltaTime);

				_TickEffective(deltaTime);
			}
		}

		private void _TickInterval(float deltaTime)
		{
			// The interval counter restarts after each firing, so the effect repeats every
			// IntervalTime for as long as the status runs.
			if (_intervalTimer.Increase(deltaTime)) {
				_receiver.DoStatusEffecting(this, deltaTime);

				_intervalTimer.Reset();
			}
		}

		private void _TickEffective(float deltaTime)
		{
			if (_effectiveTimer.Increase(deltaTime)) {
				_receiver.OnStatusFinished(this, false);

				Reset();
			}
		}

		//----------------------------------

		protected EffectData _data;
        protected ISkillReceiver _receiver;
		private Counter _effectiveTimer;
		private Counter _intervalTimer;

		protected bool _canDisperse;
	}

	//==========================================================

	public static class StatusEffectFactory
	{
		/// <summary>
		/// canDisperse defaults to true. Types without a subclass get a plain StatusEffect.
		/// </summary>
		public static StatusEffect Create (EffectData data, ISkillReceiver receiver, bool canDisperse = true)
		{
			switch (data.EffectType) {
			case EffectType.EnhancementAttribute:
				return new EnhancementAttributeEffect(data, receiver , canDisperse);
			case EffectType.AilmentAttribute:
				return new AilmentAttributeEffect(data, receiver, canDisperse);
			case EffectType.ForceMove:
                return new ForceMoveStatusEffect(data, receiver, canDisperse);
			case EffectType.Blood:
				return new BloodStatusEffect(data , receiver , canDisperse);
			default:
				return new StatusEffect(data, receiver, canDisperse);
			}
		}
	}
}
