using UnityEngine;
using System;

namespace RalneRia.MovieTexture
{
    /// <summary>
    ///     동영상 texture를 rendering하기 위한 Unity3D의 MonoBehavior Class.
    /// </summary>
    [RequireComponent(typeof(Renderer))]
    [RequireComponent(typeof(AudioSource))] ///< android에서는 AudioSource가 필요하지 않지만, editor상에서 시뮬레이션을 하기 위해서는 Unity3D의 AudioSource가 필요하다. 로딩하였을 때 추가되는 component가 android와 editor 중 일치하도록 강제하였다.
    public abstract class AbstractMovieTextureComponent : MonoBehaviour
    {
        #region attributes
        [SerializeField]
        public String                         movieFileFullPathRelativeToTheStreamingAssets = String.Empty; ///< StreamingAssets을 기준으로 한 playtime video 파일의 full path
        private DelegateOnLoadCompleted       _delegateOnLoadCompleted;
        private DelegateOnLoadCompletedUID    _delegateOnLoadCompletedUID;
        private DelegateOnPlayCompleted       _delegateOnPlayCompleted;
        private DelegateOnPlayCompletedUID    _delegateOnPlayCompletedUID;
        #region private Variables
        private Material                      _bindingMaterial;
        private int                           _nativeTextureID;
        private static int                    _referenceCount;
        private int                           _uID;
        
        private float                         _minDistance;
        private float                         _maxDistance;
        private bool                          _enable3DSound;
        private float                         _volumeMagByDistance;
        private float                         _normalizedAudioPan;
        
        private AudioListener                 _audioListener;
        private float                         _playStartTimeS;
        
        private bool                          _loadRequest;
        
        private String                        _movieFileFullPathRelativeToTheStreamingAssets;
        private String                        _movieFileFullPath;
        #endregion
        #endregion
        #region public Methods
        /// <summary>
        ///     Platform에서 지원하는 Plugin component를 반환한다.
        /// </summary>
        protected abstract IJavaObject         InstanceJavaObject();
        /// <summary>
        ///     Editor에서 Simulation을 위한 Component를 반환한다.
        /// </summary>
        protected abstract IEditorMovieTextureProxy InstanceEditorMovieTexture();
        /// <summary>
        ///     Native(c++)에서 설정된 texture ID를 반환한다.
        /// </summary>
        protected abstract int GetNativeMovieTexutreID();
        #endregion
        #region constructor
        protected AbstractMovieTextureComponent()
        {
            movieFileFullPathRelativeToTheStreamingAssets = string.Empty;

            // Takes the shared count as a provisional id; Awake assigns the id again and then
            // increments the count.
            _uID = _referenceCount;

            // default params
            _maxDistance = float.MaxValue;
            // With the max distance at float.MaxValue, full volume and pan 1 apply until 3D sound
            // settings are changed.
            _volumeMagByDistance = 1.0f;
            _normalizedAudioPan = 1.0f;

            _movieFileFullPathRelativeToTheStreamingAssets = String.Empty;
            _movieFileFullPath = String.Empty;
        }
        #endregion
        #region method (MonoBehavior)
        private void Awake()
        {
            // Each component gets the current count as its id before the count is raised, so ids
            // are 0, 1, 2 in Awake order; ids can repeat after a destroy lowers the count.
            _uID = _referenceCount;
            ++_referenceCount;
        }

        private void Start()
        {
            _audioListener = FindObjectOfType(typeof(AudioListener)) as AudioListener;
        }

        private void OnDestroy()
        {
            Stop();

            // The shared player is shut down only when the last live component is destroyed; Awake
            // and OnDestroy must stay paired, or this fires too early or never.
            --_referenceCount;
            if(0 >= _referenceCount)
            {
                Facade.Instance().Terminate();
            }
        }

        private void Update()
        {
            _Update3DSound();
        }

        private void _UpdateCheckFree()
        {
            // After 10 seconds of real time since play started, playback is stopped and the clock
            // is reset.
            if(10 < (Time.realtimeSinceStartup - _playStartTimeS) && IsPlaying())
            {
                Stop();
                _playStartTimeS = Time.realtimeSinceStartup;
            }
        }

        private void _Update3DSound()
        {
            if(true == _enable3DSound &&
               null != _audioListener &&
               true == IsPlaying())
            {
                // 볼륨 조절
                float distance = Vector3.Distance(transform.position, _audioListener.transform.position);
                // Volume falls linearly from 1 at min distance to 0 at max distance; at min
                // distance or closer it is 1, and beyond max it is 0. Example: min 2, max 12,
                // distance 7 gives range 10, toDis 5, volume 0.5.
                if(distance <= _minDistance)
                {
                    _volumeMagByDistance = 1.0f;
                }
                else if(distance <= _maxDistance)
                {
                    // Range has a floor of 0.01 so that min equal to max cannot cause a divide by
                    // zero.
                    float range = Mathf.Max(0.01f, _maxDistance - _minDistance);
                    float toDis = distance - _minDistance;
                    _volumeMagByDistance = Mathf.Lerp(0.0f, 1.0f, (((range - toDis) / range) * 1.0f));
                }
                else
                {
                    _volumeMagByDistance = 0.0f;
                }

                // 좌우 밸런스 조절
                Vector3 distanceToVector = transform.position - _audioListener.transform.position;
                Vector3 lookVector = _audioListener.transform.forward;

                // The angle is in degrees despite the name. It is folded into 0 to 90, so front
                // and back at the same side angle give the same balance: 30 degrees and 150
                // degrees both give 1/3.
                float rad = Vector3.Angle(lookVector, distanceToVector);
                if(90.0f < rad)
                {
                    rad = 180.0f - rad;
                }
                float balance = rad / 90.0f;
                // The sign of the cross product against the listener's up vector tells the two
                // sides apart, so balance ends up between -1 and 1.
                float sign = Vector3.Dot(
                    (Vector3.Cross(lookVector.normalized, distanceToVector.normalized).normalized),
                    _audioListener.transform.up);
                if(sign < 0.0f)
                {
                    balance = -balance;
                }
                _normalizedAudioPan = balance;
                
                // Only sent while a material is bound; otherwise no native texture id is valid.
                if(null != _bindingMaterial)
                {
                    Facade.Instance().Set3DSoundVolumeMag(_nativeTextureID, _volumeMagByDistance, _normalizedAudioPan);
                }
            }
        }
        #endregion
        #region method (Initializer)
        private bool _IsInitialized()
        {
            return (Facade.Instance().IsInitialize() && null != _bindingMaterial);
        }

        private void _Initialize()
        {
            // The shared player is set up once by whichever component initializes first; later
            // components reuse it.
            if(false == Facade.Instance().IsInitialize())
            {
                IJavaObject pluginObject = InstanceJavaObject();
                IEditorMovieTextureProxy editorMovieTextureProxy = InstanceEditorMovieTexture();
                Facade.Instance().Initialize(pluginObject, editorMovieTextureProxy);
            }

            if(null == _bindingMaterial)
            {
                Renderer renderer = gameObject.GetComponent<Renderer>();
                if(null != renderer && null != renderer.material)
                {
                    // renderer.material gives this renderer its own material, so replacing
                    // mainTexture does not touch other objects that share the asset.
                    _bindingMaterial = renderer.material;
                    _bindingMaterial.mainTexture = Facade.Instance().CreateTexture(_bindingMaterial.mainTexture, 0, 0);
                    if(null != _bindingMaterial.mainTexture)
                    {
                        _nativeTextureID = _bindingMaterial.mainTexture.GetNativeTextureID();
                    }

                    // native에서 처리해주어야 한다.
                    if(0 < GetNativeMovieTexutreID())
                    {
                        // A positive id from the native side overrides the id taken from the Unity
                        // texture.
                        _nativeTextureID = GetNativeMovieTexutreID();
                    }
                }
                // Runs even if no renderer or material was found, so the player is bound with a
                // null material and the id as it stands.
                Facade.Instance().BindRenderTarget(_nativeTextureID, this, _bindingMaterial);
            }
        }
        #endregion
        #region method (LoadAsync)
        /// <summary>
        ///     텍스쳐를 읽기를 요청한다.
        /// </summary>
        /// <param name="delegateOnLoadCompleted_">
        ///     텍스쳐를 읽었을 때 호출되는 callback.
        /// </param>
        public void LoadAsync(DelegateOnLoadCompleted delegateOnLoadCompleted_)
        {
            // Only the plain callback is stored here; if a UID callback was set earlier it is kept
            // and takes precedence on completion.
            _delegateOnLoadCompleted = delegateOnLoadCompleted_;

            _LoadAsync(movieFileFullPathRelativeToTheStreamingAssets, false);
        }
        /// <summary>
        ///     텍스쳐를 읽기를 요청한다.
        /// </summary>
        /// <param name="delegateOnLoadCompletedUID_">
        ///     어느 Component에서 요청했는지 알기 위한 variation callback (delegateOnLoadCompleted_는 사용할 수 없다)
        /// </param>
        public void LoadAsync(DelegateOnLoadCompletedUID delegateOnLoadCompletedUID_)
        {
            _delegateOnLoadCompletedUID = delegateOnLoadCompletedUID_;

            _LoadAsync(movieFileFullPathRelativeToTheStreamingAssets, false);
        }
        /// <summary>
        ///     텍스쳐를 읽기를 요청한다.
        /// </summary>
        /// <param name="movieFileFullPathRelativeToTheStreamingAssets_">
        ///     읽고자 하는 파일 name (relative streamingAssets)
        /// </param>
        /// <param name="delegateOnLoadCompleted_">
        ///     텍스쳐를 읽었을 때 호출되는 callback.
        /// </param>
        public void LoadAsync(string movieFileFullPathRelativeToTheStreamingAssets_, DelegateOnLoadCompleted delegateOnLoadCompleted_)
        {
            _delegateOnLoadCompleted = delegateOnLoadCompleted_;

            _LoadAsync(movieFileFullPathRelativeToTheStreamingAssets_, false);
        }
        /// <summary>
        ///     텍스쳐를 읽기를 요청한다.
        /// </summary>
        /// <param name="movieFileFullPathRelativeToTheStreamingAssets_">
        ///     읽고자 하는 파일 name (relative streamingAssets)
        /// </param>
        /// <param name="delegateOnLoadCompletedUID_">
        ///     어느 Component에서 요청했는지 알기 위한 variation callback (delegateOnLoadCompleted_는 사용할 수 없다)
        /// </param>
        public void LoadAsync(string movieFileFullPathRelativeToTheStreamingAssets_, DelegateOnLoadCompletedUID delegateOnLoadCompletedUID_)
        {
            _delegateOnLoadCompletedUID = delegateOnLoadCompletedUID_;

            _LoadAsync(movieFileFullPathRelativeToTheStreamingAssets_, false);
        }
        /// <summary>
        ///     텍스쳐를 읽기를 요청한다.
        /// </summary>
        /// <param name="fullPath_">
        ///     읽고자 하는 파일 name (absolute)
        /// </param>
        /// <param name="delegateOnLoadCompleted_">
        ///     텍스쳐를 읽었을 때 호출되는 callback.
        /// </param>
        public void LoadAsyncAtAbsolutePath(string fullPath_, DelegateOnLoadCompleted delegateOnLoadCompleted_)
        {
            _delegateOnLoadCompleted = delegateOnLoadCompleted_;
            
            _LoadAsync(fullPath_, true);
        }
        /// <summary>
        ///     텍스쳐를 읽기를 요청한다.
        /// </summary>
        /// <param name="fullPath_">
        ///     읽고자 하는 파일 name (absolute)
        /// </param>
        /// <param name="delegateOnLoadCompletedUID_">
        ///     어느 Component에서 요청했는지 알기 위한 variation callback (delegateOnLoadCompleted_는 사용할 수 없다)
        /// </param>
        public void LoadAsyncAtAbsolutePath(string fullPath_, DelegateOnLoadCompletedUID delegateOnLoadCompletedUID_)
        {
            _delegateOnLoadCompletedUID = delegateOnLoadCompletedUID_;
            
            _LoadAsync(fullPath_, true);
        }

        private void _LoadAsync(string fullPath_, bool isAbsolute_)
        {
            // Loading is deferred; the request is handled in the next OnRenderObject, on the
            // render path.
            _loadRequest = true;

            // Both paths are cleared so that only the one matching this request is non-empty;
            // OnRenderObject picks the relative path whenever it is non-empty.
            _movieFileFullPathRelativeToTheStreamingAssets = String.Empty;
            _movieFileFullPath = String.Empty;
            
            // 처리가 별도로 명확하기 위해 2가지 경우로 처리한다.
            if(true == isAbsolute_)
            {
                _movieFileFullPath = fullPath_;
            }
            else
            {
                _movieFileFullPathRelativeToTheStreamingAssets = fullPath_;
            }
        }
        #endregion
        #region method (Play)
        /// <summary>
        ///     동영상을 재생을 요청한다.
        /// </summary>
        /// <param name="delegateOnPlayCompleted_">
        ///     동영상 재생이 끝났을 때 (혹은 강제로 멈추게 했을 경우) 호출되는 callback
        /// </param>
        public void Play(DelegateOnPlayCompleted delegateOnPlayCompleted_)
        {
            if(true == IsPlaying())
                return;

            // A paused movie is resumed and the new callback is ignored; the earlier callback
            // stays in effect.
            if(true == IsPaused())
            {
                Resume();
                return;
            }

            _delegateOnPlayCompleted = delegateOnPlayCompleted_;

            _Play();
        }
        /// <summary>
        ///     동영상을 재생을 요청한다.
        /// </summary>
        /// <param name="delegateOnPlayCompletedUID_">
        ///     어느 Component에서 요청했는지 알기 위한 variation callback (delegateOnPlyaCompleted_는 사용할 수 없다)
        /// </param>
        public void Play(DelegateOnPlayCompletedUID delegateOnPlayCompletedUID_)
        {
            if(true == IsPlaying())
                return;

            if(true == IsPaused())
            {
                Resume();
                return;
            }

            _delegateOnPlayCompletedUID = delegateOnPlayCompletedUID_;

            _Play();
        }

        private void _Play()
        {
            DLog.Log("Movie["+ movieFileFullPathRelativeToTheStreamingAssets +"] try play");
            if(null != _bindingMaterial)
            {
                _playStartTimeS = Time.realtimeSinceStartup;
                // The public inspector path is passed here, not the path given to LoadAsync.
                Facade.Instance().Play(_nativeTextureID, movieFileFullPathRelativeToTheStreamingAssets, _HandleOnPlayCompleted);
                
                if(true == _enable3DSound)
                {
                    Facade.Instance().SetEnable3DSound(_nativeTextureID, _enable3DSound);
                    Facade.Instance().Set3DSoundVolumeMag(_nativeTextureID, _volumeMagByDistance, _normalizedAudioPan);
                }
            }
            else
            {
                DLog.Error("Movie["+ movieFileFullPathRelativeToTheStreamingAssets +"] bindingMaterial is null");
            }
        }
        #endregion
        #region method (Stop)
        /// <summary>
        ///     동영상 재생을 멈추기를 요청한다.
        /// </summary>
        public void Stop()
        {
            DLog.Log("Movie["+ movieFileFullPathRelativeToTheStreamingAssets +"] try stop");
            if(null != _bindingMaterial)
            {
                Facade.Instance().Stop(_nativeTextureID);
                
                // Clearing the material unbinds the component, so every other call becomes a no-op
                // until the next load.
                _bindingMaterial = null;
                _nativeTextureID = 0;
            }
            else
            {
                DLog.Error("Movie["+ movieFileFullPathRelativeToTheStreamingAssets +"] bindingMaterial is null");
            }
        }
        #endregion
        #region method (Pause, Resume)
        /// <summary>
        ///     재생 중인 동영상을 일시 멈추기를 요청한다.
        /// </summary>
        public void Pause()
        {
            if(null != _bindingMaterial)
            {
                Facade.Instance().Pause(_nativeTextureID);
            }
        }
        /// <summary>
        ///     일시 정지된 동영상을 재생하기를 요청한다.
        /// </summary>
        public void Resume()
        {
            if(null != _bindingMaterial)
            {
                Facade.Instance().Resume(_nativeTextureID);
            }
        }
        #endregion
        #region method (SeekTo)
        /// <summary>
        ///     동영상 재생 시간을 지정된 시간으로 이동하기를 요청한다.
        /// </summary>
        /// <param name="timeMS_">
        ///     이동할 시간 (ms)
        /// </param>
        public void SeekTo(int timeMS_)
        {
            if(null != _bindingMaterial)
            {
                Facade.Instance().SeekTo(_nativeTextureID, timeMS_);
            }
        }
        #endregion
        #region method (SetVolume)
        /// <summary>
        ///     동영상 볼륨 조절을 요청한다. (platform에서 지원하는 볼륨 조절 함수와 interfacing)
        /// </summary>
        /// <param name="normalizedVolume_">
        ///     0.0f ~ 1.0f 사이 값으로 변환한다. (platform의 volume 표현 방식과 통일하지 않았다.)
        /// </param>
        public void SetVolume(float normalizedVolume_)
        {
            if(null != _bindingMaterial)
            {
                Facade.Instance().SetVolume(_nativeTextureID, normalizedVolume_);
            }
        }
        #endregion
        #region method (SetLooping)
        /// <summary>
        ///     동영상 loop 설정을 요청한다.
        /// </summary>
        /// <param name="loop_">
        ///     재생이 끝났을 때, 반복 할지 여부를 설정한다.
        /// </param>
        public void SetLooping(bool loop_)
        {
            if(null != _bindingMaterial)
            {
                Facade.Instance().SetLooping(_nativeTextureID, loop_);
            }
        }
        #endregion
        #region method (OnRenderObject)
        void OnRenderObject()
        {
            // A pending load runs here: a material bound earlier is stopped first, then the
            // component initializes again and the load is issued with the new id.
            if(true == _loadRequest)
            {
                // renderer 변경 등으로 texture가 변경되었을 경우
                if(true == _IsInitialized())
                {
                    Stop();
                }

                _Initialize();
                if(null != _bindingMaterial)
                {
                    if(false == String.IsNullOrEmpty(_movieFileFullPathRelativeToTheStreamingAssets))
                    {
                        Facade.Instance().LoadAsync(
                            _nativeTextureID,
                            _movieFileFullPathRelativeToTheStreamingAssets,
                            _HandleOnLoadCompleted);
                    }
                    else
                    {
                        Facade.Instance().LoadAsyncAtAbsolutePath(
                            _nativeTextureID,
                            _movieFileFullPath,
                            _HandleOnLoadCompleted);
                    }
                }
                else
                {
                    DLog.Error("OnLoad: movieFileName["+ movieFileFullPathRelativeToTheStreamingAssets +"] need check, BindingMaterial is null. plz do initialize");
                }
                // The request is cleared even when binding failed, so a failed load is not retried
                // every frame.
                _loadRequest = false;
            }

            _RenderObject();
        }

        private void _RenderObject()
        {
            if(null != _bindingMaterial)
            {
                int nativeTextureID = _nativeTextureID;
                // A frame is rendered only while the movie is playing and not paused.
                if(true == Facade.Instance().IsPlaying(nativeTextureID))
                {
                    if(false == Facade.Instance().IsPaused(nativeTextureID))
                    {
                        Facade.Instance().RenderObject(nativeTextureID);
                    }
                }
            }
        }
        #endregion
        #region method (getter)
        /// <summary>
        ///     재생 중인지 확인한다.
        /// </summary>
        /// <returns>
        ///     재생하는 중이면 true, 아니면 false
        /// </returns>
        public bool IsPlaying()
        {
            return (null != _bindingMaterial && Facade.Instance().IsPlaying(_nativeTextureID));
        }
        /// <summary>
        ///     동영상이 일시 멈춘 상태인지 확인한다.
        /// </summary>
        /// <returns>
        ///     일시 멈춘 상태이면 true, 아니면 false
        /// </returns>
        public bool IsPaused()
        {
            return (null != _bindingMaterial && Facade.Instance().IsPaused(_nativeTextureID));
        }
        /// <summary>
        ///     동영상이 끝난이 반복 재생 여부를 확인한다.
        /// </summary>
        /// <returns>
        ///     반복하면 true, 아니면 false
        /// </returns>
        public bool IsLooping()
        {
            return (null != _bindingMaterial && Facade.Instance().IsLooping(_nativeTextureID));
        }
        /// <summary>
        ///     동영상 재생 길이 (ms)를 반환한다.
        /// </summary>
        /// <returns>
        ///     동영상 길이
        /// </returns>
        public int GetDuration()
        {
            if(null != _bindingMaterial)
            {
                return Facade.Instance().GetDuration(_nativeTextureID);
            }
            return 0;
        }

        /// <summary>
        ///     현재 동영상 재생 시간 (ms)를 반환한다.
        /// </summary>
        /// <returns>
        ///     현재 재생 시간
        /// </returns>
        public int GetCurrentPosition()
        {
            if(null != _bindingMaterial)
            {
                return Facade.Instance().GetCurrentPosition(_nativeTextureID);
            }
            return 0;
        }
        #endregion
        #region method (3DSound)
        /// <summary>
        ///     3D sound를 적용할 최소 거리를 설정한다.
        /// </summary>
        /// <param name="distance_">거리</param>
        public void Set3DSoundMinDistance(float distance_)
        {
            _minDistance = distance_;
        }
        /// <summary>
        ///     3D sound를 적용할 최대 거리를 설정한다.
        /// </summary>
        /// <param name="distance_">거리</param>
        public void Set3DSoundMaxDistance(float distance_)
        {
            _maxDistance = distance_;
        }
        /// <summary>
        ///     3D sound 효과를 적용할지 여부 설정.
        /// </summary>
        /// <param name="enable_">
        ///     이전에 설정한 최대, 최소 sound가 들리는 거리에 기반하여 적용하도록 한다.
        /// </param>
        public void Enable3DSound(bool enable_)
        {
            _enable3DSound = enable_;
            if(null != _bindingMaterial)
            {
                Facade.Instance().SetEnable3DSound(_nativeTextureID, _enable3DSound);
            }
        }
        #endregion
        #region method (misc.)
        /// <summary>
        ///     동영상 재생 중지 callback에 사용할 것이다.
        /// </summary>
        public int GetUID()
        {
            return _uID;
        }
        #endregion
        #region callback from platform (native) view
        private void _HandleOnLoadCompleted(int nativeTextureID_, ResultType resultType_, string resultDescription_)
        {
            // When both load callbacks are set, only the UID one is called.
            if(null != _delegateOnLoadCompletedUID)
            {
                _delegateOnLoadCompletedUID(_uID, resultType_, resultDescription_);
            }
            else if(null != _delegateOnLoadCompleted)
            {
                _delegateOnLoadCompleted(resultType_, resultDescription_);
            }
        }

        private void _HandleOnPlayCompleted(int nativeTextureID_, int completedType_)
        {
            // A forced stop unbinds the component before the callbacks run, so a callback that
            // calls IsPlaying sees false.
            if((int)CompletedType.FORCE_STOP == completedType_)
            {
                _bindingMaterial = null;
                _nativeTextureID = 0;
            }
            if(null != _delegateOnPlayCompletedUID)
            {
                _delegateOnPlayCompletedUID(_uID, (CompletedType)completedType_);
            }
            else if(null != _delegateOnPlayCompleted)
            {
                _delegateOnPlayCompleted((CompletedType)completedType_);
            }
        }
        #endregion

        #region Define
        /// <summary>
        /// The values are compared against the raw int sent by the player, so they must match the
        /// player's values.
        /// </summary>
        public enum CompletedType
        {
            PLAYBACK_COMPLETION     = 0,
            FORCE_STOP              = 1,
            /// <summary>
            /// Named by the movie window; no player sends it.
            /// </summary>
            FINISH                  = 2,
        }
        public enum ResultType
        {
            SUCCESS                         = 0,    ///< 성공.
            FAILED_FILE_NOT_EXIST           = 1,    ///< 없는 파일을 열려고 시도한 경우.
            FAILED_UNAVAILABLE_MEDIA_FORMAT = 2,    ///< 플레이 할 수 없는 영상 포맷인 경우.
            FAILED_EXCEPTION                = 3,    ///< 예외 상황인 경우.
            /// <summary>
            /// Has no matching value in AndroidDefine.ResultType.
            /// </summary>
            FAILED_NOT_SUPPORTED            = 4,
        }
        
        public delegate void DelegateOnLoadCompleted(ResultType resultType_, string resultDescription_);
        public delegate void DelegateOnLoadCompletedUID(int uid_, ResultType resultType_, string resultDescription_);
        public delegate void DelegateOnPlayCompleted(CompletedType completedType_);
        public delegate void DelegateOnPlayCompletedUID(int uid_, CompletedType completedType_);
        #endregion
    }
}
