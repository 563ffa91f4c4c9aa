/*
 * Binds the server selection window to its resource path and forwards every Tick to the window
 * while one exists; the load, show, hide and dispose hooks do nothing.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Metadata;
using Client.Account;

namespace Client.UI.Controller
{
    public class UIServerSelectController : UIController<Client.UI.Window.UIServerSelectWindow, UIServerSelectController>
    {
        protected override string _WindowResource { get { return ResourcesPath.UIServerSelectWindow; } }

        protected override void _OnLoadImpl()
        {

        }

        protected override void _OnShowImpl()
        {

        }

        protected override void _OnHideImpl()
        {

        }

        protected override void _OnDisposeImpl()
        {

        }

        public override void Tick(float deltaTime)
        {
            // Ticks are dropped while no window instance is held.
            if (null != _window)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
