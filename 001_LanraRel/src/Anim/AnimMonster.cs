/*
 * Represents a monster character. It extends AnimCharacter's event handling with a suicide action
 * that only runs at runtime, and at creation it previews the first built-in action for key 514.
 */
using System;
using UnityEngine;
using Unique;

namespace Anim
{
    /// <summary>
    /// 怪物
    /// </summary>
    public class AnimMonster : AnimCharacter
    {
        public AnimMonster(int id, string name)
            : base(id, name)
        {
        }

        public AnimMonster(IAnimMonster impl)
            : base(impl)
        {
        }

        /// <summary>
        /// 人物类型
        /// </summary>
        public override AnimUnitType Type { get { return AnimUnitType.AnimUnitMonster; } }

        /// <summary>
        /// Does nothing when the implementation is not an IAnimMonster.
        /// </summary>
        public void Suicide() { if (this.implement is IAnimMonster) ((IAnimMonster)this.implement).DoSuicide(); }

        /// <summary>
        /// 用于触发事件
        /// </summary>
        /// <param name="e">事件</param>
        protected override void DoTriggerEvent(TimelineCharacterEvent e)
        {
            base.DoTriggerEvent(e);

            // The base handles the event first. Suicide is then carried out only when IsInRuntime
            // is set, so editor previews never trigger it.
            if (IsInRuntime && e.evt == AnimCharacterEventType.CharacterEventSuicide)
                this.Suicide();
        }


        /// <summary>
        /// 创建时候调用
        /// </summary>
        public override void PreviewDefaultEvent(int statusKey)
        {
            base.PreviewDefaultEvent(statusKey);
            if (statusKey == 514)
            {
                // Only the first built-in action key is previewed, paused at delay 0 and speed 1;
                // an empty dictionary previews nothing.
                foreach (var e in AnimManager.Instance.API.CharacterBuiltinActions.Keys)
                {
                    this.PreviewEvent(new TimelineMonsterEvent() { evt = AnimCharacterEventType.CharacterEventPlayBuiltinAction, param = new PlayActionParam { actionName = e, speed = 1.0f } }, 0f, true);
                    break;
                }
            }
        }
    }
}
