/*
 * Two one-shot actions for the stage countdown. One forwards a command and its parameter to
 * StageCountdownTimer; the other sets the current stage's pause flag. Both complete within
 * _OnStart.
 */
using UnityEngine;
using Unique;
using Client.Character;
using Client.Stages;
using Metadata;

namespace Client.StageUnits
{
    //------------------------------------------------------------------------
    public class ControlStageTimer : ActionBase<ControlStageTimerDescriptor>
    {
        protected override void _OnStart()
        {
            // The descriptor stores the command as a number, which is cast here to
            // StageCountdownTimer.Command.
            StageCountdownTimer.PostCommand((StageCountdownTimer.Command)_descriptor.command, _descriptor.parameter);

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //--------------------------
    public class PauseStageTimerAction : ActionBase<PauseStageTimerDescriptor>
    {
        protected override void _OnStart()
        {
            var stageData = GameStageManager.Instance.CurrentStageData;
            // With no current stage data, the pause request is dropped.
            if (stageData != null)
            {
                stageData.PauseTimer = _descriptor.isPause;
            }

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
