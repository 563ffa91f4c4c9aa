/*
 * Represents the stage resource. It forwards SwitchTo to the implementation and stores an
 * animation root position and rotation, while its timeline event handler does nothing.
 */
using System;
using UnityEngine;
using Unique;

namespace Anim
{
    /// <summary>
    /// 舞台类
    /// </summary>
    public class AnimStage : AnimResource<IAnimStage, TimelineStageEvent>
    {
        public AnimStage(int id, string name) : base(id, name)
        {
            // Only the id/name constructor assigns the key "stage". The constructor that wraps an
            // implementation leaves key as the base sets it.
            this.key = "stage";
        }

        public AnimStage(IAnimStage impl) : base(impl)
        {

        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        override public AnimUnitType Type { get { return AnimUnitType.AnimUnitStage; } }

        /// <summary>
        /// Plain stored values with no effect inside this class.
        /// </summary>
        public Vector3 AnimationRootPosition { get; set; }

        public Vector3 AnimationRootRotation { get; set; }

        public void SwitchTo()
        {
            implement.SwitchTo();
        }

        /// <summary>
        /// 用于触发事件(面向 Timeline)
        /// </summary>
        /// <param name="e">事件</param>
        override protected void DoTriggerEvent(TimelineStageEvent e)
        {
        }
    }

}
