/*
 * Represents a hero character, adding the isMainHero flag and role name constants to
 * AnimCharacter. Its creation-time preview defers to the base and, for key 514, also previews a
 * built-in action.
 */
using System;
using UnityEngine;
using Unique;

namespace Anim
{
    /// <summary>
    /// 英雄
    /// </summary>
    public class AnimHero : AnimCharacter
    {
        /// <summary>
        /// 主角
        /// </summary>
        public bool isMainHero;

        public AnimHero(int id, string name)
            : base(id, name)
        {
        }

        public AnimHero(IAnimHero impl)
            : base(impl)
        {
        }

        /// <summary>
        /// 人物类型
        /// </summary>
        public override AnimUnitType Type { get { return AnimUnitType.AnimUnitHero; } }

        public const string HostHero = "host";
        public const string Partner = "partner";
        public const string Hero = "hero";

        /// <summary>
        /// 创建时候调用
        /// </summary>
        public override void PreviewDefaultEvent(int statusKey)
        {
            base.PreviewDefaultEvent(statusKey);
            // Only the first key of CharacterBuiltinActions is used: the loop breaks after one
            // paused preview at delay 0 and speed 1, and an empty dictionary previews nothing.
            if (statusKey == 514)
            {
                foreach (var e in AnimManager.Instance.API.CharacterBuiltinActions.Keys)
                {
                    this.PreviewEvent(new TimelineHeroEvent() { evt = AnimCharacterEventType.CharacterEventPlayBuiltinAction, param = new PlayActionParam{ actionName = e, speed = 1.0f } }, 0f, true);
                    break;
                }
            }
        }
    }

}
