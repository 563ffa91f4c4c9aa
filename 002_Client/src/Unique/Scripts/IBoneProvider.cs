using UnityEngine;

namespace Unique.Scripts
{
    /// <summary>
    /// Something with named bones that other objects can follow (a model).
    /// </summary>
    public interface IBoneProvider
    {
        bool HasBone(string bone);
        Vector3 GetBonePosition(string bone);
    }
}
