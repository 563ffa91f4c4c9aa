/*
 * Stores an oriented box as center, half size and direction, read from a stream in that order, and
 * converts it into a runtime Cube through CreateInstance. Clone copies the three vector structs
 * into a new metadata object, so editing the copy leaves the original unchanged.
 */
using Unique;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
    [Custom(10165)]
    public sealed class CubeMetadata : Shape3DMetadata, ILoadable
    {
        public Vector3 center;
        /// <summary>
        /// Half extents on each axis; a full size of 4 by 2 by 2 is stored as (2, 1, 1).
        /// </summary>
        public Vector3 halfSize;
        public Vector3 dir;

        public override void Load(IOctetsReader reader)
        {
            this.center = reader.ReadVector3();
            this.halfSize = reader.ReadVector3();
            this.dir = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10165;
        }

        public override Shape3DMetadata Clone()
        {
            CubeMetadata cubeMetadata = new CubeMetadata();
            cubeMetadata.center = this.center;
            cubeMetadata.halfSize = this.halfSize;
            cubeMetadata.dir = this.dir;
            return cubeMetadata;
        }

        public override Unique.MathUtility.IShape CreateInstance()
        {
            return new Cube
            {
                center = this.center,
                halfSize = this.halfSize,
                dir = this.dir
            };
        }

        public override void Modify(Vector3 center_, Vector3 dir_, Vector3 halfSize_)
        {
            this.center = center_;
            this.dir = dir_;
            this.halfSize = halfSize_;
        }

        /// <summary>
        /// Repositions the box only; halfSize and dir keep their values.
        /// </summary>
        public override void Modify(Vector3 center_)
        {
            this.center = center_;
        }
    }
}
