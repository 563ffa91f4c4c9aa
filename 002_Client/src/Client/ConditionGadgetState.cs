/*
 * Succeeds when the target gadget's current state ID equals targetState. The gadget is found at
 * build completion and searched for again on each evaluation while it is still null. If it is
 * still missing, the result is completeWhenError.
 */
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;

namespace Client
{
    public class ConditionGadgetState : Condition<GadgetStateDescriptor>
    {
        protected Gadget _target;

        public ConditionGadgetState()
            : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (_target == null)
            {
                _target = _state.Finder.GetActor(_descriptor.target) as Gadget;
            }

            if (_target != null)
            {
                // Compares the state ID exactly; there is no range or mask check.
                return _target.GetCurrentStateID() == _descriptor.targetState;
            }
            else
            {
                return _descriptor.completeWhenError;
            }
        }

        protected override void _OnBuildCompleted()
        {
            _target = _state.Finder.GetActor(_descriptor.target) as Gadget;
        }    

        public override void OnPreRecycle()
        {
            _target = null;

            base.OnPreRecycle();
        }
    }
}
