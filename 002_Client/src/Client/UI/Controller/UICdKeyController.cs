/*
 * Controller for the CD-key window that names its prefab resource and passes input-panel
 * visibility requests to the window. The lifecycle overrides only call the base class.
 */
using UnityEngine;
using Unique;
using Metadata;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UICdKeyController : UIController<Window.UICdKeyWindow, UICdKeyController>
    {

        protected override string _WindowResource
        {
            get { return "UI_Window_Startup/UI_Window_CdKey/UI_Window_CdKey"; }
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

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        public void SetInputWindowVisible(bool b)
        {
            // _window is checked first, so calls before the window exists are ignored.
            if (null != _window)
            {
                _window.SetInputWindowVisible(b);
            }
        }
    }
}  // namespace
