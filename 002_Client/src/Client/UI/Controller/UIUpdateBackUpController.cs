/*
 * Lazily built singleton that loads the UpdateBackUp prefab from Resources, instantiates it,
 * attaches a UIUpdateBackUpWindow and forwards update screen calls to it. Every forwarding method
 * does nothing while the window is null, which is the state after a failed load or after
 * DisposeWindow. DisposeWindow also clears the static instance, so the next Instance access builds
 * a new controller and loads the prefab again.
 */
using System;
using Client.UI.Window;
using UnityEngine;

namespace Client.UI.Controller
{
    public class UIUpdateBackUpController : IUpdateApi
    {
        public static UIUpdateBackUpController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UIUpdateBackUpController();
                    // A newly built controller starts hidden, so ShowWindow must be called before
                    // the screen appears.
                    _instance.HideWindow();
                }
                return _instance;
            }
        }

        public void ShowHealthAdvice()
        {
            if (_window != null)
            {
                _window.ShowHealthAdvice();
            }
        }

        public void HideHealthAdvice()
        {
            if (_window != null)
            {
                _window.HideHealthAdvice();
            }
        }

        public void ShowWindow()
        {
            if (_window != null)
            {
                _window.Show();
                // Showing the window switches the health advice off; a later ShowHealthAdvice
                // turns it back on.
                HideHealthAdvice();
            }
        }

        public void HideWindow()
        {
            if (_window != null)
            {
                _window.Hide();
            }
        }

        /// <summary>
        /// Window and prefab references are cleared along with the instance, so forwarding calls on
        /// this old object do nothing afterwards.
        /// </summary>
        public void DisposeWindow()
        {
            if (null != _window)
            {
                _window.Dispose();
                _window = null;
            }

            if (null != _prefab)
            {
                UnityEngine.Object.Destroy(_prefab);
                _prefab = null;
            }

            // After this, Instance builds a fresh controller, which runs the constructor and its
            // Resources.Load again.
            if (_instance != null)
            {
                _instance = null;
            }
        }

        public void SetServerHttp(string info)
        {
            if (null != _window)
            {
                _window.SetServerHttp(info);
            }
        }

        public void SetVersion(string version)
        {
            if (null != _window)
            {
                _window.SetVersion(version);
            }
        }

        public void SetExplain(string info)
        {
            if (null != _window)
            {
                _window.SetExplain(info);
            }
        }

        public void SetProgressLabelTop(string info)
        {
            if (null != _window)
            {
                _window.SetPorogressLabelTop(info);
            }
        }

        public void SetProgressLabelBottom(string info)
        {
            if (null != _window)
            {
                _window.SetPorogressLabelBottom(info);
            }
        }

        public void SetSliderTop(float value)
        {
            if (null != _window)
            {
                _window.SetSliderTop(value);
            }
        }

        public void SetSliderBottom(float value)
        {
            if (null != _window)
            {
                _window.SetSliderBottom(value);
            }
        }

        public void SetSliderBottomVisible(bool vis)
        {
            if (_window != null)
            {
                _window.SetSliderBottomVisible(vis);
            }
        }

        /// <summary>
        /// Protected, so callers reach the controller through Instance; if loading fails the error
        /// is logged and _window and _prefab stay null.
        /// </summary>
        protected UIUpdateBackUpController()
        {
            if (null == _window)
            {
                GameObject asset = (GameObject) Resources.Load(_windowName);
                if (null != asset)
                {
                    // The clone, not the loaded asset, becomes _prefab, and it is renamed to the
                    // resource name.
                    _prefab = GameObjectCreator.Instantiate<GameObject>(asset, "UIUpdateBackUpController");
                    _prefab.name = _windowName;
                    // The window component goes on the clone itself and is given the clone as its
                    // root, so all its child lookups are relative to that object.
                    _window = _prefab.AddComponent<UIUpdateBackUpWindow>();
                    _window.Initialize(_prefab);
                }
                else
                {
                    global::Console.Error.WriteLine(string.Format("Load {0} Failed", _windowName));
                }
            }
        }

        /// <summary>
        /// Used both as the Resources.Load path and as the clone's name.
        /// </summary>
        private static readonly string _windowName = "UpdateBackUp";

        /// <summary>
        /// Backing field for Instance; DisposeWindow sets it back to null.
        /// </summary>
        private static UIUpdateBackUpController _instance = null;

        private GameObject _prefab = null;

        private UIUpdateBackUpWindow _window = null;
    }

}
