/*
 * An action that scans the stage on a cooldown for the nearest active player inside the actor's
 * view field. Once one is found, it completes and writes that player into the context as the
 * target object. The scan delegate built in _OnStart updates the shared distance and target fields
 * while the manager iterates. _PrepareRecycle returns every field to its initial value for reuse.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace Client.StageUnits
{
	public class SearchPlayer : ActionBase<Metadata.SearchPlayerDescriptor>
	{
		private float _searchCooldown;

		private float _ticker;

		private Client.Character.Character _actor;

		private Metadata.ObjectData _targetPlayerUnit;

		/// <summary>
		/// Holds the squared distance of the nearest player seen in the current scan. It is reset
		/// to infinity before each scan, so any player in view beats it.
		/// </summary>
		private float _sqrDistance = float.PositiveInfinity;

		private Func<ITransformObject, bool> _checker;

		private float _angle;

		private float _radius;

		/// <summary>
		/// These are the same three object-type codes that SimpleTargetCollector lists for its
		/// Player filter, and they are shared by all instances.
		/// </summary>
		private static System.Collections.Generic.List<int> _acceptedObjectTypes;

		static SearchPlayer()
		{
			_acceptedObjectTypes = new System.Collections.Generic.List<int>();
			_acceptedObjectTypes.Add(65);
			_acceptedObjectTypes.Add(16);
			_acceptedObjectTypes.Add(69);
		}

		protected override void _OnStart()
		{
			BattleStageUnit battleStageUnit = _owner as BattleStageUnit;
			_actor = battleStageUnit.ClientCharacter;
			_searchCooldown = _descriptor.searchCooldown;
			// Starting the ticker at the cooldown lets the very first tick scan at once.
			_ticker = _searchCooldown;
			// A player actor gets a fixed radius of 99 and angle of 1 instead of its character's
			// view field.
			_radius = ((!(_actor is Client.Character.Player)) ? _actor.GetCharacterData().ViewFieldRadius.Value : 99f);
			_angle = ((!(_actor is Client.Character.Player)) ? _actor.GetCharacterData().ViewFieldDegree.Value : 1f);
			_checker = delegate(ITransformObject iterObject)
			{
				PlayerUnit playerUnit = iterObject as PlayerUnit;
				if (playerUnit.ClientCharacter.IsActive() && AIHelper.CheckInViewField(_actor, playerUnit.ClientCharacter, _radius, _angle))
				{
					float sqrMagnitude = (playerUnit.GetPosition() - _actor.GetPosition()).sqrMagnitude;
					if (sqrMagnitude < _sqrDistance)
					{
						_sqrDistance = sqrMagnitude;
						_targetPlayerUnit = playerUnit.ObjectData;
					}
				}
				return true;
			};
			base._OnStart();
		}

		protected override void _Tick(float deltaTime)
		{
			if (_CheckCooldown(deltaTime))
			{
				// A scan runs only while no target is held.
				if (_targetPlayerUnit == null)
				{
					_sqrDistance = float.PositiveInfinity;
					GameStageUnitManager.Instance.IterateTransformObjects(_acceptedObjectTypes, _checker);
				}
				if (_targetPlayerUnit != null)
				{
					_Complete();
				}
			}
		}

		protected override void _OnCompleted()
		{
			_context.SetTargetObject(_targetPlayerUnit.objectType, _targetPlayerUnit.id);
			base._OnCompleted();
		}

		/// <summary>
		/// Returns true once the accumulated time reaches the cooldown, then restarts from 0. With
		/// cooldown 1 and steps of 0.4 it goes 0.4, 0.8, 1.2 and fires on the fourth tick.
		/// </summary>
		private bool _CheckCooldown(float deltaTime)
		{
			if (_ticker < _searchCooldown)
			{
				_ticker += deltaTime;
				return false;
			}
			_ticker = 0f;
			return true;
		}

		protected override void _PrepareRecycle()
		{
			_searchCooldown = 0f;
			_ticker = 0f;
			_actor = null;
			_targetPlayerUnit = null;
			_sqrDistance = float.PositiveInfinity;
			_checker = null;
			_angle = 0f;
			_radius = 0f;
		}
	}
}
