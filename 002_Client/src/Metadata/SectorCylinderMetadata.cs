/*
 * 3D sector-shaped cylinder described by angle_0_1, center, dir, height and radius. Load reads the
 * five values in that order, Clone copies all of them, and CreateInstance builds a SectorCylinder
 * with the same values.
 */
using UnityEngine;
using Unique;
using static Unique.MathUtility;
namespace Metadata
{
    public sealed class SectorCylinderMetadata : Shape3DMetadata, ILoadable
    {
        public float angle_0_1;

        public Vector3 center;

        public Vector3 dir;

        public float height;

        public float radius;


        public SectorCylinderMetadata()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            angle_0_1 = reader.ReadSingle();
            center = reader.ReadVector3();
            dir = reader.ReadVector3();
            height = reader.ReadSingle();
            radius = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10616;
        }

        public override Shape3DMetadata Clone()
        {
            SectorCylinderMetadata result = new SectorCylinderMetadata();
            result.angle_0_1 = angle_0_1;
            result.center = center;
            result.dir = dir;
            result.height = height;
            result.radius = radius;
            return result;
        }

        public override IShape CreateInstance()
        {
            return new SectorCylinder() {angle_0_1 = angle_0_1, center = center, dir = dir, height = height, radius = radius};
        }

        /// <summary>
        /// Overrides the five-argument Modify from Shape3DMetadata. The base overloads that take a
        /// halfSize, or only a height and radius, keep their empty bodies here, so calling them
        /// changes nothing.
        /// </summary>
        public override void Modify(Vector3 center_, Vector3 dir_, float angle_0_1_, float height_, float radius_)
        {
            angle_0_1 = angle_0_1_;
            center = center_;
            dir = dir_;
            height = height_;
            radius = radius_;
        }

        /// <summary>
        /// Center-only update; the dimensions and direction stay as they were.
        /// </summary>
        public override void Modify(Vector3 center_)
        {
            center = center_;
        }
    }
}
