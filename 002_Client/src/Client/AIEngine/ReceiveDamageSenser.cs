/*
 * A perception senser that counts the damage dealt to one character and reports it to the AI's
 * PreceptionContext. The descriptor holds the receiver's data. Init turns that data into a
 * character ID. Start and Stop subscribe to and unsubscribe from HpChanged events. Each damage
 * event aimed at that ID adds to the running totals, and UpdatePreceptionContext passes the latest
 * caster and the hit count on.
 */
using UnityEngine;
using System.Collections.Generic;
using Unique.AIEngine;
using Client.GameEvent;
using Client.StageUnits;
using Metadata;

namespace Client.AIEngine
{
	public class ReceiveDamageSenserDescriptor : SenserDescriptor
	{
		public readonly ObjectData receiver;
		/// <summary>
		/// Assign fills the receiver's own ObjectData from the given one. Senser type 0 goes to the
		/// base, and SenserManager uses that type as its dictionary key.
		/// </summary>
		public ReceiveDamageSenserDescriptor(ObjectData self) : base(0)
		{
			receiver = new ObjectData();
			receiver.Assign(self);
		}
	}

	public class ReceiveDamageSenser : Senser<ReceiveDamageSenserDescriptor>
	{
		public enum WorkMode
		{
			Simple,
			Complex,
		}

		public struct HitInfo
		{
			public int casterID;
			public int count;
			public float damage;
		}

		public ReceiveDamageSenser.WorkMode Mode { get; set; }

		private int _receiverCharacterID;

		private HitInfo _lastHitInfo;
		private Dictionary<int, HitInfo> _hitsRecords;
		/// <summary>
		/// Static, so every instance shares this one scratch object; it is refilled by reference
		/// just before each UpdateLastAttacker call.
		/// </summary>
		static private ObjectData _tempForSpeed = new ObjectData();
		public ReceiveDamageSenser() : base()
		{
			_lastHitInfo = new HitInfo();
			_hitsRecords = new Dictionary<int, HitInfo>();
		}

		protected override void _InitImpl()
		{
			_receiverCharacterID = ClientStageUnitManager.GetCharacterID(_descriptor.receiver);
		}

		protected override void _StartImpl()
		{
			GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged, _OnHpChanged);
		}

		protected override void _StopImpl()
		{
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged, _OnHpChanged);
		}

		/// <summary>
		/// Reports the most recent caster and the number of damage events counted so far; before
		/// any hit, casterID is still 0.
		/// </summary>
		public override void UpdatePreceptionContext(PreceptionContext preception)
		{
			ClientStageUnitManager.GetObjectDataByCharacterID(_lastHitInfo.casterID, ref _tempForSpeed);
			preception.UpdateLastAttacker(_tempForSpeed);
			preception.UpdateReceiveDamageCount(_lastHitInfo.count);
		}

		public override void ClearPreceptionContext(PreceptionContext preception)
		{
			preception.ClearLastAttacker();
			preception.ClearReceiveDamageCount();
		}

		/// <summary>
		/// Ignores healing and hits on other characters. Complex mode also runs the simple
		/// bookkeeping, so last-hit data exists in both modes.
		/// </summary>
		void _OnHpChanged(GameEventArgs e)
		{
			HpChangedEvent hpe = (e as HpChangedEvent);
			if (hpe.IsDamage == false)
				return;

			if (hpe.ReceiverID != _receiverCharacterID)
				return;

			if (Mode == WorkMode.Simple)
			{
				_OnDamageSimple(hpe);
			}
			else
			{
				_OnDamageSimple(hpe);
				_OnDamageComplex(hpe);
			}
		}

		void _OnDamageSimple(HpChangedEvent arg)
		{
			if (arg.IsDamage == false)
				return;

			_lastHitInfo.casterID = arg.CasterID;
			_lastHitInfo.count++;
			_lastHitInfo.damage += arg.Value;
		}

		/// <summary>
		/// Keeps totals per caster. A first hit of 30 from caster 7 stores {7, 1, 30}, and a second
		/// hit of 20 makes it {7, 2, 50}. HitInfo is a struct, so the changed copy has to be
		/// written back.
		/// </summary>
		void _OnDamageComplex(HpChangedEvent arg)
		{
			if (arg.IsDamage == false)
				return;

			if (_hitsRecords.ContainsKey(arg.CasterID) == false)
			{
				_hitsRecords.Add(arg.CasterID, new HitInfo() { casterID = arg.CasterID, damage = arg.Value, count = 1 });
			}
			else
			{
				var hitInfo = _hitsRecords[arg.CasterID];
				hitInfo.count++;
				hitInfo.damage += arg.Value;
				_hitsRecords[arg.CasterID] = hitInfo;
			}
		}
	}
}
