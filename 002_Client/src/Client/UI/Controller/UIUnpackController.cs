/*
 * Lazy singleton for an unpacking progress window. The first Instance access loads the
 * ConnectUIWindow prefab from Resources, clones it, attaches UIUnpackWindow, initializes it and
 * hides it. Callers then show or hide the window and push a count text, a status text and a slider
 * value. Every method checks _window first, so if the prefab failed to load these calls do
 * nothing. DisposeWindow destroys the window and the clone and drops the singleton, so later use
 * starts over with a new load.
 */
using UnityEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIUnpackController
    {
        static readonly string _windowName = "AppMobile/UIPrefab/ConnectUIWindow";
        static UIUnpackController _instance;
        GameObject _prefab;

        private UIUnpackWindow _window;

        protected UIUnpackController()
        {
            if ((null == _window))
            {
                GameObject pPfbGameObj = (GameObject)Resources.Load(_windowName);

                if (null != pPfbGameObj)
                {
                    _prefab = GameObjectCreator.Instantiate(pPfbGameObj, "UIUnpackController.Instance");
                    _prefab.name = _windowName;
                    _window = _prefab.AddComponent<UIUnpackWindow>();
                    // Initialize has to run before any setter, because it is where the window
                    // finds its labels and slider by child name.
                    _window.Initialize(_prefab);
                }
                else
                {
                    Console.Error.WriteLine(string.Format("Window {0} not found!", _windowName));
                }
            }
        }

        public static UIUnpackController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UIUnpackController();
                    // The window starts hidden, so callers must call ShowWindow themselves.
                    _instance.HideWindow();
                }
                return _instance;
            }
        }

        public void ShowWindow()
        {
            if (null != _window)
                _window.Show();
        }

        public void HideWindow()
        {
            if (null != _window)
                _window.Hide();
        }
        public void DisposeWindow()
        {
            if (null != _window)
            {
                _window.Dispose();
                _window = null;
            }
            if (null != _prefab)
            {
                Object.Destroy(_prefab);
                _prefab = null;
            }
            if (_instance != null)
            {
                _instance = null;
            }
        }

        public void SetPNumLabel(string info)
        {
            if (null != _window)
                _window.SetPNumLabel(info);
        }
        public void SetTextLabel(string info)
        {
            if (null != _window)
                _window.SetTextLabel(info);
        }

        public void SetSliderValue(float value)
        {
            if (null != _window)
                _window.SetSliderValue(value);
        }

        /// <summary>
        /// Hiding the slider also hides its parent, unless that parent is the window root, so the
        /// surrounding layout closes the gap.
        /// </summary>
        public void SetSliderVisible(bool vis)
        {
            if (_window != null)
            {
                _window.SetSliderVisible(vis);
            }
        }

    }
}
