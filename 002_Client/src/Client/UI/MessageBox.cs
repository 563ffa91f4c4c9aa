/*
 * Static entry points for showing and adjusting the one shared message box. Each call first looks
 * up the loaded controller. When it is missing, the Show overloads load it and fill it in the load
 * callback, while the setters log an error and do nothing. Showing while a box is already visible
 * closes it first, so the old callback receives Close before the new text and callback go in. The
 * sign of the latest Show is kept for the Signature property.
 */
using Client.UI.Controller;
using System;
using Unique.UIEngine;

namespace Client.UI
{
    [Lua.Wrappable]
    public class MessageBox
    {
        /// <summary>
        /// Audio names stay in force until ResetButtonAudioName is called; hiding the box does not
        /// restore them.
        /// </summary>
        public static void SetButtonAudioName(UIMessageBoxButton whichButton, string audioName)
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                _SetButtonAudioName(controller, whichButton, audioName);
            }
            else
            {
                Console.Error.WriteLine("UIMessageBoxController is null!");
            }
        }

        public static void ResetButtonAudioName()
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                controller.ResetButtonAudioName();
            }
            else
            {
                Console.Error.WriteLine("UIMessageBoxController is null!");
            }
        }

        public static void SetButtonRisk(UIMessageBoxButton whichButton, UIMessageBoxButtonRisk risk)
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                controller.SetButtonRisk(whichButton, risk);
            }
            else
            {
                Console.Error.WriteLine("UIMessageBoxController is null!");
            }
        }

        public static void ResetButtonRisk()
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                controller.ResetButtonRisk();
            }
            else
            {
                Console.Error.WriteLine("UIMessageBoxController is null!");
            }
        }

        /// <summary>
        /// Single-button layout. When the controller is not loaded yet, filling and showing happen
        /// in the load callback, which may run after this method returns.
        /// </summary>
        public static void Show(string title, string content, string ok, OnClickMessageBoxButton OnClicked = null, string sign = null)
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                _SetSampleSingleOk(controller, title, content, ok, OnClicked);
            }
            else
            {
                UIControllerManager.Instance.LoadUI<UIMessageBoxController>((ctrl) =>
                {
                    _SetSampleSingleOk(ctrl, title, content, ok, OnClicked);
                });
            }

            // Set right away, even while the box is still loading, so Signature reflects this call
            // from now on. A later Show replaces it, and closing does not clear it.
            _signature = sign;
        }

        public static void Show(string title, string content, string ok, string cancel, OnClickMessageBoxButton OnClicked = null, string sign = null)
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                _SetSampleOKandCancel(controller, title, content, ok, cancel, OnClicked);
            }
            else
            {
                UIControllerManager.Instance.LoadUI<UIMessageBoxController>((ctrl) =>
                {
                    _SetSampleOKandCancel(ctrl, title, content, ok, cancel, OnClicked);
                });
            }
            _signature = sign;
        }

        /// <summary>
        /// The background argument only shows or hides the background label. In this layout
        /// background clicks report Background whatever its value, because the window turns them on
        /// for every three-button call.
        /// </summary>
        public static void Show(string title, string content, string ok, string cancel, bool background, OnClickMessageBoxButton OnClicked = null, string sign = null)
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                _SetSampleOKandCancelandBk(controller, title, content, ok, cancel, background, OnClicked);
            }
            else
            {
                UIControllerManager.Instance.LoadUI<UIMessageBoxController>((ctrl) =>
                {
                    _SetSampleOKandCancelandBk(ctrl, title, content, ok, cancel, background, OnClicked);
                });
            }

            _signature = sign;
        }

        /// <summary>
        /// Returns false while the controller has not been loaded.
        /// </summary>
        public static bool IsVisible()
        {
            UIMessageBoxController messageBoxController = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            return messageBoxController != null && messageBoxController.Visible;
        }

        /// <summary>
        /// Does nothing while the controller is not loaded. Otherwise it hides the box and sends
        /// Close to the current callback, even if the box was already hidden.
        /// </summary>
        public static void Close()
        {
            UIMessageBoxController messageBoxController = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (messageBoxController != null)
            {
                messageBoxController.Close();
            }
        }

        /// <summary>
        /// A visible box is closed first, which sends Close to its callback, before the sound is
        /// changed.
        /// </summary>
        private static void _SetButtonAudioName(UIMessageBoxController ctrl, UIMessageBoxButton whichButton, string audioName)
        {
            if (ctrl.Visible)
            {
                ctrl.Close();
            }

            ctrl.SetButtonAudioName(whichButton, audioName);
        }

        /// <summary>
        /// The order matters here. Close runs while the old callback is still installed, so the
        /// previous caller learns its box went away. Assigning OnClicked first would send that
        /// Close to the new caller instead. A null OnClicked leaves the new box with no listener.
        /// </summary>
        private static void _SetSampleSingleOk(UIMessageBoxController ctrl, string title, string content, string ok, OnClickMessageBoxButton OnClicked = null)
        {
            if (ctrl.Visible)
            {
                ctrl.Close();
            }

            ctrl.SetSampleSingleOk(title, content, ok);
            ctrl.OnClicked = OnClicked;

            ctrl.Visible = true;
        }

        private static void _SetSampleOKandCancel(UIMessageBoxController ctrl, string title, string content, string ok, string cancel, OnClickMessageBoxButton OnClicked = null)
        {
            if (ctrl.Visible)
            {
                ctrl.Close();
            }

            ctrl.SetSampleOKandCancel(title, content, ok, cancel);
            ctrl.OnClicked = OnClicked;

            ctrl.Visible = true;
        }

        private static void _SetSampleOKandCancelandBk(UIMessageBoxController ctrl, string title, string content, string ok, string cancel, bool background, OnClickMessageBoxButton OnClicked = null)
        {
            if (ctrl.Visible)
            {
                ctrl.Close();
            }

            ctrl.SetSampleOKandCancelandBk(title, content, ok, cancel, background);
            ctrl.OnClicked = OnClicked;

            ctrl.Visible = true;
        }

        /// <summary>
        /// Ignored without any log while the controller is not loaded. The tint is undone when the
        /// box hides.
        /// </summary>
        public static void SetMessageBoxButtonColor(UIMessageBoxButton button, UIMessageBoxButtonColor color)
        {
            UIMessageBoxController controller = UIControllerManager.Instance.GetController<UIMessageBoxController>();
            if (controller != null)
            {
                controller.SetMessageBoxButtonColor(button, color);
            }
        }

        public static string Signature
        {
            get
            {
                return _signature;
            }
        }

        private static string _signature;
    }
}
