/*
 * Makes sure the behaviour context has a main target, keeping the old one or searching for a new
 * one. At build, if the descriptor prefers the old target and it is still valid, nothing more is
 * set up. Otherwise the target is cleared and a cooldown counter, a collector and a selector are
 * created. Tick collects and selects each time the cooldown elapses and writes the chosen main
 * target into the context. Evaluation is true while that target has a valid object type.
 */
using Client.StageUnits;
using Metadata;
using Unique;
using System.Collections.Generic;
using Unique.AIEngine;

namespace Client
{
    public class ConditionOnSelectTarget : Condition<OnSelectTargetDescriptor>, System.IDisposable, ITickable
    {
        private Counter _searchCooldown;
        ITargetCollector _targetCollector;
        ITargetSelector _targetSelector;

        public ConditionOnSelectTarget ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            return _state.BehaviourContext.targetObject.objectType != (int)ObjectTypeTranslation.INVALID_OBJECT_TYPE;
        }

        protected override void _OnBuildCompleted ()
        {
            // A null counter marks the path that keeps the old target; Tick checks for it and does
            // no searching then.
            _searchCooldown = null;
            if (!_descriptor.oldMainTargetFirst || !_ChkOldMainTarget ())
            {
                // Clearing first keeps evaluation false until a search selects a new target.
                _state.BehaviourContext.targetObject.Clear ();
                _searchCooldown = new Counter (_descriptor.searchCooldown);
                _searchCooldown.Exceed ();

                _targetCollector = SimpleTargetCollector.Create ( (_state.StageUnit as BattleStageUnit), _descriptor.searchParameter);
                _targetSelector = SimpleTargetsSelector.Create ((_state.StageUnit as BattleStageUnit), _descriptor.selectParameter);
            }

            base._OnBuildCompleted ();
        }

        public override void OnPreRecycle ()
        {
            _searchCooldown = null;

            _targetCollector.DisposeEx();
            _targetCollector = null;

            _targetSelector.DisposeEx();
            _targetSelector = null;

            base.OnPreRecycle ();
        }

        public void Tick(float deltaTime)
        {
            if (null == _searchCooldown)
            {
                return;
            }

            if (false == _searchCooldown.Increase(deltaTime))
            {
                return;
            }
            _searchCooldown.Reset ();

            List<Unique.ITransformObject> searchResult = null;
            SelectResult selectResult;
            // Selection runs only if collection succeeds; if either step fails, the context target
            // is left unchanged.
            if (_targetCollector.Collect(out searchResult) &&
                _targetSelector.Select(out selectResult, searchResult, this))
            {
                ClientStageUnitManager.Instance.GetObjectData(selectResult.mainTarget, _state.BehaviourContext.targetObject);
            }
        }

        /// <summary>
        /// The old target is kept only if it still resolves. A battle unit must also be active and
        /// inside the owner's view field, which is given by its view radius and angle. Any other
        /// actor type is kept as it is.
        /// </summary>
        private bool _ChkOldMainTarget ()
        {
            Unique.IActor oldMainTarget = _state.Finder.GetActor(_state.BehaviourContext.targetObject);
            if (oldMainTarget == null)
            {
                return false;
            }

            BattleStageUnit battleStageUnit = oldMainTarget as BattleStageUnit;
            if (null != battleStageUnit)
            {
                if (!battleStageUnit.ClientCharacter.IsActive())
                {
                    return false;
                }

                Client.Character.Character oldTarget = battleStageUnit.ClientCharacter;
                Client.Character.Character self = (_state.StageUnit as Client.StageUnits.BattleStageUnit).ClientCharacter;
                return AIHelper.CheckInViewField(self, oldTarget, self.GetCharacterData().ViewFieldRadius.Value,
                    self.GetCharacterData().ViewFieldDegree.Value, 10f);
            }
            else
            {
                return true;
            }
        }
    }
}
