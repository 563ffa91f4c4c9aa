/*
 * Skill start statuses, a selection result holding the main target, and a pooled selector that
 * picks it from candidate objects.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace Client.StageUnits
{
    public enum StartSkillStatus
    {
        Ok,
        Failure,
        Charging,
        Looping,
        Success,
    }

    public struct SelectResult
    {
        public ITransformObject mainTarget;
    }

    public interface ITargetSelector : IDisposable, IPoolItem
    {
        bool Select(out SelectResult result, List<ITransformObject> candidates, object caller);
    }
}
