/*
 * Drives playback of an animation template on a Unity object. A state object is created for each
 * StoryBoardStateEnum value and handles the lifecycle, while the timeline code fires each unit's
 * events and applies its curves for the span after the last fire time up to playedTime. Update
 * clamps the frame delta, ticks the API and the current state, then ticks the context. Init must
 * come first; Play then sets the context and start time and fires due events through Refresh.
 * ApplyStatus rebuilds the look at playedTime by previewing the latest status event per key or a
 * default, and Finish restores scene, statuses, UI and camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Anim
{

    public class StoryBoard : MonoBehaviour
    {

        /// <summary>
        /// Upper bound in seconds for one Tick step: a 0.25 s frame reaches API_Tick and State_Tick
        /// as 0.1 s.
        /// </summary>
        private const float _MaxDeltaTime = 0.1f;

        /// <summary>
        /// Status key that PreviewGlobalDefaultEvent answers by switching to the first-frame scene
        /// when no event carrying it has been reached yet; it is the only entry in
        /// AllGlobalControlStatusKey.
        /// </summary>
        private const int SwitchSceneStatusKey = 2817;

        /// <summary>
        /// Status key that PreviewGlobalDefaultEvent answers by showing or hiding the letterbox
        /// according to the template's always_enable_letterbox; it is the only entry in
        /// AllUIStatusKey.
        /// </summary>
        private const int LetterBoxStatusKey = 2308;

        /// <summary>
        /// Active state object; null until the first SetState call and after _CreatState meets an
        /// enum value it has no case for.
        /// </summary>
        private IStoryBoardState _currentState;

        public StoryBoardStateEnum State
        {
            get { return _currentState.GetStateEnum(); }
        }

        /// <summary>
        /// Acts only when no state exists or the requested one differs, so calling it with the
        /// current state does not rerun OnExit/OnEnter; the old state always exits before the new
        /// one is built and entered.
        /// </summary>
        public void SetState(StoryBoardStateEnum state)
        {
            if (_currentState == null || State != state)
            {
                if (_currentState != null)
                {
                    _currentState.OnExit();
                }
                _currentState = _CreatState(state);
                if (_currentState != null)
                {
                    _currentState.OnEnter();
                }
            }
        }

        public void State_Tick(float deltaTime)
        {
            if (_currentState != null)
            {
                _currentState.Tick(deltaTime);
            }
        }

        /// <summary>
        /// Builds a fresh state object bound to this storyboard on every call, so nothing carries
        /// over between transitions; values without a case return null.
        /// </summary>
        private IStoryBoardState _CreatState(StoryBoardStateEnum state)
        {
            switch (state)
            {
                case StoryBoardStateEnum.Init:
                    return new InitState(this);
                case StoryBoardStateEnum.ReadyToPlay:
                    return new ReadyToPlayState(this);
                case StoryBoardStateEnum.Playing:
                    return new PlayingState( this );
                case StoryBoardStateEnum.Paused:
                    return new PausedState(this);
                case StoryBoardStateEnum.BeginFade:
                    return new BeginFadeState(this);
                case StoryBoardStateEnum.InFadeLoad:
                    return new InFadeLoadState(this);
                case StoryBoardStateEnum.ImmediateLoad:
                    return new ImmediateLoadState(this);
                case StoryBoardStateEnum.EndFade:
                    return new EndFadeState(this);
                case StoryBoardStateEnum.BeginCameraTransition:
                    return new BeginCameraTransitionState(this);
                case StoryBoardStateEnum.EndCameraTransition:
                    return new EndCameraTransitionState(this);
                case StoryBoardStateEnum.Finished:
                    return new FinishedState(this);
                default:
                    return null;
            }
        }

        // State
        public bool IsPlaying
        {
            get
            {
                return this.State == StoryBoardStateEnum.Playing;
            }
        }

        public bool IsPaused
        {
            get
            {
                return this.State == StoryBoardStateEnum.Paused;
            }
        }

        public bool IsFinished
        {
            get
            {
                return this.State == StoryBoardStateEnum.Finished;
            }
        }

        /// <summary>
        /// Separates game playback from editor previews: skip, play flags, character and audio
        /// toggles, and disable_in_runtime filtering all depend on this.
        /// </summary>
        public bool IsInRuntime
        {
            get { return Context is AnimRuntimeContext; }
        }
        // End of State

        public void Tick()
        {
            // Clamps before both ticks so the API and the state always see the same, bounded
            // delta.
            float currentDeletaTime = Time.deltaTime;
            if (currentDeletaTime > StoryBoard._MaxDeltaTime)
            {
                currentDeletaTime = StoryBoard._MaxDeltaTime;
            }
            API_Tick(currentDeletaTime);
            State_Tick(currentDeletaTime);
        }

        /// <summary>
        /// Returns early when Init has not set an API or the API is not ticking for the context's
        /// TickType, so the skip check below waits as well.
        /// </summary>
        public void API_Tick(float deltaTime)
        {
            if (api == null || false == api.IsTicking(context.TickType))
            {
                return;
            }
            api.Tick(deltaTime);

            // Registers the skip callback in runtime with an anim camera once playedTime has
            // passed a non-negative SkipTime; a negative SkipTime never enables it. Setting
            // skipEnabled keeps this from registering again every frame, and the callback jumps
            // straight to Finished.
            if ( animCamera != null && false == skipEnabled && IsInRuntime && context.SkipTime >= 0 && context.SkipTime < playedTime )
            {
                api.SetSkipEnable(delegate
                {
                    SetState(StoryBoardStateEnum.Finished);
                });
                skipEnabled = true;
            }
        }

        #region Animation Root Stick To Start Unit
        /// <summary>
        /// Only for templates with stick_to_start_unit: moves this root to the start unit's
        /// GameObject position and leaves rotation alone; a stage, a missing unit or one without a
        /// GameObject leaves the root where it is.
        /// </summary>
        public void UpdateAnimationRoot()
        {
            if ( template.stick_to_start_unit )
            {
                AnimResource startUnit = null;
                startUnit = Context.GetResource<AnimResource>(template.start_unit_guid);
                if (startUnit != null && false == startUnit is AnimStage)
                {
                    if (startUnit.UnityGameObject != null)
                    {
                        gameObject.transform.position = startUnit.UnityGameObject.transform.position;
                    }
                }
            }
        }
        #endregion

        #region Anim API
        public AnimCamera animCamera;
        public IAnimGameCamera gameCamera;

        /// <summary>
        /// Hides every UI recorded while handling UIEventShowUI, then empties the record so a later
        /// call hides nothing again.
        /// </summary>
        public void HideAllShowedUI()
        {
            foreach ( string ui in showedUI )
            {
                api.HideUI(ui, template);                
            }
            showedUI.Clear();
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Nothing happens while still in Init. Otherwise the order matters: the main scene is
        /// restored first, then every unit's status is previewed at playedTime with pause set, so
        /// UI show/hide is skipped, and global keys ignored; leftover UI is hidden, other
        /// characters shown, skip cleared and the camera hidden, the runtime context finished, and
        /// irrelevant UI shown again.
        /// </summary>
        public void Finish()
        {
            if (State != StoryBoardStateEnum.Init)
            {
                SwitchToMainScene();
                ApplyStatus(true, true);
                HideAllShowedUI();
                api.ShowIrrelevantCharacter(this);
                if (animCamera != null)
                {
                    api.SetSkipEnable(null);
                    animCamera.Visible = false;
                }

                if (Context is AnimRuntimeContext)
                {
                    (Context as AnimRuntimeContext).Finish();
                }
                AnimManager.Instance.API.ShowIrrelevantUI( this.template.always_hide_ui );
            }            
        }

        /// <summary>
        /// Drops pending reserved events and lets the controller clean up; the controller is
        /// optional in Init, hence the null check.
        /// </summary>
        private void Clean()
        {
            reservedEvents.Clear();
            if (controller != null)
            {
                controller.Clean();
            }
        }

        /// <summary>
        /// Sets playedTime to the template's full time_span before Finish, so ApplyStatus inside it
        /// previews every unit as at the last moment, then cleans up.
        /// </summary>
        public void FinishAndClean()
        {
            playedTime = template.time_span;
            Finish();
            Clean();
        }

        public AnimContextBase Context
        {
            get { return context; }
            set { context = value; }
        }

        public AnimTemplate Template
        {
            get { return template; }
        }

        public float PlayTime
        {
            get { return playedTime; }
            set { playedTime = value; }
        }

        public AnimResource CurrentSceneResource
        {
            get { return currentScene; }
        }

        public bool IsCurrentSceneTheMainScene
        {
            get { return currentScene is AnimStage; }
        }

        public AnimController Controller
        {
            get
            {
                return controller;
            }
        }
            
        #endregion

        #region Reserved Event Queue

        /// <summary>
        /// Timed events bound to one resource through the guid in ReservedPlayQueuedActionParam.
        /// Fired or removed entries become null slots rather than being removed, keeping indices
        /// stable for loops that null them.
        /// </summary>
        private List<TimelineEventMetadata> reservedEvents = new List<TimelineEventMetadata>();

        /// <summary>
        /// Reuses the first null slot if there is one, otherwise appends; with [A, null, B] a new
        /// event lands at index 1.
        /// </summary>
        public void AddReservedEvent(TimelineEventMetadata e)
        {
            for ( int i = 0; i < reservedEvents.Count; ++i )
            {
                if ( reservedEvents[i] == null )
                {
                    reservedEvents[i] = e;
                    return;
                }
            }

            reservedEvents.Add(e);
        }

        /// <summary>
        /// Nulls every reserved event whose param guid matches, leaving the slot for reuse; events
        /// with other param types are left alone.
        /// </summary>
        public void RemoveReservedEvent(string guid)
        {
            for (int i = 0; i < reservedEvents.Count; ++i)
            {
                if (reservedEvents[i] != null && reservedEvents[i].param is ReservedPlayQueuedActionParam)
                {
                    ReservedPlayQueuedActionParam para = reservedEvents[i].param as ReservedPlayQueuedActionParam;
                    if ( para.guid == guid )
                    {
                        reservedEvents[i] = null;
                    }
                }
            }
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Uses only the first template unit of the given type and previews its events with no
        /// resource, so the global handlers run. When no such unit exists, the final call still
        /// applies defaults for every key in allstatus.
        /// </summary>
        private void ApplyGlobalStatusEvent(AnimUnitType unitType, bool pause, List<int> allstatus)
        {
            AnimUnit[] items = Context.Template.units;

            if (items != null)
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    if (items[i] != null && items[i].type == unitType)
                    {
                        TimelineEventMetadata[] events = items[i].events;
                        ApplyStatusEvent(null, events, pause, allstatus);
                        return;
                    }
                }
            }
            ApplyStatusEvent(null, null, pause, allstatus);
        }

        // If the event state needed is before current time, previews the state to that time. if not, reset the state to the initial state
        private void ApplyStatusEvent(AnimResource res, TimelineEventMetadata[] events, bool pause, List<int> allstatus = null)
        {
            // Keys previewed from an event in this call; any key in allstatus missing here gets
            // its default afterwards.
            List<int> statusApplied = new List<int>();            
            // Keys found in events are added to the list passed in itself, not to a copy.
            allstatus = allstatus != null ? allstatus : new List<int>();

            if (events != null)
            {
                // Walking backwards means that for each key only the last array entry at or before
                // playedTime is previewed: key events at 1 s and 3 s with playedTime 4 preview the
                // 3 s one with 1 s elapsed and skip the other.
                for (int i = events.Length - 1; i >= 0; --i)
                {
                    TimelineEventMetadata e = events[i];
                    int key = e.StatusKey();
                    // Events whose StatusKey is zero or negative carry no lasting status and are
                    // ignored here.
                    if (key > 0)
                    {
                        if (e.time.CompareTo(playedTime) <= 0 && statusApplied.Contains(key) == false)
                        {
                            PreviewEvent(res, e, playedTime - e.time, pause);
                            statusApplied.Add(key);
                        }

                        if ( allstatus.Contains(key) == false )
                        {
                            allstatus.Add(key);                            
                        }
                    }
                }
            }            
            
            // Keys seen only in events not yet reached, plus any keys passed in, fall back to
            // defaults: the resource's own default preview, or PreviewGlobalDefaultEvent when
            // there is no resource.
            foreach ( int key in allstatus )
            {
                if ( statusApplied.Contains( key ) == false )
                {
                    if (res != null)
                    {
                        res.PreviewDefaultEvent(key);                        
                    }
                    else
                    {
                        PreviewGlobalDefaultEvent(key);
                    }
                }                
            }
        }

        /// <summary>
        /// Default states for the two global status keys; any other key does nothing.
        /// </summary>
        private void PreviewGlobalDefaultEvent( int statusKey )
        {
            if (statusKey == SwitchSceneStatusKey)
            {
                TriggerSwitchToFirstFrameSceneEvent();
            }
            else if ( statusKey == LetterBoxStatusKey )
            {
                // The letterbox event is previewed with zero elapsed time and pause false.
                AnimUIEventType type = Context.Template.always_enable_letterbox ?
                                        AnimUIEventType.UIEventShowLetterBox : AnimUIEventType.UIEventHideLetterBox;
                var e = new TimelineUIEvent();
                e.evt = type;
                PreviewEvent(null, e, 0, false);
            }
        }

        /// <summary>
        /// Sends a switch-scene event with a newly built parameter through PreviewEvent; if that
        /// parameter carries no scene guid, TriggerGlobalControlEvent targets the stage resource.
        /// </summary>
        private void TriggerSwitchToFirstFrameSceneEvent()
        {
            var e = new TimelineGlobalControlEvent
            {
                evt = AnimGlobalControlEventType.GlobalControlEventSwitchScene,
                param = new SwitchSceneParam()
            };
            PreviewEvent(null, e, 0, false);
        }

        /// <summary>
        /// Resource events go to the resource with their elapsed time. Without a resource only
        /// non-sound global control events and UI events run, with the pause flag, so previews
        /// never replay sounds or run play control events.
        /// </summary>
        private void PreviewEvent(AnimResource res, TimelineEventMetadata e, float time, bool pause)
        {
            if (res != null)
            {
                res.PreviewEvent(e, time, pause);                
            }
            else if (e is TimelineGlobalControlEvent && !(e.param is PlaySoundParam))
            {
                TriggerGlobalControlEvent( e as TimelineGlobalControlEvent, pause);
            } else if (e is TimelineUIEvent)
            {
                TriggerUIEvent(e as TimelineUIEvent, pause);
            }
        }

        /// <summary>
        /// Fires events later than lastEventTriggerTime and no later than playedTime, then the
        /// reserved events queued for this resource.
        /// </summary>
        private void TriggerEvent(AnimResource res, TimelineEventMetadata[] events)
        {
            if (events != null)
            {
                for (int j = 0; j < events.Length; ++j)
                {
                    // Stops at the first event later than playedTime; entries after it are not
                    // looked at in this call.
                    if (events[j].time.CompareTo(playedTime) > 0)
                    {
                        break;
                    }
                    // The strict lower bound stops an event firing twice: with
                    // lastEventTriggerTime 1.0 and playedTime 1.5, events at 1.2 and 1.5 fire but
                    // one at 1.0 already fired on the previous call.
                    if (events[j].time.CompareTo(lastEventTriggerTime) > 0)
                    {
                        TriggerEvent(res, events[j]);
                    }
                }
            }

            // Reserved events are checked only for a real resource and matched by GUID; a fired
            // slot is nulled so it runs once.
            if ( res != null )
            {
                for ( int i = 0; i < reservedEvents.Count; ++i )
                {
                    TimelineEventMetadata e = reservedEvents[i];
                    if ( e != null && e.param is ReservedPlayQueuedActionParam && (e.param as ReservedPlayQueuedActionParam ).guid == res.GUID )
                    {
                        if (e.time.CompareTo(playedTime) <= 0 && e.time.CompareTo(lastEventTriggerTime) > 0)
                        {
                            TriggerEvent(res, e);
                            // Nulling instead of removing keeps i valid for the rest of the loop.
                            reservedEvents[i] = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resource events go to the resource; otherwise the event class picks the handler, with UI
        /// and global events run unpaused. Events of any other class do nothing.
        /// </summary>
        private void TriggerEvent(AnimResource res, TimelineEventMetadata evt)
        {
            if (res != null)
            {
                res.TriggerEvent(evt);
            }
            else if (evt is TimelineUIEvent)
            {
                TriggerUIEvent(evt as TimelineUIEvent, false);
            }
            else if (evt is TimelinePlayControlEvent)
            {
                TriggerPlayControlEvent(evt as TimelinePlayControlEvent);
            }
            else if (evt is TimelineGlobalControlEvent)
            {
                TriggerGlobalControlEvent(evt as TimelineGlobalControlEvent, false);
            }
        }            

        /// <summary>
        /// Reads the manager's API at call time rather than the api field. When UIAvailable is
        /// false, subtitle and letterbox state are kept in this object's own fields instead.
        /// </summary>
        private void TriggerUIEvent(TimelineUIEvent e, bool pause)
        {
            IAnimAPI api = AnimManager.Instance.API;
            switch (e.evt)
            {
                case AnimUIEventType.UIEventSubtitle:
                    if (e.param is SubtitleParam)
                    {
                        SubtitleParam param = e.param as SubtitleParam;
                        // Null or empty subtitle text shows nothing; the fallback path passes the
                        // text through ToLocale while the UI path sends the raw content.
                        if (!string.IsNullOrEmpty(param.content))
                        {
                            if (api.UIAvailable())
                            {
                                api.ShowSubtitle(param.content, param.duration);
                            }
                            else
                            {
                                ShowGUISubtitle(api.ToLocale(param.content), param.duration);
                            }
                        }
                    }
                    break;
                case AnimUIEventType.UIEventShowUI:
                    // Show and hide are skipped while previewing paused, so seeking in a paused
                    // preview opens no windows; shown names are recorded for HideAllShowedUI.
                    if (e.param is UIParam && !pause )
                    {
                        UIParam param = e.param as UIParam;
                        api.ShowUI(param.ui, template, param.parameter, param.position);
                        showedUI.Add(param.ui);
                    }
                    break;
                case AnimUIEventType.UIEventHideUI:
                    if (e.param is UIParam && !pause)
                    {
                        UIParam param = e.param as UIParam;
                        api.HideUI(param.ui, template);
                        if ( showedUI.Contains(param.ui))
                        {
                            showedUI.Remove(param.ui);
                        }
                    }
                    break;
                case AnimUIEventType.UIEventShowLetterBox:
                    if (api.UIAvailable())
                    {
                        // The letterbox is shown through the UI only when the context has a camera
                        // unit; hiding does not check this.
                        if (Context.HasResourceOfType(AnimUnitType.AnimUnitCamera))
                        {
                            api.SetLetterBoxVisible(true);
                        }
                    } else
                    {
                        letterBoxVisible = true;
                    }
                    break;
                case AnimUIEventType.UIEventHideLetterBox:
                    if (api.UIAvailable())
                    {
                        api.SetLetterBoxVisible(false);
                    } else
                    {
                        letterBoxVisible = false;
                    }
                    
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Goto jumps via GotoFrame only when the param is a GotoPlayParam; Pause and Stop change
        /// the state.
        /// </summary>
        private void TriggerPlayControlEvent(TimelinePlayControlEvent e)
        {
            switch (e.evt)
            {
                case AnimPlayControlEventType.PlayControlEventGoto:
                    if (e.param is GotoPlayParam) GotoFrame((e.param as GotoPlayParam).frame);
                    break;
                case AnimPlayControlEventType.PlayControlEventPause:
                    Pause();
                    break;
                case AnimPlayControlEventType.PlayControlEventStop:
                    Stop();
                    break;
                default:
                    break;
            }
        } 

        /// <summary>
        /// Handles one global control event; apart from scene switches and sound play/stop, every
        /// branch acts only in runtime.
        /// </summary>
        private void TriggerGlobalControlEvent(TimelineGlobalControlEvent e, bool pause)
        {
            IAnimAPI api = AnimManager.Instance.API;
            if (e.evt == AnimGlobalControlEventType.GlobalControlEventSwitchScene)
            {
                AnimResource stage = Context.GetResourceOfType(AnimUnitType.AnimUnitStage);
                // On the first switch the stage counts as the scene that was current.
                if (currentScene == null)
                {
                    currentScene = stage;
                }
                
                AnimBasePoint basePoint = (Context.GetResourceOfType(AnimUnitType.AnimUnitBasePoint) as AnimBasePoint);

                bool hasPositionCurve = (basePoint != null && basePoint.HasCurve(CurveType.CurvePosition));

                bool hasRotationCurve = (basePoint != null && basePoint.HasCurve(CurveType.CurveRotation));

                SwitchSceneParam param = e.param as SwitchSceneParam;
                
                // Target: the resource named by the parameter's guid if one is given, otherwise
                // the stage; a null result from either falls back to the API's current stage.
                AnimResource newScene = stage;

                if( param != null && string.IsNullOrEmpty( param.sceneGuid ) == false )
                {
                    newScene = Context.GetResource<AnimResource>(param.sceneGuid);
                }
                
                if ( newScene == null )
                {
                    newScene = api.CurrentStage();
                }
                

                // Switching to the scene already current does nothing, so the root pose is neither
                // saved nor moved.
                if ( currentScene == newScene )
                {
                    return;
                }

                // Leaving a stage saves the root's position and rotation into it so that switching
                // back restores them.
                if (currentScene is AnimStage)
                {
                    (currentScene as AnimStage).AnimationRootPosition = this.transform.position;
                    (currentScene as AnimStage).AnimationRootRotation = this.transform.eulerAngles;
                }

                // Entering a scene moves the root to the scene object's pose, except for each
                // channel the base point drives with a curve, which the curve keeps controlling.
                if ( newScene is AnimScene)
                {
                    (newScene as AnimScene).SwitchTo();
                    currentScene = newScene;
                    Transform baseTransform = newScene.UnityGameObject.transform;
                    if (false == hasPositionCurve)
                    {
                        this.transform.position = baseTransform.position;
                    }
                    if ( false == hasRotationCurve )
                    {
                        this.transform.eulerAngles = baseTransform.eulerAngles;
                    }
                } else if ( newScene is AnimStage )
                {
                    // Entering a stage restores the root pose saved when it was last left, again
                    // skipping channels that have a base point curve.
                    var theNewScene = newScene as AnimStage;
                    theNewScene.SwitchTo();
                    currentScene = newScene;
                    if (false == (hasPositionCurve))
                    {
                        this.transform.position = theNewScene.AnimationRootPosition;
                    }
                    if ( false == hasRotationCurve )
                    {
                        this.transform.eulerAngles = theNewScene.AnimationRootRotation;
                    }
                }
            }
            else if (e.param is PlaySoundParam)
            {
                // Play events set their played flags only in runtime but always reach the API;
                // stop events leave the flags as they are.
                PlaySoundParam param = e.param as PlaySoundParam;
                
                if (e.evt == AnimGlobalControlEventType.GlobalControlEventPlay2DSound)
                {
                    if (IsInRuntime)
                    {
                        is2DSoundPlayed = true;
                    }
                    api.Play2DSound(param.id, param.sound);
                }
                else if (e.evt == AnimGlobalControlEventType.GlobalControlEventStop2DSound)
                {
                    api.Stop2DSound(param.id, param.sound);
                }
                else if (e.evt == AnimGlobalControlEventType.GlobalControlEventPlayBGM)
                {
                    if (IsInRuntime)
                    {
                        isBGMPlayed = true;
                    }
                    api.PlayBGM(param.id, param.sound);
                }
                else if (e.evt == AnimGlobalControlEventType.GlobalControlEventStopBGM)
                {
                    api.StopBGM(param.id, param.sound);
                }
            }
            else if (e.evt == AnimGlobalControlEventType.GlobalControlEventShowIrrelevantCharacter)
            {
                if (IsInRuntime)
                {
                    api.ShowIrrelevantCharacter(this);
                }
            }
            else if (e.evt == AnimGlobalControlEventType.GlobalControlEventHideIrrelevantCharacter)
            {
                if (IsInRuntime)
                {
                    api.HideIrrelevantCharacter(this);
                }
            }
            else if (e.evt == AnimGlobalControlEventType.GlobalControlEventMuteGameAudio)
            {
                if (IsInRuntime)
                {
                    api.MuteGameAudio(true);
                }
            }
            else if (e.evt == AnimGlobalControlEventType.GlobalControlEventUnMuteGameAudio)
            {
                if (IsInRuntime)
                {
                    api.MuteGameAudio(false);
                }
            }
            else if (e.evt == AnimGlobalControlEventType.GlobalControlEventIngameMusicUnMuteAudio)
            {
                if (IsInRuntime)
                {
                    api.IngameMusic_UnMute();
                }
            }
            else if (e.evt == AnimGlobalControlEventType.GlobalControlEventTouchSense)
            {
                if (IsInRuntime)
                {
                    api.PlayTouchSense((e.param as GotoPlayParam).frame);
                }
            }
        }

        #endregion

        #region Timeline
        // Content
        private float playedTime;
        /// <summary>
        /// This is the exclusive lower bound of the event window, moved up to playedTime by Refresh
        /// and set below the start time by Play; playedTime above is the inclusive upper bound and
        /// the moment curves and statuses are evaluated at.
        /// </summary>
        private float lastEventTriggerTime;
        /// <summary>
        /// Scene or stage currently hosting the animation; set to the stage by OnResourceCreated
        /// and changed afterwards only by switch-scene events.
        /// </summary>
        private AnimResource currentScene;
        private AnimContextBase context;
        private AnimTemplate template;
        /// <summary>
        /// Set once API_Tick registers the skip callback so it is not registered again.
        /// </summary>
        public bool skipEnabled = false;
        /// <summary>
        /// Set by BGM and 2D sound play events during runtime only.
        /// </summary>
        public bool isBGMPlayed = false;
        public bool is2DSoundPlayed = false;
        private AnimController controller;
        private IAnimAPI api;
        /// <summary>
        /// Names of UI shown by timeline events in show order; a UI shown twice appears twice.
        /// </summary>
        private List<string> showedUI = new List<string>();
        private string subtitle;
        /// <summary>
        /// Absolute Time.time at which the fallback subtitle ends.
        /// </summary>
        private float subtitleFinishTime = 0;
        public bool isShowLetterBox = true;

        private Color screenFadeColor;
        /// <summary>
        /// Fade window as absolute Time.time values set by ScreenFadeInAndOut.
        /// </summary>
        private float screenFadeStartTime = 0;
        private float screenFadeFinishTime = 0;

        /// <summary>
        /// Letterbox visibility kept locally when the API reports no UI.
        /// </summary>
        private bool letterBoxVisible;
        // End of Content

        public bool IsLoaded { get; private set; }
        /// <summary>
        /// Must run before playback: stores the template, context, optional controller and the
        /// manager's API, then enters Init; IsLoaded stays false until OnResourceCreated.
        /// </summary>
        public void Init(AnimTemplate template, AnimContextBase context, AnimController controller = null)
        {

            this.template = template;
            this.context = context;
            this.controller = controller;
            api = AnimManager.Instance.API;
            SetState(StoryBoardStateEnum.Init);

            IsLoaded = false;
        }

        /// <summary>
        /// Called once resources exist: makes the stage the current scene and marks the storyboard
        /// loaded.
        /// </summary>
        public void OnResourceCreated()
        {
            AnimResource stage = context.GetResourceOfType(AnimUnitType.AnimUnitStage);
            currentScene = stage;

            IsLoaded = true;
        }

        /// <summary>
        /// Fires due events for every unit, including units with no resource, whose events go to
        /// the global handlers, and applies curves at playedTime to resources; then closes the
        /// window so those events do not fire again.
        /// </summary>
        public void Refresh()
        {
            if ( Context == null || Context.Template == null )
            {
                return;
            }            
            
            if (Context.Template.units != null)
            {
                for (int i = 0; i < Context.Template.units.Length; ++i)
                {
                    AnimUnit item = Context.Template.units[i];
                    // disable_in_runtime units are skipped only in runtime playback, so the editor
                    // still shows them.
                    if ( item == null || IsInRuntime && item.disable_in_runtime )
                    {
                        continue;
                    }
                    AnimResource res = Context.GetResource<AnimResource>(item.guid);
                    TriggerEvent(res, item.events);
                    if (res != null)
                    {
                        res.ApplyCurve(transform, item, playedTime);
                    }
                }
            }
            lastEventTriggerTime = playedTime;
        }

        /// <summary>
        /// Keys that always receive a default state for the global units even when no event carries
        /// them.
        /// </summary>
        private static List<int> AllUIStatusKey = new List<int>() { LetterBoxStatusKey };
        private static List<int> AllGlobalControlStatusKey = new List<int>() { SwitchSceneStatusKey };

        /// <summary>
        /// Rebuilds the look at playedTime without firing events: each unit's status events are
        /// previewed or reset and its curve applied, and pause true suppresses UI show/hide. Units
        /// without a resource are skipped, and ignoreGlobalEvents leaves scene and letterbox alone.
        /// </summary>
        public void ApplyStatus( bool pause, bool ignoreGlobalEvents = false)
        {
            if (Context == null || Context.Template == null)
            {
                return;
            }
            
            if (Context.Template.units != null)
            {
                for (int i = 0; i < Context.Template.units.Length; ++i)
                {
                    AnimUnit item = Context.Template.units[i];
                    if (item == null || IsInRuntime && item.disable_in_runtime)
                    {
                        continue;
                    }
                    AnimResource res = Context.GetResource<AnimResource>(item.guid);
                    if (res != null)
                    {
                        ApplyStatusEvent(res, item.events, pause, null);
                        res.ApplyCurve(transform, item, playedTime);
                    }
                }
            }

            if ( ignoreGlobalEvents == false)
            {
                ApplyGlobalStatusEvent(AnimUnitType.AnimUnitGlobalControl, pause, AllGlobalControlStatusKey);
                ApplyGlobalStatusEvent(AnimUnitType.AnimUnitUI, pause, AllUIStatusKey);
            }
        }
            

        /// <summary>
        /// The context is replaced first; playedTime and the event window are set only after the
        /// Playing state has been entered.
        /// </summary>
        public void Play(AnimContextBase context, float startTime = 0)
        {
            this.context = context;
            SetState(StoryBoardStateEnum.Playing);
            playedTime = startTime;
            // -1 makes events at time 0 and later eligible, so outside the editor Refresh fires
            // every event up to startTime.
            lastEventTriggerTime = -1f;
            reservedEvents.Clear();
            // In the editor ApplyStatus previews everything before startTime, then the window
            // starts at the float just below playedTime, so Refresh fires only events exactly at
            // startTime.
            if ( context is AnimEditorContext )
            {
                context.HideAllExternalResource(); 
                ApplyStatus(false);
                lastEventTriggerTime = _FloatBelow(playedTime);
            }
            else
            {
                // Runtime playback shows the resources and switches to the anim camera instead,
                // leaving Refresh to fire all earlier events.
                context.ShowAllNonInputExceptExternalResource();
                SwitchToAnimCamera();
            }
            
            Refresh();
        }

        /// <summary>
        /// Returns the next representable float toward negative infinity by stepping the IEEE 754
        /// bit pattern as an integer: down for positive values, up in magnitude for negative ones.
        /// For example 1.0f becomes 0.99999994f.
        /// </summary>
        private static float _FloatBelow(float value)
        {
            // Zero, including negative zero, maps to the smallest negative subnormal.
            if (value == 0f)
            {
                return -float.Epsilon;
            }
            int bits = System.BitConverter.ToInt32(System.BitConverter.GetBytes(value), 0);
            bits += value > 0f ? -1 : 1;
            return System.BitConverter.ToSingle(System.BitConverter.GetBytes(bits), 0);
        }

        public void Pause()
        {
            SetState(StoryBoardStateEnum.Paused);
        }

        public void Resume()
        {
            SetState(StoryBoardStateEnum.Playing);
        }

        public void Stop()
        {
            SetState(StoryBoardStateEnum.Finished);
        }

        /// <summary>
        /// Unity calls this every frame on an enabled component: the storyboard gets the clamped
        /// delta, while context.Tick gets the unclamped Time.deltaTime.
        /// </summary>
        public void Update()
        {
            Tick();
            context.Tick(Time.deltaTime);
        }

        /// <summary>
        /// Editor stop: pauses, previews the state at playedTime with UI show/hide suppressed, then
        /// hides any UI still shown.
        /// </summary>
        public void StopByEditor()
        {
            Pause();
            ApplyStatus(true);
            HideAllShowedUI();
        }

        /// <summary>
        /// Converts a frame to seconds with frame_rate floored at 1, clamped to time_span: frame 90
        /// at 30 fps gives 3.0 s, capped to 2.5 if time_span is 2.5. Negative frames or a missing
        /// context or template leave playedTime unchanged, and the event window is never touched.
        /// </summary>
        public void GotoFrame(int frame)
        {
            if (context != null && context.Template != null)
            {
                if (frame >= 0)
                {
                    playedTime = Mathf.Min(context.Template.time_span, (float)frame / Mathf.Max(1, context.Template.frame_rate));
                }
            }
        }

        /// <summary>
        /// Only when an AnimScene is current does it raise the switch to the first-frame scene and
        /// return true; with a stage current it returns false.
        /// </summary>
        public bool SwitchToMainScene()
        {
            if ( currentScene is AnimScene)
            {
                TriggerSwitchToFirstFrameSceneEvent();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fallback subtitle for when the API has no UI: stores the text and its end time, so
        /// duration 2 at Time.time 10 ends at 12.
        /// </summary>
        public void ShowGUISubtitle(string content, float duration)
        {
            subtitle = content;
            subtitleFinishTime = Time.time + duration;
        }

        /// <summary>
        /// Records a fade window starting now and lasting duration seconds, together with its
        /// color.
        /// </summary>
        public void ScreenFadeInAndOut(Color color, float duration)
        {
            screenFadeStartTime = Time.time;
            screenFadeFinishTime = Time.time + duration;
            screenFadeColor = color;
        }

        public void SetScreenFadeColor(Color color)
        {
            screenFadeColor = color;
        }

        /// <summary>
        /// Shows the anim camera if one is assigned; Finish hides it again.
        /// </summary>
        public void SwitchToAnimCamera()
        {
            if (animCamera != null)
            {
                animCamera.Visible = true;
            }
        }

        #endregion
    }

} // namespace Anim
