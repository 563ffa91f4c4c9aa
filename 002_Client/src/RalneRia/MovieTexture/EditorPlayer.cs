/*
 * Plays movie textures by forwarding each operation for a native texture ID to the
 * IEditorMovieTextureProxy given in Initialize. Without that proxy, operations do nothing and
 * queries return false or 0. Like the Android player, it keeps one pending load callback and one
 * pending play callback per ID. The proxy reports back through _HandleOnLoadCompleted and
 * _HandleOnPlayCompleted, which remove the entry and invoke the caller's delegate. Some loads
 * complete synchronously and call back before returning: a load with no proxy, and every
 * absolute-path load.
 */
using UnityEngine;
using System.Collections.Generic;


namespace RalneRia.MovieTexture
{
    class EditorPlayer : AbstractPlayer
    {
        private IEditorMovieTextureProxy _editorMovieTexture;
        private Dictionary<int, DelegateOnLoadCompleted> _loadCompletedDelegateDic;
        private Dictionary<int, DelegateOnPlayCompleted> _playCompletedDelegateDic;

        public EditorPlayer()
        {
            _loadCompletedDelegateDic = new Dictionary<int, DelegateOnLoadCompleted>();
            _playCompletedDelegateDic = new Dictionary<int, DelegateOnPlayCompleted>();
        }

        /// <summary>
        /// The Java object is ignored. A null editorMovieTexture_ leaves the player in its no-proxy
        /// mode.
        /// </summary>
        public override void Initialize(IJavaObject javaObject_, IEditorMovieTextureProxy editorMovieTexture_)
        {
            _editorMovieTexture = editorMovieTexture_;
        }

        public override void LoadAsync(int nativeTextureID_, string fullPathRelativeToTheStreamingAssets_, DelegateOnLoadCompleted delegateCompleted_)
        {
            DLog.Log("EditorPlayer._LoadAsync, nativeTextureID_:" + nativeTextureID_ + " fullPathRelativeToTheStreamingAssets_:" + fullPathRelativeToTheStreamingAssets_);

            // Stored before the proxy call, so an immediate callback or the synchronous failure
            // below still finds the entry. A second load for an ID that is still pending makes Add
            // throw. The path is only logged; the proxy receives just the ID.
            _loadCompletedDelegateDic.Add(nativeTextureID_, delegateCompleted_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.LoadAsync(nativeTextureID_, _HandleOnLoadCompleted);
            }
            else
            {
                // With no proxy the load fails at once with FAILED_EXCEPTION, so
                // delegateCompleted_ runs before LoadAsync returns.
                _HandleOnLoadCompleted(nativeTextureID_, AbstractMovieTextureComponent.ResultType.FAILED_EXCEPTION,
                    "No proxy avaible");
            }
        }

        public override void LoadAsyncAtAbsolutePath(int nativeTextureID_, string fullPath_, DelegateOnLoadCompleted delegateCompleted_)
        {
            _loadCompletedDelegateDic.Add(nativeTextureID_, delegateCompleted_);
            // Absolute paths always fail here, synchronously, with FAILED_NOT_SUPPORTED. The entry
            // is added first so the shared completion path can find it, invoke it and clear it.
            _HandleOnLoadCompleted(nativeTextureID_, AbstractMovieTextureComponent.ResultType.FAILED_NOT_SUPPORTED,
                "Unsupported on editor now");

        }

        /// <summary>
        /// Shared completion path. The entry is removed, then its callback is invoked, so the
        /// callback can load the same ID again. A completion with no pending entry is ignored.
        /// </summary>
        private void _HandleOnLoadCompleted(int nativeTextureID_, AbstractMovieTextureComponent.ResultType resultType_, string description_)
        {
            DelegateOnLoadCompleted delegateResult = null;
            if (_loadCompletedDelegateDic.TryGetValue(nativeTextureID_, out delegateResult))
            {
                _loadCompletedDelegateDic.Remove(nativeTextureID_);
                delegateResult.Invoke(nativeTextureID_, resultType_, description_);
            }
        }

        public override void Play(int nativeTextureID_, DelegateOnPlayCompleted delegateCompleted_)
        {
            DLog.Log("EditorPlayer._Play, nativeTextureID_:" + nativeTextureID_);
            // Added even without a proxy. The entry then stays until a completion for this ID
            // arrives, and until then another Play for the same ID makes Add throw.
            _playCompletedDelegateDic.Add(nativeTextureID_, delegateCompleted_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.Play(nativeTextureID_, _HandleOnPlayCompleted);
            }
        }

        /// <summary>
        /// Converts the enum completion type to int, so the delegate receives the same int form the
        /// Android player passes on.
        /// </summary>
        private void _HandleOnPlayCompleted(int nativeTexutreID_, AbstractMovieTextureComponent.CompletedType playCompletedType_)
        {
            DelegateOnPlayCompleted delegatePlayCompleted = null;

            if (_playCompletedDelegateDic.TryGetValue(nativeTexutreID_, out delegatePlayCompleted))
            {
                _playCompletedDelegateDic.Remove(nativeTexutreID_);
                delegatePlayCompleted.Invoke(nativeTexutreID_, (int)playCompletedType_);
            }

        }

        public override void Stop(int nativeTextureID_)
        {
            DLog.Log("EditorPlayer._Stop, nativeTextureID_:" + nativeTextureID_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.Stop(nativeTextureID_);
            }

            // Only the pending load is dropped, so a load completion arriving after Stop is
            // ignored. A pending play callback stays in place.
            _loadCompletedDelegateDic.Remove(nativeTextureID_);
        }

        public override void BindRenderTarget(int nativeTextureID_, AbstractMovieTextureComponent ownedMovieTextureComponent_, Material targetMaterial_)
        {
            DLog.Log("EditorPlayer._BindRenderTarget, nativeTextureID_:" + nativeTextureID_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.BindRenderTarget(nativeTextureID_, ownedMovieTextureComponent_, targetMaterial_);
            }
        }

        public override void Pause(int nativeTextureID_)
        {
            DLog.Log("EditorPlayer._Pause, nativeTextureID_:" + nativeTextureID_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.Pause(nativeTextureID_);
            }
        }

        public override void Resume(int nativeTextureID_)
        {
            DLog.Log("EditorPlayer._Resume, nativeTextureID_:" + nativeTextureID_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.Resume(nativeTextureID_);
            }
        }

        public override void SeekTo(int nativeTextureID_, int timeMS_)
        {
            // Seeking is not forwarded to the proxy; it is only logged.
            DLog.Log("EditorPlayer._SeekTo, nativeTextureID_:" + nativeTextureID_ + " timeMS_:" + timeMS_);
        }

        public override void SetVolume(int nativeTextureID_, float normalizeVolume_)
        {
            DLog.Log("EditorPlayer._SetVolume, nativeTextureID_: " + nativeTextureID_ + " normalizeVolume_:" + normalizeVolume_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.SetVolume(nativeTextureID_, normalizeVolume_);
            }
        }

        public override void SetLooping(int nativeTextureID_, bool loop_)
        {
            DLog.Log("EditorPlayer._SetLooping, nativeTextureID_:" + nativeTextureID_ + " loop_:" + loop_);

            if (null != _editorMovieTexture)
            {
                _editorMovieTexture.SetLooping(nativeTextureID_, loop_);
            }
        }

        /// <summary>
        /// Returns the proxy's duration, or 0 when no proxy is set. GetCurrentTimeMS follows the
        /// same rule, so without a proxy both duration and position read 0.
        /// </summary>
        public override int GetDurationTimeMS(int nativeTextureID_)
        {
            if (null != _editorMovieTexture)
            {
                return _editorMovieTexture.GetDuration(nativeTextureID_);
            }

            return 0;
        }

        public override int GetCurrentTimeMS(int nativeTextureID_)
        {
            if (null != _editorMovieTexture)
            {
                return _editorMovieTexture.GetCurrentPosition(nativeTextureID_);
            }

            return 0;
        }

        /// <summary>
        /// False when no proxy is set; IsPaused and IsLooping use the same short-circuit pattern.
        /// </summary>
        public override bool IsPlaying(int nativeTextureID_)
        {
            return null != _editorMovieTexture && _editorMovieTexture.IsPlaying(nativeTextureID_);
        }

        public override bool IsPaused(int nativeTextureID_)
        {
            return null != _editorMovieTexture && _editorMovieTexture.IsPaused(nativeTextureID_);
        }

        public override bool IsLooping(int nativeTextureID_)
        {
            return null != _editorMovieTexture && _editorMovieTexture.IsLooping(nativeTextureID_);
        }
    }
}
