/*
 * Binds UIGetPetShareWindow to its controller and supplies its window resource path; each
 * lifecycle hook only defers to the base, and UIGetPetWindow switches this window's visibility.
 */
using Client.UI.Window;
using Unique.UIEngine;
using Unique.Web;

namespace Client.UI.Controller
{
    public class UIGetPetShareController : UIController<UIGetPetShareWindow, UIGetPetShareController>
    {
        public UIGetPetShareController()
        {}
        protected override string _WindowResource
        {
            get
            {
                // The base controller receives this as the window resource path, so a moved or
                // renamed asset needs this string changed too.
                return "Window/ShareController/UIGetPetShareController";
            }
        }

        protected override void _OnLoadImpl()
        {
            base._OnLoadImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }
    }
}
