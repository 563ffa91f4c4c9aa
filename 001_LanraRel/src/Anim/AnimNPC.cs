/*
 * Represents a non-player character. It differs from AnimCharacter only in its unit type and in
 * previewing the first built-in action at creation for key 514.
 */
using System;
using UnityEngine;
using Unique;

namespace Anim
{
    /// <summary>
    /// 非玩家控制角色
    /// </summary>
    public class AnimNPC : AnimCharacter
    {
        public AnimNPC(int id, string name)
            : base(id, name)
        {
        }

        public AnimNPC(IAnimNPC impl)
            : base(impl)
        {
        }

        /// <summary>
        /// 人物类型
        /// </summary>
        public override AnimUnitType Type { get { return AnimUnitType.AnimUnitNPC; } }

        /// <summary>
        /// 创建时候调用
        /// </summary>
        public override void PreviewDefaultEvent(int statusKey)
        {
            base.PreviewDefaultEvent(statusKey);
            if (statusKey == 514)
            {
                // The break limits this to the first key, previewed paused at time 0; with no
                // built-in actions, nothing is previewed.
                foreach (var e in AnimManager.Instance.API.CharacterBuiltinActions.Keys)
                {
                    this.PreviewEvent(new TimelineNPCEvent() { evt = AnimCharacterEventType.CharacterEventPlayBuiltinAction, param = new PlayActionParam{ actionName = e, speed = 1.0f } }, 0f, true);
                    break;
                }
            }
        }
    }
}
