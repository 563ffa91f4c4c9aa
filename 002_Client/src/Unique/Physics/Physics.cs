using UnityEngine;

namespace Unique.Physics
{
    /// <summary>
    /// The engine's physics queries as the game calls them.
    /// </summary>
    public static class Physics
    {
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return UnityEngine.Physics.SphereCast(origin, radius, direction, out hitInfo, maxDistance, layerMask);
        }
    }
}
