/*
 * Drives movie textures on Android by forwarding each playback operation, keyed by an integer
 * native texture ID, as a named method call on the Java object held by the
 * RalneRiaMovieTextureJavaProxy singleton. Initialize must run first because it hands that Java
 * object and _HandleOnResponse to the proxy. Until then every command is skipped, and queries fall
 * back to the AbstractPlayer defaults. Load and play requests store their completion delegates per
 * ID. The Java side later answers with a JSON string, which _HandleOnResponse parses and matches
 * to the stored delegate by ID, then removes that delegate and invokes it once.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJSON;

namespace RalneRia.MovieTexture
{
    class AndroidPlayer : AbstractPlayer
    {
        /// <summary>
        /// Pending load callbacks keyed by native texture ID. Only one entry per ID can exist at a
        /// time, because Dictionary.Add throws on a duplicate key. Entries leave when the load
        /// response for that ID is handled or when Stop is called.
        /// </summary>
        private Dictionary<int, DelegateOnLoadCompleted> _loadCompletedDelegateDic;
        /// <summary>
        /// Pending play-completed callbacks keyed by ID. Play fills this map, and entries are
        /// removed only when an AU_PLAY_COMPLETED response for that ID is handled.
        /// </summary>
        private Dictionary<int, DelegateOnPlayCompleted> _playCompletedDelegateDic;

        public AndroidPlayer()
        {
            _loadCompletedDelegateDic = new Dictionary<int, DelegateOnLoadCompleted>();
            _playCompletedDelegateDic = new Dictionary<int, DelegateOnPlayCompleted>();
        }

        /// <summary>
        /// Only the Java object is used here; editorMovieTexture_ is ignored.
        /// </summary>
        public override void Initialize(IJavaObject javaObject_, IEditorMovieTextureProxy editorMovieTexture_)
        {
            DLog.Log("AndroidPlayer._Initialize, javaObject_:" + javaObject_);
            RalneRiaMovieTextureJavaProxy.Instance().RegisterDelegateLog(DLog.Log);
            // _HandleOnResponse is the single entry point through which every asynchronous answer
            // from the Java side reaches this player.
            RalneRiaMovieTextureJavaProxy.Instance().Initialize(javaObject_, "共melpmgfl",
                _HandleOnResponse);
        }

        public override void Terminate()
        {
            DLog.Log("AndroidPlayer._Terminate");
            RalneRiaMovieTextureJavaProxy.Instance().Terminate();
        }

        /// <summary>
        /// Ignores originalTexture_ and returns a new RGB565 texture of the requested size with no
        /// mipmap chain. For example, 1280 and 720 give a 1280x720 texture.
        /// </summary>
        public override Texture CreateTexture(Texture originalTexture_, int width_, int height_)
        {
            return new Texture2D(width_, height_, TextureFormat.RGB565, false);
        }

        public override void BindRenderTarget(int nativeTextureID_, AbstractMovieTextureComponent ownedMovieTextureComponent_, Material targetMaterial_)
        {
            DLog.Log("AndroidPlayer._BindRenderTarget, targetMaterial_:" + targetMaterial_);

            // Only the texture ID is sent to Java. The material is checked for null but never
            // passed on, and ownedMovieTextureComponent_ is not used.
            if (null != targetMaterial_ && null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("剉gxdru",
                    nativeTextureID_);
            }
        }

        public override void LoadAsync(int nativeTextureID_, string fullPathRelativeToTheStreamingAssets_, DelegateOnLoadCompleted delegateCompleted_)
        {
            DLog.Log("AndroidPlayer._LoadAsync, nativeTextureID_:" + nativeTextureID_ + ", fullPathRelativeToTheStreamingAssets_:" + fullPathRelativeToTheStreamingAssets_);

            // Without a Java object the request is dropped silently: nothing is stored and
            // delegateCompleted_ is never invoked.
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                // The callback is registered before the Java call, so a response delivered during
                // that call still finds it. If this ID already has a pending load, Add throws and
                // no Java call is made.
                _loadCompletedDelegateDic.Add(nativeTextureID_, delegateCompleted_);

                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("共takyvcd",
                    nativeTextureID_, fullPathRelativeToTheStreamingAssets_);
            }
        }

        public override void LoadAsyncAtAbsolutePath(int nativeTextureID_, string fullPath_, DelegateOnLoadCompleted delegateCompleted_)
        {
            DLog.Log("AndroidPlayer._LoadAsyncAtAbsolutePath, nativeTextureID_:" + nativeTextureID_ + ", fullPath_:" + fullPath_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                // Same protocol as LoadAsync, except that fullPath_ is sent unchanged rather than
                // relative to the streaming assets. The answer arrives through the same
                // AU_RESPONSE_LOAD_ASYNC response.
                _loadCompletedDelegateDic.Add(nativeTextureID_, delegateCompleted_);

                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("共xdbqcayp",
                    nativeTextureID_, fullPath_);
            }
        }

        public override void Play(int nativeTextureID_, DelegateOnPlayCompleted delegateCompleted_)
        {
            DLog.Log("AndroidPlayer._Play, nativeTextureID_:" + nativeTextureID_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                // Add throws if a play callback for this ID is still pending, that is, if Play is
                // called again before the previous play has reported completion.
                _playCompletedDelegateDic.Add(nativeTextureID_, delegateCompleted_);

                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("co6",
                    nativeTextureID_);
            }
        }

        public override void Stop(int nativeTextureID_)
        {
            DLog.Log("AndroidPlayer._Stop, nativeTextureID_:" + nativeTextureID_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("議g0",
                    nativeTextureID_);
            }

            // Runs even without a Java object. Afterwards a load response for this ID finds no
            // entry and is ignored. The play callback map is left untouched.
            _loadCompletedDelegateDic.Remove(nativeTextureID_);
        }

        public override void Pause(int nativeTextureID_)
        {
            DLog.Log("AndroidPlayer._Pause, nativeTextureID_:" + nativeTextureID_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("co7",
                    nativeTextureID_);
            }
        }

        public override void Resume(int nativeTextureID_)
        {
            DLog.Log("AndroidPlayer._Resume, nativeTextureID_:" + nativeTextureID_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("co2",
                    nativeTextureID_);
            }
        }

        public override void SeekTo(int nativeTextureID_, int timeMS_)
        {
            DLog.Log("AndroidPlayer._SeekTo, nativeTextureID_:" + nativeTextureID_ + ", timeMS_:" + timeMS_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("melomelxmel",
                    nativeTextureID_, timeMS_);
            }
        }

        public override void SetVolume(int nativeTextureID_, float normalizedVolume_)
        {
            DLog.Log("AndroidPlayer._SetVolume, nativeTextureID_:" + nativeTextureID_ + ", normalizedVolume_:" + normalizedVolume_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("脠9栝ダ倉",
                    nativeTextureID_, normalizedVolume_);
            }
        }

        /// <summary>
        /// Unlike most commands this one does not log, nor do RenderObject and Update below. Both
        /// float values are forwarded unchanged.
        /// </summary>
        public override void Set3DSoundVolumeMag(int nativeTextureID_, float volumeMagByDistance_, float normalizedAudioPan_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("melemalemal",
                    nativeTextureID_, volumeMagByDistance_, normalizedAudioPan_);
            }
        }

        public override void SetEnable3DSound(int nativeTextureID_, bool enable_)
        {
            DLog.Log("AndroidPlayer._SetEnable3DSound, nativeTextureID_:" + nativeTextureID_ + " enable_:" + enable_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("melomelxmel",
                    nativeTextureID_, enable_);
            }

        }

        public override void SetLooping(int nativeTextureID_, bool loop_)
        {
            DLog.Log("AndroidPlayer._SetLooping, nativeTextureID_:" + nativeTextureID_ + ", loop_:" + loop_);

            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("sSMr83",
                    nativeTextureID_, loop_);
            }
        }

        public override void RenderObject(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("melemalshet",
                    nativeTextureID_);
            }
        }

        /// <summary>
        /// Runs without logging, so it can be called every frame without flooding the log.
        /// </summary>
        public override void Update(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call("iBVNiWTR",
                    nativeTextureID_);
            }
        }

        /// <summary>
        /// Queries ask Java synchronously for the current state. With no Java object they return
        /// whatever the base class method gives.
        /// </summary>
        public override bool IsPlaying(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                return RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call<bool>("匬bgvnmpx",
                    nativeTextureID_);
            }

            return base.IsPlaying(nativeTextureID_);
        }

        public override bool IsPaused(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                return RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call<bool>("匬hbnsnilo",
                    nativeTextureID_);
            }

            return base.IsPaused(nativeTextureID_);
        }

        public override bool IsLooping(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                return RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call<bool>("匭v9lhsTZ",
                    nativeTextureID_);
            }

            return base.IsPaused(nativeTextureID_);
        }

        /// <summary>
        /// The duration in milliseconds exactly as Java returns it; no conversion happens on this
        /// side.
        /// </summary>
        public override int GetDurationTimeMS(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                return RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call<int>("倈dwO1WCs",
                    nativeTextureID_);
            }

            return base.GetDurationTimeMS(nativeTextureID_);
        }

        public override int GetCurrentTimeMS(int nativeTextureID_)
        {
            if (null != RalneRiaMovieTextureJavaProxy.Instance().javaObject)
            {
                return RalneRiaMovieTextureJavaProxy.Instance().javaObject.Call<int>("匭uSNfGVj",
                    nativeTextureID_);
            }

            return base.GetCurrentTimeMS(nativeTextureID_);
        }

        /// <summary>
        /// Toggles only the Java proxy's logging. DLog's own flag is set separately through
        /// DLog.EnableLog.
        /// </summary>
        public override void EnableNativeLog(bool enable_)
        {
            RalneRiaMovieTextureJavaProxy.Instance().EnableLog(enable_);
        }

        /// <summary>
        /// Java response.
        /// </summary>
        /// <param name="jsonString_"></param>
        private void _HandleOnResponse(string jsonString_)
        {
            // Any exception is caught and logged rather than propagated to the caller that
            // delivered the response. This includes exceptions from JSON access and exceptions
            // thrown by a user callback.
            try
            {
                var root = JSON.Parse(jsonString_);

                // A null parse result means the string could not be read as JSON, so the response
                // is logged as an error and dropped.
                if (null == root)
                {
                    DLog.Error("AndroidPlayer._HandleOnResponse, invalid json string: " + jsonString_);
                }
                else
                {
                    // MethodIndex selects the response kind. A value that matches neither case
                    // below is logged and then ignored.
                    var methodID = (AndroidDefine.MethodIDType)root["MethodIndex"].AsInt;
                    DLog.Log("AndroidPlayer._HandleOnResponse, MethodIndex:" + methodID.ToString());

                    switch (methodID)
                    {
                        case AndroidDefine.MethodIDType.AU_RESPONSE_LOAD_ASYNC:
                            {
                                var nativeTextureID = root["NativeTextureID"].AsInt;
                                // Result is cast to the Android result enum and then mapped to the
                                // component's enum before the callback sees it.
                                var result = (AndroidDefine.ResultType)root["Result"].AsInt;
                                var description = (string)root["Description"];

                                DelegateOnLoadCompleted delegateResult = null;

                                // A response for an ID with no pending load is ignored, for
                                // example one arriving after Stop has cleared the entry.
                                if (_loadCompletedDelegateDic.TryGetValue(nativeTextureID, out delegateResult))
                                {
                                    // The entry is removed before the callback runs, so the
                                    // callback can start a new load for the same ID.
                                    _loadCompletedDelegateDic.Remove(nativeTextureID);
                                    // The entry is already removed at this point, so if the
                                    // callback throws it is not retried on a later response.
                                    delegateResult.Invoke(nativeTextureID, _AndroidResultToMovieTextureResult(result), description);
                                }
                            }
                            break;
                        case AndroidDefine.MethodIDType.AU_PLAY_COMPLETED:
                            {
                                var nativeTextureID = root["NativeTextureID"].AsInt;
                                // The completion type stays a raw int and is passed straight to
                                // the delegate.
                                var playCompletedType = root["PlayCompletedType"].AsInt;

                                DelegateOnPlayCompleted delegatePlayCompleted = null;

                                if (_playCompletedDelegateDic.TryGetValue(nativeTextureID, out delegatePlayCompleted))
                                {
                                    // Removing the entry before invoking lets the callback call
                                    // Play again for the same ID without Add throwing.
                                    _playCompletedDelegateDic.Remove(nativeTextureID);
                                    delegatePlayCompleted.Invoke(nativeTextureID, playCompletedType);
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception exception)
            {
                DLog.Error("AndroidPlayer._HandleOnResponse, got exception:" + exception.ToString());
            }
        }

        /// <summary>
        /// Maps the four known Android results one to one. Any other value falls through to
        /// FAILED_EXCEPTION, so callers never receive an unmapped code.
        /// </summary>
        private static AbstractMovieTextureComponent.ResultType _AndroidResultToMovieTextureResult(AndroidDefine.ResultType androidResult_)
        {
            switch (androidResult_)
            {
                case AndroidDefine.ResultType.SUCCESS:
                    return AbstractMovieTextureComponent.ResultType.SUCCESS;
                case AndroidDefine.ResultType.FAILED_FILE_NOT_EXIST:
                    return AbstractMovieTextureComponent.ResultType.FAILED_FILE_NOT_EXIST;
                case AndroidDefine.ResultType.FAILED_UNAVAILABLE_MEDIA_FORMAT:
                    return AbstractMovieTextureComponent.ResultType.FAILED_UNAVAILABLE_MEDIA_FORMAT;
                case AndroidDefine.ResultType.FAILED_EXCEPTION:
                    return AbstractMovieTextureComponent.ResultType.FAILED_EXCEPTION;
            }

            return AbstractMovieTextureComponent.ResultType.FAILED_EXCEPTION;
        }
    }
}
