using System;
using UnityEngine;
using Unique;

namespace Anim
{
    /// <summary>
    /// 场景类
    /// </summary>
    public class AnimScene : AnimResource<IAnimScene, TimelineEventMetadata>
    {
        public AnimScene(int id, string name)
            : base(id, name)
        {
        }

        public AnimScene(IAnimScene impl)
            : base(impl)
        {

        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        override public AnimUnitType Type { get { return AnimUnitType.AnimUnitScene; } }

        /// <summary>
        /// 用于触发事件(面向 Timeline)
        /// </summary>
        /// <param name="evt">事件</param>
        override protected void DoTriggerEvent(TimelineEventMetadata evt)
        {
            // Do Nothing!!.
        }

        public void SwitchTo()
        {
            implement.SwitchTo();
        }
    }

}
