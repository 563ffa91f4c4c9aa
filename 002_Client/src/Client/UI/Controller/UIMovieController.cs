/*
 * Drives the movie window in the UI framework. It names the window resource and passes frame ticks
 * on only while the window is visible. Its stop and playback-state members do nothing or answer
 * false until the window exists.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Metadata;

namespace Client.UI.Controller
{
    using Window;

    /// <summary>
    /// 视频窗口控制器
    /// </summary>
    public class UIMovieController : UIController<UIMovieWindow, UIMovieController>
    {

        protected override void _OnLoadImpl()
        { }

        protected override string _WindowResource { get { return R.Constant.UI.Window.Movie; } }

        protected override void _OnShowImpl()
		{}

		protected override void _OnHideImpl()
		{}

		protected override void _OnDisposeImpl()
		{}

        public override void Tick( float deltaTime )
        {
             if( _window != null && _window.Visible )
             {
                 _window.Tick( deltaTime );
             }
        }

        public void StopMovie()
        {
            if (_window != null)
            {
                _window.StopMovie();
            }
        }
        public bool IsVideoFirstFrameReady
        {
            // Both state properties read false before the window exists, so anything polling them
            // never sees a ready or finished movie without a window.
            get { return _window != null && _window.IsVideoFirstFrameReady; }
        }

        public bool IsVideoPlayCompleted
        {
            get { return _window != null && _window.IsVideoPlayCompleted; }
        }
    }
}
