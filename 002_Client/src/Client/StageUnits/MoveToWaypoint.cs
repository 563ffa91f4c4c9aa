/*
 * Picks the next waypoint from the shared AI context by the descriptor's selection mode and writes
 * the chosen index back into the context. It then walks the player unit to a randomised point near
 * that waypoint. If no waypoint can be chosen, the action interrupts before any MoveHelper is
 * created.
 */
using Unique;
using Unique.Navigation;
using Metadata;
using UnityEngine;
using Client.Character;
using Client.Stages;

namespace Client.StageUnits
{
	public class MoveToWaypoint : ActionBase<MoveToWaypointDescriptor>
	{
		private MoveHelper _moveHelper;
		private PlayerUnit _playerUnit;
		private Vector3 _destination;
		
		/// <summary>
		/// Key selector for the binary search by waypoint id, which relies on the waypoints being
		/// ordered by id.
		/// </summary>
		static System.Func<StageUnitMetadata, int> _extractMetadataID = data => data.id;
				
		public MoveToWaypoint ()
		{
			_destination = Vector3.zero;
		}
		
		protected override void _OnStart ()
		{
			if (!_InitParameter ())
			{
				_Interrupt ();
				return;
			}
			_playerUnit = _owner as PlayerUnit;
			_moveHelper = MoveHelper.Create (_playerUnit.ClientCharacter);
		}
		
		protected override void _Tick (float deltaTime)
		{
			base._Tick (deltaTime);

			if (_moveHelper.Update (deltaTime, _destination, 0.5f))
			{
				_Complete ();
			}
		}
		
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
			if (_moveHelper != null)
			{
				_moveHelper.Dispose ();
				_moveHelper = null;
			}
		}
		
		bool _InitParameter ()
		{
			// With no waypoints at all, an error is logged and the action interrupts.
			if (_context.waypoints.Count == 0)
			{
				global::Console.Error.WriteLine(LocalString_94.AiVF0Wc6T(75168), ClientStageManager.Instance.CurrentClientStage.template.id);
				return false;
			}
			
			// The candidate is one step along the current direction, e.g. index 2 gives 3 forward
			// or 1 backward.
			var targetWaypointIndex = _context.waypointIndex + (_context.moveForward ? 1 : -1);
			switch ((WaypointSelectionType)_descriptor.waypointSelection)
			{
			case WaypointSelectionType.Once:
				// Once stops at either end of the path: stepping off it interrupts the action.
				if (targetWaypointIndex >= _context.waypoints.Count || targetWaypointIndex < 0)
				{
					return false;
				}
				_context.waypointIndex = targetWaypointIndex;
				break;
			case WaypointSelectionType.Loop:
				// Loop wraps both ways: with 4 waypoints, 3 forward becomes (4+4)%4=0, and 0
				// backward becomes (-1+4)%4=3.
				_context.waypointIndex = (targetWaypointIndex + _context.waypoints.Count) % _context.waypoints.Count;
				break;
			case WaypointSelectionType.PingPong:
				// PingPong reflects and flips direction. With 4 waypoints, passing the end goes to
				// index 2 and passing the start goes to index 1. With one waypoint, both cases
				// stay at 0.
				if (targetWaypointIndex >= _context.waypoints.Count)
				{
					targetWaypointIndex = Mathf.Max(0, _context.waypoints.Count - 2);
					_context.moveForward = !_context.moveForward;
				}
				else if (targetWaypointIndex < 0)
				{
					targetWaypointIndex = Mathf.Min(1, _context.waypoints.Count - 1);
					_context.moveForward = !_context.moveForward;
				}
				_context.waypointIndex = targetWaypointIndex;
				break;
			case WaypointSelectionType.Randomly:
				// The integer Range excludes its upper bound, so any index from 0 to Count-1 may
				// be chosen, including the current one.
				_context.waypointIndex = UnityEngine.Random.Range(0, _context.waypoints.Count);
				break;
			default:
				// Any other value is taken as a waypoint id; an unknown id logs an error and
				// interrupts.
				var index = ExtendedBinarySearch.BinarySearchEx(_context.waypoints, _descriptor.waypointSelection, _extractMetadataID);
				if (index < 0)
				{
					global::Console.Error.WriteLine(LocalString_94.AiVF0Wc6T(75322), _descriptor.waypointSelection);
					return false;
				}
				_context.waypointIndex = index;
				break;
			}
			
			// The destination is a random point within the tolerance ring around the waypoint,
			// then passed through NavUtility.FixPoint.
			_destination = RandomUtility.RandomInRing(_context.waypoints[_context.waypointIndex].position, _descriptor.tolerance);

			_destination = NavUtility.FixPoint(_destination, 0.5f, 2);
			
			return true;
		}

		
		protected override void _PrepareRecycle ()
		{
			_StopMove ();
			_playerUnit = null;
			_destination = Vector3.zero;
		}
	}
}
