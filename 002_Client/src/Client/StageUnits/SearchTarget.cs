/*
 * An action that, on a cooldown, collects candidate targets, picks one, writes its object data
 * into the context and completes. _OnStart turns the descriptor into reusable search and select
 * data objects and builds a pooled collector and selector from them. _Tick resets the cooldown and
 * runs collect then select. _PrepareRecycle releases both and clears the data objects for reuse.
 */
using System.Collections.Generic;
using Unique;
using Unique.Skill;

namespace Client.StageUnits
{
	public class SearchTarget : ActionBase<Metadata.SearchTargetDescriptor>
	{
		private Counter _searchCooldown;

		private ITargetCollector _targetCollector;

		private ITargetSelector _targetSelector;

		private Metadata.SearchTargetData _searchTargetData;

		private Metadata.SelectTargetData _selectTargetData;

		public SearchTarget()
		{
			_searchCooldown = new Counter(1f);
			_searchTargetData = new Metadata.SearchTargetData();
			_selectTargetData = new Metadata.SelectTargetData();
		}

		/// <summary>
		/// Folds object-type codes into a filter bitmask by OR-ing one bit per recognised code and
		/// ignoring any others. Null or empty input gives 0, and [65, 66, 65] gives 8 | 1 = 9.
		/// </summary>
		private static int _ToTargetObjectFilteredTypes(System.Collections.Generic.List<int> objectTypes)
		{
			if (objectTypes == null || objectTypes.Count == 0)
			{
				return 0;
			}
			int mask = 0;
			for (int i = 0; i < objectTypes.Count; i++)
			{
				switch (objectTypes[i])
				{
				case 65:
				case 69:
				case 16:
					mask |= 8;
					break;
				case 66:
					mask |= 1;
					break;
				case 70:
					mask |= 16;
					break;
				case 71:
					mask |= 32;
					break;
				}
			}
			return mask;
		}

		protected override void _OnStart()
		{
			_searchTargetData.searchCooldown = _descriptor.searchCooldown;
			_searchTargetData.targetObjectFilteredTypes = _ToTargetObjectFilteredTypes(_descriptor.objectTypes);
			_searchTargetData.effectTargetTypes = _descriptor.targetTypes;
			_searchTargetData.useSelfViewField = _descriptor.useSelf;
			_searchTargetData.specifyDistance = _descriptor.specifyDistance;
			_searchTargetData.specifyAngle_0_1 = _descriptor.specifyAngle_0_1;
			_selectTargetData.furtherSelectStrategy = _descriptor.furtherSelectStrategy;
			_selectTargetData.careerWeight = _descriptor.careerWeight;
			_selectTargetData.priorities = _descriptor.priorities;
			_searchCooldown.Redefine(_searchTargetData.searchCooldown);
			_searchCooldown.Exceed();
			_targetCollector = SimpleTargetCollector.Create(_owner as BattleStageUnit, _searchTargetData);
			_targetSelector = SimpleTargetsSelector.Create(_owner as BattleStageUnit, _selectTargetData);
			base._OnStart();
		}

		protected override void _Tick(float deltaTime)
		{
			if (!_searchCooldown.Increase(deltaTime))
			{
				return;
			}
			_searchCooldown.Reset();
			System.Collections.Generic.List<ITransformObject> container = null;
			SelectResult result;
			// Selection runs only when collection found at least one candidate. If either step
			// fails, the action keeps running and retries after the next cooldown.
			if (_targetCollector.Collect(out container) && _targetSelector.Select(out result, container, this))
			{
				ClientStageUnitManager.Instance.GetObjectData(result.mainTarget, _context.targetObject);
				_Complete();
			}
		}

		protected override void _PrepareRecycle()
		{
			_searchCooldown.Redefine(1f);
			// The collector and selector are released before the data objects they were built from
			// are cleared.
			ExtendedIDisposable.DisposeEx(_targetCollector);
			_targetCollector = null;
			ExtendedIDisposable.DisposeEx(_targetSelector);
			_targetSelector = null;
			_searchTargetData.Clear();
			_selectTargetData.Clear();
		}
	}
}
