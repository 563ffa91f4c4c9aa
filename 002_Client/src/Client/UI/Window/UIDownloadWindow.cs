/*
 * Window half of the download screen, paired with UIDownloadController. Its lifecycle hooks do
 * nothing, and the controller drives it only through OnProgressing, passing 0 on show and 1 on
 * each tick.
 */
using Unique.UIEngine;

namespace Client.UI.Window
{
    using Controller;

    public class UIDownloadWindow : UIWindow<UIDownloadWindow, UIDownloadController>
    {
        protected override void _InitialiseImpl()
        {
        }

        protected override void _DisposeImpl()
        {
        }

        protected override void _OnShowImpl()
        {
        }

        protected override void _OnHideImpl()
        {
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="value">0 - 1 value</param>
        public void OnProgressing(float value)
        {
            
        }
    }
}
