/*
 * Drives the download screen loaded from the System/UIDownload resource. Showing it paints the
 * Dimmer-layer UI camera solid black and resets progress to 0. Hiding it switches that camera back
 * to depth-only clearing, so layers behind show again, before the base hide runs. Each Tick
 * reports progress 1.
 */
using Client.UI.Window;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIDownloadController : UIController<UIDownloadWindow, UIDownloadController>
    {
        protected override string _WindowResource
        {
            get
            {
                return "System/UIDownload";
            }
        }

        protected override void _OnShowImpl()
        {
            var camera = UICameraManager.Instance.GetUICamera(UILayer.Dimmer);
            camera.clearFlags = CameraClearFlags.Color;
            camera.backgroundColor = Color.black;

            if (_window != null)
            {
                _window.OnProgressing(0);
            }
        }

        protected override void _OnHideImpl()
        {
            var camera = UICameraManager.Instance.GetUICamera(UILayer.Dimmer);
            camera.clearFlags = CameraClearFlags.Depth;
            base._OnHideImpl();
        }

        public override void Tick(float deltaTime)
        {
            if (_window != null)
            {
                _window.OnProgressing(1);
            }
        }
    }
}
