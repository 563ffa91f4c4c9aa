/*
 * Searches for targets at intervals and compares how many were found with a threshold. Build
 * creates a cooldown counter and a target collector from the descriptor's search data. Tick
 * advances the counter; each time it elapses, Tick stores the collector's result in the perception
 * context, or clears it. Evaluation only reads that stored result, so its answer changes at the
 * search rate.
 */
using Client.StageUnits;
using Metadata;
using Unique;
using Unique.AIEngine;
using System.Collections.Generic;

namespace Client
{
    public class ConditionOnSearchTarget : Condition<OnSearchTargetDescriptor>, System.IDisposable, ITickable
    {
        private Counter _searchCooldown;
        ITargetCollector _targetCollector;
        SearchTargetData _selectTargetData;

        public ConditionOnSearchTarget ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            // Before any search has stored a result, the condition is false whatever the operator.
            if (_state.PreceptionContext.SearchResult == null)
            {
                return false;
            }
            
            int count = _state.PreceptionContext.SearchResult.Count;
            // Example: 3 targets found against a value of 2 give Less false, NotLess true, Greater
            // true, NotGreater false, Equal false and NotEqual true.
            switch ((ConditionOP)_descriptor.option)
            {
                case ConditionOP.Less:
                        {
                            return count < _descriptor.value;
                        }
                case  ConditionOP.NotLess:
                        {
                            return count >= _descriptor.value;
                        }
                case ConditionOP.Greater:
                        {
                            return count > _descriptor.value;
                        }
                case ConditionOP.NotGreater:
                        {
                            return count <= _descriptor.value;
                        }
                case ConditionOP.Equal:
                        {
                            return count == _descriptor.value;
                        }
                case ConditionOP.NotEqual:
                        {
                            return count != _descriptor.value;
                        }
            }

            // An option outside the six operators falls back to Greater.
            return count > _descriptor.value;
        }

        protected override void _OnBuildCompleted ()
        {
             _selectTargetData = _descriptor.data;
             _searchCooldown = new Counter (_selectTargetData.searchCooldown);
             _searchCooldown.Exceed ();

            _targetCollector = SimpleTargetCollector.Create ((_state.StageUnit as BattleStageUnit), _selectTargetData);
        }

        public override void OnPreRecycle ()
        {
            _targetCollector.DisposeEx();
            _targetCollector = null;

            base.OnPreRecycle ();
        }

        public void Tick(float deltaTime)
        {
            if (false == _searchCooldown.Increase(deltaTime))
            {
                return;
            }
            _searchCooldown.Reset ();

            List<Unique.ITransformObject> searchResult = null;
            // A failed collect clears the previous result, so an old target list doesn't outlive a
            // search that found nothing.
            if (_targetCollector.Collect(out searchResult))
            {
                _state.PreceptionContext.UpdateSearchResult (searchResult);
            }
            else
            {
                _state.PreceptionContext.ClearSearchResult ();
            }
        }
    }
}
