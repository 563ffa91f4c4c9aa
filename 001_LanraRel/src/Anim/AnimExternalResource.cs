/*
 * Wraps a loaded external effect object so timeline events and curves can drive it. DoTriggerEvent
 * handles runtime events, and DoPreviewEvent replays them in the editor with a time offset and a
 * pause flag. ApplyCurve feeds alpha and playback-speed curves into the Alpha and PlaybackSpeed
 * setters. Those setters, and the show and play-action events, reach the child particle systems
 * through _InitParticles, which collects the systems once and records each one's starting alpha in
 * a parallel array. Attach events reparent the object under a character, a named transform inside
 * another external resource, or a camera, and detach moves it back to the scene root.
 */
using System;
using Unique;
using UnityEngine;

namespace Anim
{
    /// <summary>
    /// 外部表现资源类（包括清怪提示）
    /// </summary>
    public class AnimExternalResource : AnimResource<IAnimExternalResource, TimelineExternalResourceEvent>
    {
        public const string StatusKeyAttach = "Attach";

        public AnimExternalResource(int id, string bundleName)
            : base(id, bundleName)
        { }

        public override AnimUnitType Type { get { return AnimUnitType.AnimUnitExternalResource; } }

        /// <summary>
        /// Last alpha applied to the particles, kept within 0..1. It only changes while a game
        /// object exists, so a set made before the object is loaded is dropped and the getter keeps
        /// returning the old value.
        /// </summary>
        float _alpha = 1f;
        public float Alpha
        {
            get { return _alpha; }
            set
            {
                // Clamping happens before the comparison. For example, setting 1.4 while the
                // stored value is 1 clamps to 1, compares equal and does no particle work.
                float alpha = Mathf.Clamp01(value);
                if (UnityGameObject != null && alpha.CompareTo(_alpha) != 0)
                {
                    _alpha = alpha;
                    _SetAlpha(_alpha);
                }
            }
        }

        /// <summary>
        /// Playback speed last pushed to the particles; like _alpha, it is only updated while a
        /// game object exists.
        /// </summary>
        float _playbackSpeed = 1f;
        public float PlaybackSpeed
        {
            get { return _playbackSpeed; }
            set
            {
                // Only the lower bound matters: a value of -0.5 becomes 0, which stops the
                // particles, while large values pass through unchanged. Unlike Alpha, every set
                // reapplies the speed even when it did not change.
                float playbackSpeed = Mathf.Clamp(value, 0f, float.MaxValue);
                if(UnityGameObject != null)
                {
                    _playbackSpeed = playbackSpeed;
                    _SetPlaybackSpeed(_playbackSpeed);
                }
            }
        }

        /// <summary>
        /// Particle systems found under the object, including inactive ones, together with their
        /// startColor alpha at the moment they were collected. The two arrays share indexes, and
        /// the recorded alphas are the base that Alpha scales.
        /// </summary>
        ParticleSystem[] _particles = null;
        float[  ] _particleOriginAlphas;

        void _InitParticles()
        {
            // The cache is reused once it holds at least one system. An empty result is looked up
            // again on the next call, so systems that appear later can still be found in that
            // case.
            if (this._particles != null && 0 < this._particles.Length)
            {
                return;
            }

            if (this.UnityGameObject != null)
            {
                this._particles = this.UnityGameObject.GetComponentsInChildren<ParticleSystem>(true);
                if (this._particles != null)
                {
                    this._particleOriginAlphas = new float[this._particles.Length];
                    for (int i = 0; i < this._particles.Length; i++)
                    {
                        this._particleOriginAlphas[i] = this._particles[i].startColor.a;
                        // Outside runtime the systems are kept from starting by themselves when
                        // activated, which leaves their playback to _PlayParticles.
                        if (!this.IsInRuntime)
                        {
                            this._particles[i].playOnAwake = false;
                        }
                    }
                }
            }
        }

        void _SetAlpha(float alpha)
        {
            this._InitParticles();

            if (this._particles != null)
            {
                for (int i = 0; i < this._particles.Length; i++)
                {
                    // Systems can be destroyed after caching; Unity's overloaded == reports them
                    // as null, so they are skipped.
                    if (this._particles[i] == null)
                    {
                        continue;
                    }

                    // Scaling the recorded original alpha rather than the current one keeps
                    // repeated sets from compounding. With an original of 0.8, Alpha 0.5 gives
                    // 0.4, and a later Alpha 1 restores 0.8.
                    Color c = this._particles[i].startColor;
                    c.a = Mathf.Clamp01(this._particleOriginAlphas[i] * alpha);
                    this._particles[i].startColor = c;
                }
            }
        }

        void _PlayParticles(bool pause, float delay)
        {
            this._InitParticles();

            if (this._particles != null)
            {
                for (int i = 0; i < this._particles.Length; i++)
                {
                    if (this._particles[i] == null)
                    {
                        continue;
                    }

                    // Restarts each system and fast-forwards it by delay seconds without its
                    // children, which get their own turn in the loop. With pause set, the systems
                    // stay frozen at that point instead of playing on.
                    this._particles[i].Simulate(delay, false, true);
                    if (!pause)
                    {
                        this._particles[i].Play(false);
                    }
                }
            }
        }


        void _SetPlaybackSpeed(float playbackSpeed)
        {
            this._InitParticles();

            if (this._particles != null)
            {
                for (int i = 0; i < this._particles.Length; i++)
                {
                    if (this._particles[i] == null)
                    {
                        continue;
                    }

                    this._particles[i].playbackSpeed = playbackSpeed;
                }
            }
        }


        void _AttachToCharacter(AnimCharacter character, string bone)
        {
            // Attaching to a character is handed to the implementation, which receives the bone
            // name.
            implement.DoAttachToCharacter(character, bone);
        }

        void _AttachToCamera(AnimCamera camera)
        {
            if (camera != null)
            {
                // The effect goes under the camera's root transform with its local placement
                // reset; no attach point is used here.
                this._AttachToGameobject(this.UnityGameObject.transform, camera.UnityGameObject.transform);
            }
        }

        /// <summary>
        /// Detach from character.
        /// </summary>
        public void DetachFromCharacter()
        {
            implement.DoDetachFromCharacter();
        }

        public void DetachFromOtherResource()
        {
            // Reparenting to null moves the object to the scene root. Because the local values are
            // then reset, it ends up at the world origin with no rotation and unit scale.
            this._AttachToGameobject(this.UnityGameObject.transform, null);
        }

        /// <summary>
        /// Attachs to other resource.
        /// </summary>
        private void AttachToOtherResource(AnimExternalResource otherResource, string point)
        {
            if (otherResource == null)
            {
                return;
            }

            // The search covers otherResource's own root transform and its inactive children, and
            // takes the first transform whose name equals point. If none matches, bindTrans stays
            // null and the object is moved to the scene root rather than left where it was.
            Transform[] trans = otherResource.UnityGameObject.GetComponentsInChildren<Transform>(true);
            Transform bindTrans = null;
            for (int i = 0; i < trans.Length; i++)
            {
                if (trans[i].name == point)
                {
                    bindTrans = trans[i];
                    break;
                }
            }

            this._AttachToGameobject(this.UnityGameObject.transform, bindTrans);
        }

        /// <summary>
        /// 把自己(child)挂到另外一个对象(parent)上面
        /// </summary>
        /// <param name="child">Child.</param>
        /// <param name="parent">Parent.</param>
        void _AttachToGameobject(Transform child, Transform parent)
        {
            // After reparenting, the local position and rotation are reset and the local scale set
            // to one, so the previous placement is dropped.
            child.parent = parent;
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
            child.localScale = Vector3.one;
        }

        protected override void ApplyCurve(Transform root, AnimCurveMetadata curve, float time)
        {
            // The base class handles its own curve types first. Only alpha and playback-speed
            // curves get extra handling here; other types fall through the switch.
            base.ApplyCurve(root, curve, time);

            switch (curve.curveType)
            {
                case CurveType.CurveAlpha:
                    this.ApplyAlphaCurve(curve as AnimCurveMetadata<float>, time);
                    break;
                case CurveType.CurvePlaybackSpeed:
                    this.ApplyPlaybackSpeedCurve(curve as AnimCurveMetadata<float>, time);
                    break;
            }
        }

        protected void ApplyAlphaCurve(AnimCurveMetadata<float> curve, float time)
        {
            // The evaluated value goes through the Alpha setter, so it is clamped to 0..1 and only
            // reaches the particles when it differs from the current alpha.
            float alpha = FloatBezierEvaluator.Evaluator.Evaluate(curve, time, false, this.Alpha);
            this.Alpha = alpha;
        }

        protected void ApplyPlaybackSpeedCurve(AnimCurveMetadata<float> curve, float time)
        {
            // Routed through PlaybackSpeed, so a negative curve value is clamped to 0 before it
            // reaches the particles.
            float playbackSpeed = FloatBezierEvaluator.Evaluator.Evaluate(curve, time, false, this.PlaybackSpeed);
            this.PlaybackSpeed = playbackSpeed;
        }

        /// <summary>
        /// 播放3D动效音效
        /// </summary>
        public void Play3DSound(PlaySoundParam param)
        {
            // The event handler passes the parameter with an as cast, so a missing or differently
            // typed parameter arrives as null and makes the sound call a no-op.
            if (param != null)
            {
                implement.DoPlay3DSound(param.sound);
            }
        }

        /// <summary>
        /// 停止3D动效音效
        /// </summary>
        public void Stop3DSound(PlaySoundParam param)
        {
            if (param != null)
            {
                implement.DoStop3DSound(param.sound);
            }
        }

        public void PlayAction(string actionName, float speed = 1.0f, float startTime = 0, float fadeTime = 0, bool enableGfx=true)
        {
            implement.DoPlayAction(actionName, speed, startTime, fadeTime, enableGfx);
        }
        /// <summary>
        /// 用于触发事件(面向 Timeline)
        /// </summary>
        /// <param name="e">事件</param>
        protected override void DoTriggerEvent(TimelineExternalResourceEvent e)
        {
            switch (e.evt)
            {
                case AnimExternalResourceEventType.ExternalResourceEventShow:
                    // The optional startTime of a ResourceVisiblityParam becomes the delay the
                    // particles are fast-forwarded by; without one they restart from 0.
                    this.Visible = true;
                    float delay = 0f;
                    if (e.param is ResourceVisiblityParam)
                    {
                        delay = (e.param as ResourceVisiblityParam).startTime;
                    }

                    this._PlayParticles(false, delay);
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventHide:
                    this.Visible = false;
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventAttach:
                    if (e.param is AttachParam)
                    {
                        AttachParam param = e.param as AttachParam;
                        // The same attachTarget is looked up as a character, as another external
                        // resource and as a camera. Each lookup that succeeds runs its attach, in
                        // that order.
                        AnimCharacter animCharacter = storyBoard.Context.GetResource<AnimCharacter>(param.attachTarget);
                        if (animCharacter != null)
                        {
                            this._AttachToCharacter(animCharacter, param.attachBone);
                        }

                        AnimExternalResource animOtherResource = storyBoard.Context.GetResource<AnimExternalResource>(param.attachTarget);
                        if (animOtherResource != null)
                        {
                            this.AttachToOtherResource(animOtherResource, param.attachBone);
                        }

                        AnimCamera animCamera = storyBoard.Context.GetResource<AnimCamera>(param.attachTarget);
                        if (animCamera != null)
                        {
                            this._AttachToCamera(animCamera);
                        }
                    }
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventDetach:
                    // Both detach paths run whatever the object was attached to, so it ends up at
                    // the scene root with its local transform reset.
                    this.DetachFromCharacter();
                    this.DetachFromOtherResource();
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventPlay3DSound:
                    this.Play3DSound(e.param as PlaySoundParam);
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventStop3DSound:
                    this.Stop3DSound(e.param as PlaySoundParam);
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventPlayAction:
                    if (e.param is PlayActionParam)
                    {
                        PlayActionParam param = e.param as PlayActionParam;
                        this.PlayAction(param.actionName, param.speed, param.startTime, param.fadeTime, param.enableActionGfx);
                        // Particles restart from time 0 alongside the action.
                        this._PlayParticles(false, 0f);
                    }
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventHideShadow:
                    implement.ShadowVisible = false;
                    break;
                case AnimExternalResourceEventType.ExternalResourceEventShowShadow:
                    implement.ShadowVisible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 用于预览事件(面向编辑器)
        /// </summary>
        protected override void DoPreviewEvent(TimelineExternalResourceEvent e, float delay, bool pause)
        {
            switch (e.evt)
            {
                case AnimExternalResourceEventType.ExternalResourceEventShow:
                    this.Visible = true;
                    if (e.param is ResourceVisiblityParam)
                    {
                        // The event's startTime adds to the preview offset, so a preview delay of
                        // 1 with a startTime of 0.5 fast-forwards the particles by 1.5 seconds.
                        delay += (e.param as ResourceVisiblityParam).startTime;
                    }

                    this._PlayParticles(pause, delay);
                    break;

                case AnimExternalResourceEventType.ExternalResourceEventHide:
                    this.Visible = false;
                    break;

                case AnimExternalResourceEventType.ExternalResourceEventPlayAction:
                    if (e.param is PlayActionParam)
                    {
                        PlayActionParam param = e.param as PlayActionParam;
                        // Paused previews play at speed 0, and the start point is shifted by the
                        // elapsed preview time scaled by speed: startTime 0.5, delay 2 and speed
                        // 1.5 give 3.5. Fade is dropped and action effects are disabled in
                        // preview.
                        this.PlayAction(param.actionName, pause ? 0 : param.speed, param.startTime + delay * param.speed, 0, false);
                        this._PlayParticles(pause, delay);
                    }
                    break;
                default:
                    // Events without special preview handling are applied through the normal
                    // TriggerEvent path.
                    this.TriggerEvent(e);
                    break;
            }
        }


        // 再动创建的时候调用，一遍初始化的时候能够把动画一开播放就控制住
        public override void PreviewDefaultEvent(int statusKey)
        {
            // Key 1281 hides the object and freezes its particles at time 0 through a paused
            // _PlayParticles. Key 1285 turns the shadow on. Other keys change nothing.
            if (statusKey == 1281)
            {
                this.Visible = false;
                this._PlayParticles(true, 0f);
            }
            else if (statusKey == 1285)
            {
                implement.ShadowVisible = true;
            }
        }
    }

}
