/*
 * Passes while the skill button UI controller reports AutoFight. The controller is looked up on
 * first use, looked up again on each check while it is still null, and cleared on recycle.
 */
using UnityEngine;
using Client.UI.Controller;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
    public class ConditionOnAutoFight : Condition<OnAutoFightDescriptor>
    {
        #region implements of Condition
        protected override void _OnBuildCompleted()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (null == _controller)
            {
                _controller = GameUIControllerManager.Instance.GetController<UISkillButtonController>();
            }

            // A missing controller counts as false.
            return (null != _controller) && (_controller.AutoFight);
        }
        #endregion

        public override void OnPreRecycle()
        {
            _controller = null;
            base.OnPreRecycle();
        }

        private UISkillButtonController _controller;
    }
}
