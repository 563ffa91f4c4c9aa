/*
 * True whenever the behaviour context holds a selected skill ID above zero. A cooldown counter is
 * built from the descriptor at build and Exceed is called on it. Tick advances the counter and
 * resets it each time Increase reports true.
 */
using Client.StageUnits;
using Metadata;
using Unique;
using Unique.AIEngine;

namespace Client
{
    public class ConditionOnSearchSkill : Condition<OnSearchSkillDescriptor>, System.IDisposable, ITickable
    {
        private Counter _searchCooldown;

        public ConditionOnSearchSkill ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            return _state.BehaviourContext.selectedSkillID > 0;
        }

        protected override void _OnBuildCompleted ()
        {
            _searchCooldown = new Counter (_descriptor.searchCooldown);
            _searchCooldown.Exceed ();
        }

        public void Tick(float deltaTime)
        {
            if (false == _searchCooldown.Increase(deltaTime))
            {
                return;
            }
            _searchCooldown.Reset ();
        }

        public override void OnPreRecycle()
        {
            base.OnPreRecycle ();
        }
    }
}
