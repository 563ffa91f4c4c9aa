/*
 * Two actions that pick a target at random from their descriptor and finish as soon as they start:
 * one sends a state change event to the sub state machine, and the other loads a new AI on the
 * owner.
 */
using System;

namespace Unique
{
    public class ChangeAIState : ActionBase<Metadata.ChangeAIStateDescriptor>
    {

        public ChangeAIState() { }

        protected override void _OnStart()
        {
            int idxTargetState = 0;
            int targetState;
            if (_descriptor.targetStates.Length > 0)
            {
                idxTargetState = RandomUtility.Random<Metadata.AIChangeTarget>(_descriptor.targetStates, this);
                targetState = _descriptor.targetStates[idxTargetState].newValue;
            }
            else {
                // With no candidates, the fixed targetStateType from the descriptor is used
                // instead.
                targetState = _descriptor.targetStateType;
            }

            // Captured before _Complete because completion handlers may recycle this action, and
            // OnPreRecycle nulls _context.
            var subFSM = _context.subFSM;
            _Complete(); 

            subFSM.Input(new AIStageChangedEvent() { 
				targetState = targetState }
            );
        }

        protected override void _PrepareRecycle()
        {

        }


    }





    public class ChangeAIStrategy : ActionBase<Metadata.ChangeAIStrategyDescriptor>
    {

        public ChangeAIStrategy() { }

        protected override void _OnStart()
        {
            if (_descriptor.targetIDs.Length > 0)
            {
                int idxTargetAI = RandomUtility.Random<Metadata.AIChangeTarget>(_descriptor.targetIDs, this);
                _owner.LoadAI(_descriptor.targetIDs[idxTargetAI].newValue);
            }
            else {
                // Only logs in this case, then still completes, so the action does not stay
                // running.
                Console.Error.WriteLine("changeAIStrategy need target" + _owner.ObjectData.ToString());
            }

            _Complete(); 
        }

        protected override void _PrepareRecycle()
        {

        }


    }

}
