/*
 * Looks up an ITransformObject from object metadata, and names a wormhole unit's two states.
 */
using UnityEngine;
using Lua;

namespace Unique.StageUnits
{
    public interface ITransformObjectFinder
    {
        ITransformObject GetTransformObject(Metadata.ObjectData data);
    }

    public enum WormholeUnitStateEnum
    {
        normal,
        working,
    }
}
