/*
 * Lazy singleton that owns a popup message window built straight from a Resources prefab. The
 * first Instance access loads and clones the prefab, attaches UIMessageWindow, initializes it and
 * hides it. ShowSingleOk and ShowNetError then fill its labels and show it. When the prefab is
 * missing, an error is logged and _window stays null, so every later call does nothing.
 * DisposeWindow tears everything down and clears the singleton, so the next Instance access
 * rebuilds it.
 */
using UnityEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIMessageController
    {
        static readonly string _windowName = "AppMobile/UIPrefab/OKUnitTempUIWindow";
        static UIMessageController _instance;
        GameObject _prefab;

        private UIMessageWindow _window;

        protected UIMessageController()
        {
            if ((null == _window))
            {
                GameObject pPfbGameObj = (GameObject)Resources.Load(_windowName);

                if (null != pPfbGameObj)
                {
                    _prefab = GameObjectCreator.Instantiate(pPfbGameObj, "UIMessageController.Instance");
                    _prefab.name = _windowName;
                    _window = _prefab.AddComponent<UIMessageWindow>();
                    _window.Initialize(_prefab);
                }
                else
                {
                    Console.Error.WriteLine(string.Format("Window {0} not found!", _windowName));
                }
            }
        }

        public static UIMessageController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UIMessageController();
                    // A fresh window starts hidden, so nothing appears until one of the Show
                    // methods is called.
                    _instance.Hide();
                }
                return _instance;
            }
        }

        public void ShowSingleOk(string title, string content, string ok, UIEventListener.VoidDelegate OnClick = null)
        {
            if (null != _window)
            {
                _window.SetNormalLabel(title, content, ok);
                // Assigning replaces any earlier callback, and passing null leaves the center
                // button without one.
                _window.OnClickCenter = OnClick;
                _window.Show();
            }
        }

        public void ShowNetError(string title, string content, string ok)
        {
            if (null != _window)
            {
                _window.SetNetLabel(title, content, ok);
                // OnClickCenter is not touched here, so whatever ShowSingleOk last assigned stays
                // in place.
                _window.Show();
            }
        }

        private void Hide()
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
    }
}
