/*
 * Queues item-set activation hint strings and hands them to its window, which stacks them as
 * separate floating entries. The first call creates the static queue and loads the UI, making the
 * controller visible in the load callback. Later calls enqueue the text and make an existing
 * controller visible. Each Tick while visible moves at most one queued message into the window,
 * then lets the window advance its entries. The window hides the controller once it has no entries
 * left.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;
namespace Client.UI.Controller
{
    public class UIItemSetActiveController : UIController<UIItemSetActiveWindow, UIItemSetActiveController>
    {
        static Queue<string> _messages = null;

        public static float s_duration = 2.0f;

        public static float birthTime = -9999.0f;

        protected override string _WindowResource
        {
            get
            {
                return "UI/ItemSet/ItemSetHintUI";
            }
        }

        /// <summary>
        /// Show the input message 
        /// </summary>
        /// <param name="s"></param>
        public static void ShowItemSetActiveHint(string s)
        {
            // A null queue marks the first call, which also starts loading the window. The message
            // waits in the queue until Tick runs after loading.
            if (_messages == null)
            {
                _messages = new Queue<string>();
                _messages.Enqueue(s);
                UIControllerManager.Instance.LoadUI<UIItemSetActiveController>(
                    (ctrl) =>
                    {
                        ctrl.Visible = true;
                    });
            }
            else
            {
                _messages.Enqueue(s);
                UIItemSetActiveController controller = UIControllerManager.Instance.GetController<UIItemSetActiveController>();
                if (controller != null) controller.Visible = true;
            }
        }

        public static void Clear()
        {
            UIItemSetActiveController controller = UIControllerManager.Instance.GetController<UIItemSetActiveController>();
            if (controller != null)
            {
                controller._Clear();
            }
        }

        private void _Clear()
        {
            if (_messages != null)
            {
                _messages.Clear();
            }
            this.Visible = false;
        }

        void AddGainHintMessage(string s)
        {
            _messages.Enqueue(s);
        }

        public override void Tick(float deltaTime)
        {
            if (this.Visible == false)
                return;
            if (_window == null)
                return;

            // Only one message is taken per Tick, so a burst is spread over consecutive frames,
            // and each new entry pushes the older ones up.
            if(_messages.Count > 0)
            {
                _window.ShowMessage(_messages.Dequeue());
            }

            if(_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
