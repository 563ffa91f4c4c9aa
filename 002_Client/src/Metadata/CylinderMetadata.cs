/*
 * Stores a cylinder as center, height, radius and direction, loads them in that order and builds a
 * runtime Cylinder from them in CreateInstance. Clone returns an independent copy. One Modify
 * overload resets every field and the other moves only the center.
 */
using Unique;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
    [Custom(10169)]
    public sealed class CylinderMetadata : Shape3DMetadata, ILoadable
    {
        public Vector3 center;
        public float height;
        public float radius;
        public Vector3 dir;

        public override void Load(IOctetsReader reader)
        {
            this.center = reader.ReadVector3();
            this.height = reader.ReadSingle();
            this.radius = reader.ReadSingle();
            this.dir = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10169;
        }

        public override Shape3DMetadata Clone()
        {
            CylinderMetadata cylinderMetadata = new CylinderMetadata();
            cylinderMetadata.center = this.center;
            cylinderMetadata.height = this.height;
            cylinderMetadata.radius = this.radius;
            cylinderMetadata.dir = this.dir;
            return cylinderMetadata;
        }

        public override Unique.MathUtility.IShape CreateInstance()
        {
            return new Cylinder
            {
                center = this.center,
                height = this.height,
                radius = this.radius,
                dir = this.dir
            };
        }

        /// <summary>
        /// The parameter order differs from the stream order: dir comes second here but last in
        /// Load, so callers must pass height and radius after the direction.
        /// </summary>
        public override void Modify(Vector3 center_, Vector3 dir_, float height_, float radius_)
        {
            this.center = center_;
            this.height = height_;
            this.radius = radius_;
            this.dir = dir_;
        }

        /// <summary>
        /// Leaves height, radius and direction unchanged.
        /// </summary>
        public override void Modify(Vector3 center_)
        {
            this.center = center_;
        }
    }
}
