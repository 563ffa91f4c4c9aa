/*
 * Ties the one-key upgrade window type to its controller. It names the window resource to load and
 * forwards each Tick to the window once one exists. The load, dispose, show and hide overrides
 * only defer to the base class.
 */
namespace Client.UI.Controller
{
    using Client.Stock;
    using LanraRel.Bean;
    using Metadata;
    using Unique;
    using Unique.UIEngine;
    using UnityEngine;
    using Client.UI.Window;

    public partial class UIPetInfoUpGradeOneKeyController : UIController<UIPetInfoUpGradeOneKeyWindow, UIPetInfoUpGradeOneKeyController>
    {
        public UIPetInfoUpGradeOneKeyController()
        {

        }

        protected override string _WindowResource
        {
            get { return kControllerPetInfoUpGradeOSK; }
        }

        protected override void _OnLoadImpl()
        {
            base._OnLoadImpl();
        }

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        /// <summary>
        /// Tick can arrive before any window has been created, so the null check skips forwarding
        /// until one exists.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
