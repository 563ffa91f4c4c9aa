/*
 * Defines the base contract for a platform movie player, with every operation keyed by a native
 * texture ID. Each member is a virtual no-op or returns a neutral value, so a subclass overrides
 * only what its platform supports.
 */
using UnityEngine;

namespace RalneRia.MovieTexture
{
    /// Platform Specified AIE Player와 interfacing하기 위한 abstract layer
    /// 사용자는 AbstractMovieTextureComponent를 상속하여 사용해야 하며, AbstractPlayer는 사용해서는 안된다.
    internal abstract class AbstractPlayer
    {
        #region Define
        /// <summary>
        /// Carries the texture ID back with the result; the component's handler ignores the ID and
        /// forwards only the result type and description to its own callback.
        /// </summary>
        public delegate void DelegateOnLoadCompleted(int nativeTextureID_, AbstractMovieTextureComponent.ResultType resultType_, string resultDescription_);
        /// <summary>
        /// completedType_ is a plain int; the component casts it to CompletedType and clears its
        /// material binding when it equals FORCE_STOP.
        /// </summary>
        public delegate void DelegateOnPlayCompleted(int nativeTextureID_, int completedType_);
        #endregion
        
        #region constructor
        /// <summary>
        /// Protected, so only subclasses can create a player.
        /// </summary>
        protected AbstractPlayer() { }
        #endregion
        
        #region ICAPlatformPlayer virtual method

        public virtual void Initialize(IJavaObject javaObject_, IEditorMovieTextureProxy editorMovieTexture_) { }
        public virtual void Terminate() { }

        public virtual void LoadAsync(int nativeTextureID_, string fullPathRelativeToTheStreamingAssets_, DelegateOnLoadCompleted delegateCompleted_) { }
        public virtual void LoadAsyncAtAbsolutePath(int nativeTextureID_, string fullPath_, DelegateOnLoadCompleted delegateCompleted_) { }
        public virtual void Play(int nativeTextureID_, DelegateOnPlayCompleted delegateCompleted_) { }
        public virtual void Stop(int nativeTextureID_) { }

        public virtual void Pause(int nativeTextureID_) { }
        public virtual void Resume(int nativeTextureID_) { }
        public virtual void SeekTo(int nativeTextureID_, int timeMS_) { }
        public virtual void SetVolume(int nativeTextureID_, float normalizedVolume_) { }
        public virtual void Set3DSoundVolumeMag(int nativeTextureID_, float volumeMagByDistance_, float normalizedAudioPan_) { }
        public virtual void SetEnable3DSound(int nativeTextureID_, bool enable_) { }
        public virtual void SetLooping(int nativeTextureID_, bool loop_) { }

        public virtual void BindRenderTarget(int nativeTextureID_, AbstractMovieTextureComponent ownedMovieTextureComponent_, Material targetMaterial_) { }
        public virtual void RenderObject(int nativeTextureID_) { }
        public virtual void Update(int nativeTextureID_) { }

        /// <summary>
        /// These defaults report false, so the component's IsPlaying, IsPaused and IsLooping stay
        /// false unless a subclass overrides them.
        /// </summary>
        public virtual bool IsPlaying(int nativeTextureID_) { return false; }
        public virtual bool IsPaused(int nativeTextureID_) { return false; }
        public virtual bool IsLooping(int nativeTextureID_) { return false; }
        public virtual int GetDurationTimeMS(int nativeTextureID_) { return 0; }
        public virtual int GetCurrentTimeMS(int nativeTextureID_) { return 0; }

        /// <summary>
        /// By default returns the original texture unchanged and ignores the width and height; the
        /// component passes 0 and 0 and then reads the native texture ID from whatever comes back.
        /// </summary>
        public virtual Texture CreateTexture(Texture originalTexture_, int width_, int height_) { return originalTexture_; }

        public virtual void EnableNativeLog(bool enable_) { }

        #endregion
    }
}
