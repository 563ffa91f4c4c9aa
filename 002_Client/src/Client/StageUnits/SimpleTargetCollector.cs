/*
 * Gathers the stage objects a battle unit may target, filtered by view field, kind, camp and
 * state. Create takes an instance from a static pool and configures it from the search data, and
 * Dispose returns it to the pool. _Initialize derives the view parameters and the client
 * object-type list, and _InitCollector builds the filtering delegate. Collect then runs that
 * delegate over all objects of those types.
 */
using System;
using System.Collections.Generic;
using Client.Character;
using Unique;
using Unique.Skill;
using Unique.StageUnits;

namespace Client.StageUnits
{
	public class SimpleTargetCollector : IDisposable, IPoolItem, ITargetCollector
	{
		private BattleStageUnit _owner;

		private Metadata.SearchTargetData _desc;

		private Func<ITransformObject, bool> _collect;

		private System.Collections.Generic.List<ITransformObject> _collectResult;

		private float _radius;

		private float _height;

		private float _angle_0_1;

		private Client.Character.Character _owner_character;

		private System.Collections.Generic.List<int> _objectTypes;

		private static Pool<SimpleTargetCollector> _pool;

		private SimpleTargetCollector()
		{
			_collectResult = new System.Collections.Generic.List<ITransformObject>();
			_objectTypes = new System.Collections.Generic.List<int>();
		}

		static SimpleTargetCollector()
		{
			_pool = new Pool<SimpleTargetCollector>(() => new SimpleTargetCollector(), 8);
		}

		public static SimpleTargetCollector Create(BattleStageUnit owner, Metadata.SearchTargetData desc)
		{
			SimpleTargetCollector simpleTargetCollector = _pool.Spawn();
			simpleTargetCollector._Initialize(owner, desc);
			return simpleTargetCollector;
		}

		public void OnPreRecycle()
		{
		}

		public void Dispose()
		{
			_pool.Recycle(this);
		}

		private void _Initialize(BattleStageUnit owner, Metadata.SearchTargetData desc)
		{
			_owner = owner;
			_desc = desc;
			_owner_character = _owner.ClientCharacter;
			// The list is cleared first because pooled instances keep the list from a previous use
			// and ToClientObject only appends to it.
			_objectTypes.Clear();
			// A unit using its own view field takes its character's radius and angle with a fixed
			// height of 10. Otherwise, or when there is no character, the descriptor's distance,
			// height and angle are used.
			if (_desc.useSelfViewField && _owner_character != null)
			{
				_radius = _owner_character.GetCharacterData().ViewFieldRadius.Value;
				_height = 10f;
				_angle_0_1 = _owner_character.GetCharacterData().ViewFieldDegree.Value;
			}
			else
			{
				_radius = _desc.specifyDistance;
				_height = _desc.specifyHeight;
				_angle_0_1 = _desc.specifyAngle_0_1;
			}
			ToClientObject(_desc.targetObjectFilteredTypes, ref _objectTypes);
			_InitCollector();
		}

		public bool Collect(out System.Collections.Generic.List<ITransformObject> container)
		{
			_collectResult.Clear();
			container = null;
			ClientStageUnitManager.Instance.IterateTransformObjects(_objectTypes, _collect);
			// When code 9 is listed, the owner's master is added directly and skips the delegate's
			// view, camp and state checks.
			if (_objectTypes.Contains(9))
			{
				StageUnit master = _owner.GetMaster();
				if (master != null && master is ITransformObject)
				{
					_collectResult.Add(master as ITransformObject);
				}
			}
			if (_collectResult.Count > 0)
			{
				// A copy is returned because _collectResult is cleared and refilled on the next
				// Collect.
				container = new System.Collections.Generic.List<ITransformObject>(_collectResult);
				return true;
			}
			return false;
		}

		private void _InitCollector()
		{
			// Returns true for every object, whether kept or skipped. An object is kept only if it
			// is not the owner, is not hidden from AI, is not skill-invisible, is not waiting for
			// an encounter and is not dead when ignoreDeadTargets is set. It must also pass the
			// monster filter and have an active character inside the view field whose camp is a
			// valid target.
			_collect = delegate(ITransformObject iterObject)
			{
				if (_owner == iterObject || _owner.ClientCharacter == null)
				{
					return true;
				}
				// Objects that are not battle units skip the hidden, state and death checks.
				BattleStageUnit battleStageUnit = iterObject as BattleStageUnit;
				if (battleStageUnit != null && battleStageUnit.InvisibleFromAI)
				{
					return true;
				}
				if (battleStageUnit != null && battleStageUnit.ClientCharacter.IsSkillInvisible)
				{
					return true;
				}
				if (battleStageUnit != null && battleStageUnit.ClientCharacter.GetFSMState() == FSMStateType.WaitForEncounter)
				{
					return true;
				}
				if (battleStageUnit != null && _desc.ignoreDeadTargets && (battleStageUnit.ClientCharacter.IsDead() || battleStageUnit.ClientCharacter.IsDestroyed))
				{
					return true;
				}
				if (iterObject is Monster && !_IsDesiredMonster(iterObject as Monster, _desc.targetObjectFilteredTypes))
				{
					return true;
				}
				Client.Character.Character character = ClientStageUnitManager.Instance.GetCharacter(iterObject);
				if (character != null && character.IsActive())
				{
					if (!AIHelper.CheckInViewField(_owner_character, character, _radius, _angle_0_1, _height))
					{
						return true;
					}
					if (!EffectData.IsTarget(_desc.effectTargetTypes, _owner.ClientCharacter.Camp, character.Camp))
					{
						return true;
					}
					_collectResult.Add(iterObject);
				}
				return true;
			};
		}

		private static bool _IsDesiredMonster(Monster monster, int filter)
		{
			// Each detailed monster type maps to its filter bit, and any other type is never
			// desired.
			switch (monster.DetailMonsterType)
			{
			case Metadata.MonsterType.Monster:
				return _HasFilter(filter, Metadata.TargetObjectFilteredType.Monster);
			case Metadata.MonsterType.Breakable:
				return _HasFilter(filter, Metadata.TargetObjectFilteredType.Breakable);
			case Metadata.MonsterType.BOSS:
				return _HasFilter(filter, Metadata.TargetObjectFilteredType.BOSS);
			case Metadata.MonsterType.Cheast:
				return _HasFilter(filter, Metadata.TargetObjectFilteredType.Chest);
			default:
				return false;
			}
		}

		private static bool _HasFilter(int mask, Metadata.TargetObjectFilteredType type)
		{
			// Each filter type owns the bit at its enum value, so a type with value 2 tests mask
			// bit 4.
			return (mask & (1 << (int)type)) != 0;
		}

		private static void ToClientObject(int typeMask, ref System.Collections.Generic.List<int> targetTypes)
		{
			// Any of the four monster-like filters adds code 66 once, and the Player filter adds
			// three codes.
			if (_HasFilter(typeMask, Metadata.TargetObjectFilteredType.Breakable) || _HasFilter(typeMask, Metadata.TargetObjectFilteredType.Chest) || _HasFilter(typeMask, Metadata.TargetObjectFilteredType.Monster) || _HasFilter(typeMask, Metadata.TargetObjectFilteredType.BOSS))
			{
				targetTypes.Add(66);
			}
			if (_HasFilter(typeMask, Metadata.TargetObjectFilteredType.Player))
			{
				targetTypes.Add(65);
				targetTypes.Add(16);
				targetTypes.Add(69);
			}
			if (_HasFilter(typeMask, Metadata.TargetObjectFilteredType.Pet))
			{
				targetTypes.Add(70);
			}
			if (_HasFilter(typeMask, Metadata.TargetObjectFilteredType.HealthGlobe))
			{
				targetTypes.Add(71);
			}
		}
	}
}
