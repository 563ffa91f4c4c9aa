/*
 * Adapts a gadget to timeline events: a status-change event writes the new state through to the
 * implementation, and show and hide events toggle visibility. PreviewDefaultEvent sets a starting
 * state at creation, state 0 for key 1793 or visible for key 1794.
 */
using Anim;
using System;
using UnityEngine;
using Unique;

namespace Anim
{
    /// <summary>
    /// 任务机关类
    /// </summary>
    public class AnimGadget : AnimResource<IAnimGadget, TimelineGadgetEvent>
    {
        public const string StatusKeyChangeStatus = "ChangeStatus";

        public AnimGadget(int id, int templateId, int stageId, string name)
            : base(id, name)
        {
            // The id/name constructor sets input to true and keeps templateId. The constructor
            // that wraps an existing implementation leaves templateId at 0.
            this.input = true;
            this.templateId = templateId;
        }

        public AnimGadget(IAnimGadget impl)
            : base(impl)
        {
        }

        private int templateId;

        public int TemplateId { get { return this.templateId; } }

        /// <summary>
        /// Gets the type.
        /// </summary>
        override public AnimUnitType Type { get { return AnimUnitType.AnimUnitGadget; } }

        /// <summary>
        /// State has no local storage; both get and set go straight to the implementation.
        /// </summary>
        public int State
        {
            get { return implement.State; }
            set { implement.State = value; }
        }

        /// <summary>
        /// 用于触发事件(面向 Timeline)
        /// </summary>
        /// <param name="e">事件</param>
        override protected void DoTriggerEvent(TimelineGadgetEvent e)
        {
            switch (e.evt)
            {
                case AnimGadgetEventType.GadgetEventChangeStatus:
                    // A missing or differently typed parameter leaves the state unchanged.
                    if (e.param is ChangeStateParam)
                    {
                        this.State = (e.param as ChangeStateParam).state;
                    }
                    break;
                case AnimGadgetEventType.GadgetEventShow:
                    this.Visible = true;
                    break;
                case AnimGadgetEventType.GadgetEventHide:
                    this.Visible = false;
                    break;
                default:
                    break;
            }
        }

        // 再动创建的时候调用，一遍初始化的时候能够把动画一开播放就控制住
        public override void PreviewDefaultEvent(int statusKey)
        {
            if (statusKey == 1793)
            {
                this.State = 0;
            }
            else if (statusKey == 1794)
            {
                this.Visible = true;
            }
        }

    }

}
