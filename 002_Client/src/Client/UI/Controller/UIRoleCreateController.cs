/*
 * Binds the role-creation window to the resource named "RoleCreate" and forwards each frame's tick
 * to that window. The load, dispose, show and hide hooks do nothing here.
 */
namespace Client.UI.Controller
{
    using Client.UI.Window;

    using Metadata;

    using Unique.UIEngine;

    public class UIRoleCreateController : UIController<UIRoleCreateWindow, UIRoleCreateController>
    {
        protected override string _WindowResource
        {
            get
            {
                return "RoleCreate";
            }
        }
        #region
        //UIRoleCreateController

        public override void Tick(float deltaTime)
        {
            // The window is null until loaded, so ticks that arrive before then are dropped.
            if (_window != null)
            {
                _window.OnTick(deltaTime);
            }
        }

        protected override void _OnLoadImpl()
        {

        }

        protected override void _OnDisposeImpl()
        {
        }

        protected override void _OnShowImpl()
        {
           
        }

        protected override void _OnHideImpl()
        {
           
        }
        #endregion
    }
}
