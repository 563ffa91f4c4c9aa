/*
 * Queues short gain-hint strings and shows them one at a time in a popup window, each for
 * s_duration seconds of real time. ShowGainHint makes the registered controller visible and
 * enqueues the text. Tick, while visible, shows the next queued message once the previous one's
 * time has passed, and hides the controller when the queue is empty. The queue and timing fields
 * are static, so all instances share them, and the window sets s_duration from its fade length
 * when it initialises.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;
namespace Client.UI.Controller
{
    public class UIGainHintController : UIController<UIGainHintWindow, UIGainHintController>
    {
        /// <summary>
        /// Created on the first ShowGainHint; while it is still null, Tick hides the window.
        /// </summary>
        static Queue<string> _messages = null;

        public static float s_duration = 2.0f;

        /// <summary>
        /// Real-time stamp of the last shown message. The very negative start makes the first Tick
        /// after showing pass the duration check at once.
        /// </summary>
        public static float birthTime = -9999.0f;

        protected override string _WindowResource
        {
            get
            {
                return "UI/Pop/Prefabs/UIGainHint";
            }
        }

        /// <summary>
        /// Show the input message You gain XX now!
        /// </summary>
        /// <param name="s"></param>
        public static void ShowGainHint(string s)
        {
            UIGainHintController controller = UIControllerManager.Instance.GetController<UIGainHintController>();
            // If no controller is registered, the message is dropped rather than queued.
            if (controller == null)
            {
                return;
            }

            if (controller != null)
            {
                controller.Visible = true;
            }

            
            if (_messages == null)
            {
                _messages = new Queue<string>();
                _messages.Enqueue(s);
            }
            else
            {
                _messages.Enqueue(s);
            }
        }

        public static void Clear()
        {
            UIGainHintController controller = UIControllerManager.Instance.GetController<UIGainHintController>();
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
            if (_messages == null)
            {
                Visible = false;
                return;
            }

            // Example: with s_duration 2.1, a message shown at time 10.0 stays until a Tick sees a
            // time above 12.1. That Tick then shows the next message or hides the window.
            if (Time.realtimeSinceStartup - birthTime > s_duration)
            {
                if (_messages.Count > 0)
                {
                    birthTime = Time.realtimeSinceStartup;
                    _window.ShowMessage(_messages.Dequeue());
                }
                else
                {
                    Visible = false;
                }

            }
        }

        /// <summary>
        /// Disposing clears the shared queue, so any pending messages are lost.
        /// </summary>
        protected override void _OnDisposeImpl()
        {
            _Clear();
        }
    }
}
