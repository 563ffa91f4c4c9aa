/*
 * Controller for the peer-skill overview window. It supplies the prefab path for the base
 * UIController to load and passes Tick to the window while the window exists. Its lifecycle
 * overrides only call the base class.
 */
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    /// <summary>
    /// 【UIPetsPeerSkillOverviewWindow】UIPetsPeerSkillOverviewController 
    /// </summary>
    public class UIPetsPeerSkillOverviewController : UIController<UIPetsPeerSkillOverviewWindow, UIPetsPeerSkillOverviewController>
    {
        public UIPetsPeerSkillOverviewController() { }

        /// <summary>
        /// UIPetsPeerSkillOverview 窗口名字
        /// </summary>
        protected override string _WindowResource { get { return "UI/Prefabs/UIPets/UIPetsPeerSkillOverview"; } }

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
        /// The window's Tick is where its grid cells are ticked and any pending grid refresh is
        /// applied, so that work depends on this call.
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
