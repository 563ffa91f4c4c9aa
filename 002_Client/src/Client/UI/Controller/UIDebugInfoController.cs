/*
 * Holds one shared controller for a debug overlay that already exists in the scene. CreateWindow
 * must run first: it finds the overlay object by path, attaches a UIDebugInfoWindow to it and
 * initialises it, and every later call forwards to that component. Until then, Show and Hide
 * report an error, SetServerHttp does nothing and SetDebugInfo writes to standard error.
 */
using Client.UI.Window;
using System;

namespace Client.UI.Controller
{
    public class UIDebugInfoController
    {
        public UIDebugInfoWindow _window;
        private static readonly string _windowName;
        /// <summary>
        /// The static constructor builds it, so it exists before any member of the class is first
        /// used.
        /// </summary>
        public static readonly UIDebugInfoController Instance;

        static UIDebugInfoController()
        {
            Instance = new UIDebugInfoController();
            _windowName = "UIRootDebugInfo/DebugInfoWindow";
        }

        public void CreateWindow()
        {
            // This guard makes repeated calls do nothing while a window is held. After
            // DisposeWindow clears it, the next call searches the scene again.
            if (null == _window)
            {
                UnityEngine.GameObject go = UnityEngine.GameObject.Find(_windowName);
                if (null == go)
                {
                    _WriteError(string.Format ("create {0} fail", _windowName));
                    return;
                }

                // The component goes on the found object itself, so destroying that object also
                // removes the component.
                _window = go.AddComponent<UIDebugInfoWindow>();
                _window.Initialize(go);   
            }
        }

        public void ShowWindow()
        {
            if (null != _window)
                _window.Show();
            else
            {
                _WriteError(string.Format("ShowWindow! {0} is null!", _windowName));
            }
        }

        public void HideWindow()
        {
            if (null != _window)
                _window.Hide();
            else
            {
                _WriteError(string.Format("HideWindow! {0} is null!", _windowName));
            }
        }

        public void DisposeWindow()
        {
            if (null != _window)
            {
                _window.Dispose();
                _window = null;
            }
        }

        public void SetServerHttp(string info)
        {
            if (null != _window)
            {
                if (!string.IsNullOrEmpty(info))
                {
                    _window.SetServerHttp(info);
                }
                else
                {
                    _window.SetServerHttp(string.Empty);
                }
            }
        }

        public void SetDebugInfo(string info, DebugInfoType type = DebugInfoType.None)
        {
            if (null != _window)
            {
                // Info and Error both add the [U3d] prefix, so the text "x" shows as "[U3d]x". The
                // default None passes the text unchanged.
                switch (type)
                {
                    case DebugInfoType.Info:
                        _window.SetDebugInfo("[U3d]" + info);
                        break;
                    case DebugInfoType.Error:
                        _window.SetDebugInfo("[U3d]" + info);
                        break;
                    default:
                        _window.SetDebugInfo(info);
                        break;
                }
                
            }
            else
            {
                Console.Error.WriteLine("SetDebugInfo fail! {0} is null!", _windowName);
            }
        }


        void _WriteError(string str)
        {
        }
    }
}
