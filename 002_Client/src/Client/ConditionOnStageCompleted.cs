/*
 * True when the given stage is completed at the given difficulty. With firstTime set, a
 * first-completion event for that stage and difficulty must also have arrived since build. The
 * instance subscribes to first-completion events at build; recycling unsubscribes and clears the
 * flag.
 */
using Unique;
using Metadata;
using UnityEngine;

namespace Client
{
    public class ConditionOnStageCompleted : Condition<ConditionOnStageCompletedDescriptor>
    {
        private bool _firstComplete;

        public ConditionOnStageCompleted ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            bool completed = GameStageUtility.IsCompleted (_descriptor.stageID, _descriptor.difficulty);
            if (!completed)
            {
                return false;
            }
            if (!_descriptor.firstTime)
            {
                return true;
            }
            // A stage first completed before this condition was built doesn't count for firstTime,
            // since only events received after subscribing set the flag.
            return _firstComplete;
        }

        protected override void _OnBuildCompleted ()
        {
            GameEventManager.Instance.SubscribeEvent (GameEvents.FirstCompleteStage, _OnFirstCompleteStage);
        }

        public override void OnPreRecycle()
        {
            GameEventManager.Instance.UnsubscribeEvent (GameEvents.FirstCompleteStage, _OnFirstCompleteStage);
            _firstComplete = false;
            base.OnPreRecycle ();
        }

        private void _OnFirstCompleteStage(GameEventArgs arg)
        {
            Client.GameEvent.FirstCompleteStageEvent eve = arg as Client.GameEvent.FirstCompleteStageEvent;
            if (eve.StageID == _descriptor.stageID && (int)eve.Difficulty == _descriptor.difficulty)
            {
                _firstComplete = true;
            }
        }
    }
}
