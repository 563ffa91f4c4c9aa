/*
 * Returns the stage manager's tutorial flag for the descriptor's id, read fresh on every
 * evaluation.
 */
using UnityEngine;
using Unique;
using Metadata;

namespace Client
{
    public class ConditionOnTutorial : Condition<OnTutorialDescriptor>
    {
        public ConditionOnTutorial ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            return GameStageManager.Instance.GetTutorial(descriptor.id);
        }
    }
}
