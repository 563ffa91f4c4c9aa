/*
 * True while the fight UI controller exists, is visible and reports that it can auto-drink a
 * potion. The controller is fetched at build and fetched again at evaluation if it was missing, so
 * a controller created later is still picked up.
 */
using UnityEngine;
using Unique;
using Metadata;
using Client.UI.Controller;

namespace Client
{
    public class ConditionOnAutoDrinkPotion : Condition<OnAutoDrinkPotionDescriptor>
    {
        private UIFightController _controller;

        public ConditionOnAutoDrinkPotion ()
        {
        }

        protected override void _OnBuildCompleted ()
        {
            _controller = GameUIControllerManager.Instance.GetController<UIFightController> ();
        }

        protected override bool _CalculateImpl ()
        {
            if (_controller == null)
            {
                _controller = GameUIControllerManager.Instance.GetController<UIFightController> ();
            }

            return _controller != null && _controller.getVisible () && _controller.CanAutoDrinkPotion ();
        }

        public override void OnPreRecycle()
        {
            _controller = null;
            base.OnPreRecycle ();
        }
    }
}
