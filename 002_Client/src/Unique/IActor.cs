/*
 * Actors give object data and run actions; a finder maps data to an actor; a behaviour manager
 * ticks, runs and stops actions for its stage unit.
 */
using System;

namespace Unique
{
    public interface IActor
    {
        Metadata.ObjectData GetObjectData();
        void DoAction(ActionParameter parameter);
    }

    public interface IActorFinder
    {
        IActor GetActor(Metadata.ObjectData data);
    }

    public interface IBehaviourManager : IDisposable, ITickable
    {
        void StopAllAction(bool interruptCurrentAction = false);
        void DoAction(ActionParameter parameter);
        bool HasRunningAction();
        StageUnits.StageUnit owner { get; }
    }
}
