using UnityEngine;

namespace Unique.Navigation
{
    /// <summary>
    /// A point of a path: where it is, the polygon (cell) it lies on, and whether an off-mesh
    /// link (a wormhole) starts there.
    /// </summary>
    public struct PathPointDetail
    {
        public Vector3 position;
        public uint polyRef;
        public bool offMeshConnectStart;
    }
}
