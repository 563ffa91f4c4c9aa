/*
 * Pooled, disposable source of candidate targets, filled into an out list.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace Client.StageUnits
{
    public interface ITargetCollector : IDisposable, IPoolItem
    {
        bool Collect(out List<ITransformObject> container);
    }
}
