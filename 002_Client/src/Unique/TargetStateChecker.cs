/*
 * Decides one target-state switch for an AIState from a condition set and a descriptor.
 * TickConditions advances the conditions that implement ITickable, and TryChange returns the
 * chosen state type or -1.
 */
using Unique.FSM;
using Metadata;

namespace Unique
{
    public partial class TargetStateChecker : TriggerChecker
    {
        private TargetStateDescriptor _descriptor;

        public TargetStateChecker(TargetStateDescriptor descriptor, AIState state)
            : base(state, descriptor.complexConditionData)
        {
            _descriptor = descriptor;
        }

        public void TickConditions(float deltaTime)
        {
            if (_conditions != null)
            {
                for (int i = _conditions.Length, j = 0; j < i; j++)
                {
                    ITickable tick = _conditions[j].Condition as ITickable;
                    if (tick != null)
                        tick.Tick(deltaTime);
                }
            }
        }

        public int TryChange()
        {
            //没有条件
            if(_conditions.Length == 0)
            {
                // With no conditions the switch is unconditional, so a state holding this checker
                // asks to switch on every tick. If the descriptor lists several targets, one is
                // picked by RandomUtility.Random over that list and its newValue is returned;
                // otherwise the single targetStateType is used.
                if(_descriptor.targetStates.Length > 0)
                {
                    int rand = RandomUtility.Random(_descriptor.targetStates, _state);
                    return _descriptor.targetStates[rand].newValue;
                }
                return _descriptor.targetStateType;
            }

            // Only when _CheckConditions passes is a target chosen, in the same way as above;
            // otherwise -1 tells _DoTick to stay.
            bool canChang = _CheckConditions();
            int ChangType = -1;
            if (canChang)
            {
                if (_descriptor.targetStates.Length > 0)
                {
                    int rand = RandomUtility.Random(_descriptor.targetStates, _state);
                    ChangType = _descriptor.targetStates[rand].newValue;
                }
                else
                {
                    ChangType = _descriptor.targetStateType;
                }
            }

            return ChangType;
        }

        public override void Destroy()
        {
            _descriptor = null;
            base.Destroy();
        }
    }
}
