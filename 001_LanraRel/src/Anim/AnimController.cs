/*
 * Plays one animation template. Play checks the external permission and the single-instance rule,
 * then builds a root GameObject carrying a StoryBoard, registers the controller with AnimManager
 * and saves a play record before initialization starts. The StoryBoard and the AnimRuntimeContext
 * are wired to each other. Once every resource is ready, the context calls back OnInitFinished,
 * which places the root, moves characters and gives the storyboard its first Tick. Finish and Kill
 * end playback by putting the storyboard into its Finished state, while Clean drops the
 * storyboard, destroys the root, unregisters the controller and runs the finish callback.
 */
using System;
using UnityEngine;

namespace Anim
{
    public class AnimController
    {
        private readonly AnimTemplate template;

        private GameObject animationRoot;

        private StoryBoard storyBoard;

        private readonly AnimRuntimeContext context;

        private Action onFinish;

        /// <summary>
        /// The passed context is changed in place: its Template and startTime are overwritten, so a
        /// context reused for another Play takes that call's values.
        /// </summary>
        protected AnimController(AnimTemplate template, AnimRuntimeContext context, Action onFinish, float startTime)
        {
            context.Template = template;
            context.startTime = startTime;
            this.template = template;
            this.context = context;
            this.onFinish = onFinish;
        }

        // animContext 可以为null，非null时可以覆盖一些属性
        public static AnimController Play(AnimTemplate template, AnimRuntimeContext context = null, Action onFinish = null, float startTime = 0)
        {
            // Refusal covers two cases: the external check says no, or the template lacks
            // allow_multi_instances and AnimManager already reports one playing. onFinish then
            // runs at once and null is returned, so callers must treat null as a play that has
            // already finished.
            if (!CanPlayAnim(template) || (!template.allow_multi_instances &&
                                           AnimManager.Instance.GetPlayingControllers(template.id).Count > 0))
            {
                if (onFinish != null)
                {
                    onFinish();
                }

                return null;
            }

            // A null context is replaced by a fresh default one, so everything below works with a
            // non-null context.
            if (context == null)
            {
                context = new AnimRuntimeContext();
            }

            // 开始
            AnimManager.Instance.API.LogMessage("Play Animation Start: " + template.name);
            AnimController controller = new AnimController(template, context, onFinish, startTime);
            // If no StoryBoard component could be added, the controller is not registered and no
            // record is saved. Finish does nothing here because storyBoard is null, yet the
            // controller is still returned and reports Finished as true.
            if (controller.Instantiate())
            {
                AnimManager.Instance.AddController(controller);
                // The record is saved only after a storyboard exists, passing play_once to the
                // same API that answered CanPlayAnim.
                AnimManager.Instance.API.SavePlayRecord(template.id, template.play_once);
                controller.InitializeAndPlay();
            }
            else
            {
                AnimManager.Instance.API.LogMessage("Play Animation Failed");
                controller.Finish();
            }

            return controller;
        }

        private static bool CanPlayAnim(AnimTemplate template)
        {
            // 通用条件, 调用外部接口检查是否可以播放
            return AnimManager.Instance.API.CanPlayAnim(template.id, template.play_once);
        }


        public int ID
        {
            get { return template != null ? template.id : 0; }
        }

        public bool Finished
        {
            // True before Instantiate and after Clean, since both leave storyBoard null, and also
            // once the storyboard reports itself finished.
            get { return storyBoard == null || storyBoard.IsFinished; }
        }

        public AnimRuntimeContext Context
        {
            get { return context; }
        }

        public void Resume()
        {
            if (storyBoard != null)
            {
                storyBoard.Resume();
            }
        }

        public void Finish()
        {
            if (storyBoard != null)
            {
                storyBoard.SetState(StoryBoardStateEnum.Finished);
            }
        }

        /// <summary>
        /// Clearing onFinish first means a later Clean no longer runs the caller's callback, unlike
        /// a plain Finish.
        /// </summary>
        public void Kill()
        {
            onFinish = null;
            Finish();
        }

        /// <summary>
        /// The storyboard reference is dropped before the root that holds the StoryBoard component
        /// is destroyed. The controller then leaves AnimManager, and the finish callback runs last,
        /// so it sees the controller already unregistered.
        /// </summary>
        public void Clean()
        {
            storyBoard = null;
            if (animationRoot != null)
            {
                GameObject.Destroy(animationRoot);
            }

            AnimManager.Instance.RemoveController(this);
            if (onFinish != null)
            {
                onFinish();
            }
        }

        private bool Instantiate()
        {
            // The StoryBoard is added to this root, so storyBoard.transform and
            // animationRoot.transform are the same Transform.
            animationRoot = GameObjectCreator.New("animation_" + template.id, "AnimEditor");
            storyBoard = animationRoot.AddComponent<StoryBoard>();
            return storyBoard != null;
        }

        private void InitializeAndPlay()
        {
            if (animationRoot != null)
            {
                // UI is hidden only when the context holds a camera unit; always_hide_ui is passed
                // to the external API as is.
                bool reinitCamera = context.FindUnitWithType(AnimUnitType.AnimUnitCamera) != null;
                if (reinitCamera)
                {
                    AnimManager.Instance.API.HideIrrelevantUI(template.always_hide_ui);
                }

                // The storyboard receives the context before the context receives the storyboard.
                // context.Init stores the storyboard and keeps OnInitFinished as its completion
                // callback, which runs once every unit has been counted as loaded.
                storyBoard.Init(context.Template, context, this);
                context.Init(storyBoard, OnInitFinished);
            }
        }

        private void OnInitFinished()
        {
            // The root is placed first because MoveCharactersToStartPosition evaluates positions
            // against storyBoard.transform, which is this same transform. Tick runs only after the
            // resources have been told they exist.
            animationRoot.transform.position = context.Position;
            animationRoot.transform.rotation = context.Rotation;
            MoveCharactersToStartPosition();
            storyBoard.OnResourceCreated();
            storyBoard.Tick();
        }

        private void MoveCharactersToStartPosition()
        {
            // Only input characters whose unit sets move_to_start are moved, to where their track
            // puts them at time 0. Each input resource's GUID is expected to resolve to a unit
            // here.
            foreach (AnimResource r in context.Resources)
            {
                if (r.Input && r is AnimCharacter)
                {
                    AnimCharacter c = r as AnimCharacter;
                    AnimUnit u = context.FindUnitWithGuid(r.GUID);
                    if (u.move_to_start)
                    {
                        Vector3 pos = c.EvaluatePosition(storyBoard.transform, u, 0);
                        c.MoveTo(pos);
                    }
                }
            }
        }
    }
}
