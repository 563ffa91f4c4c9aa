using UnityEngine;

namespace RalneRia.MovieTexture
{
    /// <summary>
    /// The one player all movie components share: the editor simulation in the editor, the
    /// Android player elsewhere. The first component that loads sets it up; the last one destroyed
    /// shuts it down. The component's GetDuration and GetCurrentPosition map to the player's
    /// GetDurationTimeMS and GetCurrentTimeMS.
    /// </summary>
    internal sealed class Facade
    {
        private static Facade _instance;
        private AbstractPlayer _player;

        public static Facade Instance()
        {
            if (null == _instance)
            {
                _instance = new Facade();
            }
            return _instance;
        }

        public bool IsInitialize()
        {
            return null != _player;
        }

        public void Initialize(IJavaObject javaObject_, IEditorMovieTextureProxy editorMovieTexture_)
        {
#if UNITY_EDITOR
            _player = new EditorPlayer();
#else
            _player = new AndroidPlayer();
#endif
            _player.Initialize(javaObject_, editorMovieTexture_);
        }

        /// <summary>
        /// Also called when a component that never loaded is destroyed, so it may find no player.
        /// </summary>
        public void Terminate()
        {
            if (null != _player)
            {
                _player.Terminate();
                _player = null;
            }
        }

        public Texture CreateTexture(Texture originalTexture_, int width_, int height_)
        {
            return _player.CreateTexture(originalTexture_, width_, height_);
        }

        public void BindRenderTarget(int nativeTextureID_, AbstractMovieTextureComponent ownedMovieTextureComponent_, Material targetMaterial_)
        {
            _player.BindRenderTarget(nativeTextureID_, ownedMovieTextureComponent_, targetMaterial_);
        }

        public void LoadAsync(int nativeTextureID_, string fullPathRelativeToTheStreamingAssets_, AbstractPlayer.DelegateOnLoadCompleted delegateCompleted_)
        {
            _player.LoadAsync(nativeTextureID_, fullPathRelativeToTheStreamingAssets_, delegateCompleted_);
        }

        public void LoadAsyncAtAbsolutePath(int nativeTextureID_, string fullPath_, AbstractPlayer.DelegateOnLoadCompleted delegateCompleted_)
        {
            _player.LoadAsyncAtAbsolutePath(nativeTextureID_, fullPath_, delegateCompleted_);
        }

        /// <summary>
        /// The movie was given at load; the players play what they loaded, so the path is not passed on.
        /// </summary>
        public void Play(int nativeTextureID_, string fullPathRelativeToTheStreamingAssets_, AbstractPlayer.DelegateOnPlayCompleted delegateCompleted_)
        {
            _player.Play(nativeTextureID_, delegateCompleted_);
        }

        public void Stop(int nativeTextureID_)
        {
            _player.Stop(nativeTextureID_);
        }

        public void Pause(int nativeTextureID_)
        {
            _player.Pause(nativeTextureID_);
        }

        public void Resume(int nativeTextureID_)
        {
            _player.Resume(nativeTextureID_);
        }

        public void SeekTo(int nativeTextureID_, int timeMS_)
        {
            _player.SeekTo(nativeTextureID_, timeMS_);
        }

        public void SetVolume(int nativeTextureID_, float normalizedVolume_)
        {
            _player.SetVolume(nativeTextureID_, normalizedVolume_);
        }

        public void Set3DSoundVolumeMag(int nativeTextureID_, float volumeMagByDistance_, float normalizedAudioPan_)
        {
            _player.Set3DSoundVolumeMag(nativeTextureID_, volumeMagByDistance_, normalizedAudioPan_);
        }

        public void SetEnable3DSound(int nativeTextureID_, bool enable_)
        {
            _player.SetEnable3DSound(nativeTextureID_, enable_);
        }

        public void SetLooping(int nativeTextureID_, bool loop_)
        {
            _player.SetLooping(nativeTextureID_, loop_);
        }

        public void RenderObject(int nativeTextureID_)
        {
            _player.RenderObject(nativeTextureID_);
        }

        public bool IsPlaying(int nativeTextureID_)
        {
            return _player.IsPlaying(nativeTextureID_);
        }

        public bool IsPaused(int nativeTextureID_)
        {
            return _player.IsPaused(nativeTextureID_);
        }

        public bool IsLooping(int nativeTextureID_)
        {
            return _player.IsLooping(nativeTextureID_);
        }

        public int GetDuration(int nativeTextureID_)
        {
            return _player.GetDurationTimeMS(nativeTextureID_);
        }

        public int GetCurrentPosition(int nativeTextureID_)
        {
            return _player.GetCurrentTimeMS(nativeTextureID_);
        }

        /// <summary>
        /// Logging can be switched before any component has loaded; it then reaches no player.
        /// </summary>
        public void EnableNativeLog(bool enable_)
        {
            if (null != _player)
            {
                _player.EnableNativeLog(enable_);
            }
        }
    }
}
