/*
 * Moves a player unit out of danger using its camp's influence map. Work happens only when that
 * camp's map version changes. If the unit already stands where influence exceeds the danger
 * threshold, it completes. Otherwise it keeps its destination or swaps it for the safest position
 * found. Between map updates it keeps walking toward the chosen destination and completes on
 * reaching it within 0.5.
 */
using Unique;
using UnityEngine;
using Metadata;

namespace Client.StageUnits
{
	public class FleeFromDanger : ActionBase<FleeFromDangerDescriptor>
	{
		private MoveHelper _moveHelper;
		private Vector3? _destination;
		
		private float _influence;
		/// <summary>
		/// uint.MaxValue marks that no influence map version has been seen yet.
		/// </summary>
		private uint _lastInflVersion;
		
		public FleeFromDanger ()
		{
			_influence = float.NegativeInfinity;
			_lastInflVersion = uint.MaxValue;
		}
		
		protected override void _OnStart ()
		{
			_moveHelper = MoveHelper.Create ((_owner as PlayerUnit).ClientCharacter);
		}
		
		#region Tick

		protected override void _Tick (float deltaTime)
		{
			base._Tick (deltaTime);
			
			if (_InflMapUpdated ()) {
				if (_IsSafePosition (_moveHelper.Actor.GetPosition ())) {
					_Complete ();
					return;
				}
				_UpdateSafestPosition ();
			}
			// Until a map update has produced a destination, the unit does not move.
			if (_destination.HasValue && _moveHelper.Update (deltaTime, _destination.Value, 0.5f)) {
				_Complete ();
			}
		}
		
		void _UpdateSafestPosition ()
		{
			// A destination that is still safe is kept, so the unit does not retarget on every map
			// update.
			if (!_destination.HasValue || !_IsSafePosition (_destination.Value)) {
				_influence = float.NegativeInfinity;
				Vector3 dest;
				float infl = InfluenceManager.Instance.FindSafestPosition(out dest, _moveHelper.Actor.Camp, _moveHelper.Actor.GetPosition(), _descriptor.dangerThreshold);
				// A new spot replaces the old one only if it has strictly higher influence than the
				// reset value, since the old destination is no longer safe.
				if (!float.IsNaN(infl) && infl > _influence)
				{
					_destination = dest;
					_influence = infl;
				}
			}
		}
		#endregion
		#region Interrupt/Completed

		protected override void _OnCompleted ()
		{
			_StopMove ();
		}
		
		protected override void _OnInterrupt ()
		{
			_StopMove ();
		}
		
		void _StopMove ()
		{
			if (_moveHelper != null) {
				_moveHelper.Dispose ();
				_moveHelper = null;
			}
		}
		#endregion
		#region Helper

		bool _IsSafePosition (Vector3 dest)
		{
			float infl = InfluenceManager.Instance.GetInfluence (_moveHelper.Actor.Camp, dest);
			// NaN means no influence value and counts as unsafe. A value equal to the threshold is
			// unsafe too, e.g. threshold 0.3 with influence 0.3.
			return !float.IsNaN (infl) && infl > _descriptor.dangerThreshold;

		}
		
		bool _InflMapUpdated ()
		{
			uint ver = InfluenceManager.Instance.GetInfluenceMapVersion (_moveHelper.Actor.Camp);
			// A version of uint.MaxValue never counts as an update, so nothing happens until the
			// camp has a map.
			if (ver != uint.MaxValue)
			{
				if (_lastInflVersion == uint.MaxValue || _lastInflVersion != ver)
				{
					_lastInflVersion = ver;
					return true;
				}
			}
			return false;
		}
		#endregion
		protected override void _PrepareRecycle ()
		{
			_StopMove ();
			_destination = null;
			_influence = float.NegativeInfinity;
			_lastInflVersion = uint.MaxValue;
		}
	}
}
