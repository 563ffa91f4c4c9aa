/*
 * Plays the opening movie with a native media player and hands over to account login when the
 * movie ends or is tapped. Initialisation finds the movie transform by resource ID, hooks its
 * click and reads the title movie config. Each show then attaches a fresh player to that object,
 * points it at the locally cached file resolved through the web mapping, and subscribes to its
 * first-frame and end events. The first frame sets the ready flag and starts the opening music,
 * and hide unsubscribes and destroys the player, so every show starts from a new one.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Unique.Web;
using Metadata;
using RalneRia.MovieTexture;
using Unique.Audio;

namespace Client.UI.Window
{
    using Controller;

    /// <summary>
    /// 视频播放窗口
    /// </summary>
	public class UIMovieWindow : UIWindow<UIMovieWindow, UIMovieController>
	{
        RalneRiaMovieTexture _movieTexture;
        MediaPlayerCtrl _mediaPlayer;
        bool _isVideoFirstFrameReady;
        bool _isVideoPlayCompleted;
		protected override void _InitialiseImpl()
        {
            _movieTrans=_GetControlByResourceID<Transform>(117963);

            UIEventListener.Get(_movieTrans.gameObject).onClick += _OnClickMovie;

            _titleMovieConfig = MetadataManager.Instance.GetConfig<TitleMovieConfig>(false);
		}

        private Transform _movieTrans;
        TitleMovieConfig _titleMovieConfig;
		protected override void _OnShowImpl()
        {
            _isVideoFirstFrameReady = false;
            // The object stays inactive while the player is added and set up, so Unity holds back
            // the new component's start-up until activation below, after its target and file name
            // are assigned.
            _movieTrans.gameObject.SetActive( false );
            // A new player component is added on every show; hiding unsubscribes its events and destroys it.
            _mediaPlayer = _movieTrans.gameObject.AddComponent<MediaPlayerCtrl>();
            _mediaPlayer.m_TargetMaterial = _movieTrans.gameObject;

            // Without the config or a mapping entry, the player keeps its own default file name.
            if (_titleMovieConfig!=null)
            {
                var mapping = WebManager.GetMappingInfo(_titleMovieConfig.moviePath_Android);
                if (mapping!=null)
                {
                    var path=mapping.localPathWithDigest;
                    // The cached local path, digest included, becomes a file URI for the player.
                    _mediaPlayer.m_strFileName = "file:///"+path;
                }
            }


            _movieTrans.gameObject.SetActive( true );
            _mediaPlayer.OnVideoFirstFrameReady += _OnVideoFirstFrameReady;
            _mediaPlayer.OnEnd += _OnVideoEnd;
        }

        void _OnVideoEnd()
        {
            // A natural end leads to the same login switch as a skip.
            Game.Instance.SwitchToAccountLogin( );
            AudioEngine.StopBGM2();
        }

        void _OnVideoFirstFrameReady()
        {
            _isVideoFirstFrameReady = true;
             AudioEngine.PlayBGM(BGM.BGM_OPEN_MOVIE);
        }

        void _HandleOnLoadCompleted( AbstractMovieTextureComponent.ResultType resultType, string resultDescription )
        {
            if ( AbstractMovieTextureComponent.ResultType.SUCCESS == resultType )
            {
                if ( _movieTexture != null )
                {
                    _isVideoPlayCompleted = false;
                    _movieTexture.Play(_HandleOnPlayCompleted);
                }
            }
            else
            {
                Debug.LogError(string.Format("Le''équipement a lu l''erreur en chargeant le ficher multimédia. {0}: {1}", resultType.ToString(), resultDescription));
            }
        }

        void _HandleOnPlayCompleted( AbstractMovieTextureComponent.CompletedType completedType )
        {
            if ( AbstractMovieTextureComponent.CompletedType.FINISH == completedType && null != _movieTexture )
            {
                _isVideoPlayCompleted = true;
                AudioEngine.StopBGM2();
            }
        }

        protected override void _OnHideImpl()
        {
            if (IsNull(_mediaPlayer) == false)
            {
                _mediaPlayer.OnEnd -= _OnVideoEnd;
                _mediaPlayer.OnVideoFirstFrameReady -= _OnVideoFirstFrameReady;
                UnityEngine.Object.Destroy(_mediaPlayer);
                _mediaPlayer = null;
            }
        }

		protected override void _DisposeImpl()
        { }

        public void Tick( float deltaTime )
        {
        }
        private void _OnClickMovie(GameObject go)
        {
            // Any tap on the movie skips it in the same way as the controller's StopMovie.
            StopMovie();
        }

        public void StopMovie()
        {
            if (false==IsNull(_mediaPlayer))
            {
                _mediaPlayer.Stop();

                // The switch to login happens only while a player exists, so stopping a hidden
                // window just stops the music.
                Game.Instance.SwitchToAccountLogin();
            }
            AudioEngine.StopBGM2();
        }

        /// <summary>Engine null: a destroyed player counts as missing.</summary>
        private static bool IsNull(UnityEngine.Object obj)
        {
            return obj == null;
        }

        public bool IsVideoFirstFrameReady
        {
            get { return _isVideoFirstFrameReady; }
        }
        public bool IsVideoPlayCompleted
        {
            get { return _isVideoPlayCompleted; }
        }
    }
}
