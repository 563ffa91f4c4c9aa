/*
 * Holds a fishing spot's position, orientation and scale, which default to the origin, no rotation
 * and unit scale. Load overwrites all three from the stream, in that order.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    // 钓点
    public sealed class FishingSpot : ILoadable, IMetadata
    {
        public Vector3 position;
        public Vector3 orientation;
        public Vector3 scale;

        public FishingSpot()
        {
            position = Vector3.zero;
            orientation = Vector3.zero;
            scale = Vector3.one;
        }

        #region implement of iloadable

        public void Load(IOctetsReader reader)
        {
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
            scale = reader.ReadVector3();
        }
        #endregion

        #region iloadable implementation

        public ushort GetMetadataType()
        {
            // FishPondUnitMetadata.Load passes this same id to MetaFactory.Create when it builds a
            // spot.
            return 10251;
        }

        #endregion
    }
}
