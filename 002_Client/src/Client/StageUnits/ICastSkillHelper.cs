/*
 * Pooled, disposable skill cast helper stepped by Update with elapsed time.
 */
using System;
using Unique;

namespace Client.StageUnits
{
    public interface ICastSkillHelper : IDisposable, IPoolItem
    {
        bool Update(float deltaTime);
    }
}
