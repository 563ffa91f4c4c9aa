/*
 * Update screen controller built on the UIController base, which is given the window's asset
 * bundle path. Visibility goes through the base Visible property, text and slider calls are
 * forwarded only once the base has created _window, and the health advice methods are empty here.
 */
using Client.UI.Window;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIUpdateController : UIController<UIUpdateWindow, UIUpdateController>, IUpdateApi
    {
        protected override string _WindowResource
        {
            get { return "Assets/Res/Windows/UI_Update.assetbundle"; }
        }

        /// <summary>
        /// Empty, because UIUpdateWindow has no health advice element; both health advice calls are
        /// no-ops for this controller.
        /// </summary>
        public void ShowHealthAdvice()
        {

        }

        public void HideHealthAdvice()
        {

        }

        public void ShowWindow()
        {
            // Visibility is set through the base Visible property instead of calling the window
            // directly.
            Visible = true;
        }

        public void HideWindow()
        {
            Visible = false;
        }

        public void SetServerHttp(string info)
        {
            // _window comes from the base class; before it exists the value is dropped, not stored
            // for later.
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
    }
}
