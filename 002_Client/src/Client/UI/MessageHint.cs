/*
 * Shows short hint texts through the hint controller and loads it on first use. Each Show makes
 * the hint visible and adds one text. Clear does nothing before the controller is loaded.
 */
using Client.UI.Controller;
using Unique.UIEngine;

namespace Client.UI
{
    [Lua.Wrappable]
    public class MessageHint
    {
        public static void Show(string content)
        {
            UIMessageHintController controller = UIControllerManager.Instance.GetController<UIMessageHintController>();
            if (controller != null)
            {
                controller.Visible = true;
                controller.CreateMsgtext(content);
            }
            else
            {
                UIControllerManager.Instance.LoadUI<UIMessageHintController>((ctrl) =>
                {
                    // PreLoad runs on the path that has just loaded the controller, before the
                    // controller is made visible.
                    ctrl.PreLoad();
                    ctrl.Visible = true;
                    ctrl.CreateMsgtext(content);
                });
            }
        }

        public static void Clear()
        {
            UIMessageHintController controller = UIControllerManager.Instance.GetController<UIMessageHintController>();
            if (controller != null)
            {
                controller.Clear();
            }
        }
    }
}
