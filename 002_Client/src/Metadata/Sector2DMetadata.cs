/*
 * 2D circular sector given by center, radius, an angle_0_1 value and a direction. Load reads them
 * in that order and Clone copies all four; Modify takes the radius from the scale argument.
 */
using UnityEngine;
using Unique;
using static Unique.MathUtility;
namespace Metadata
{
    public sealed class Sector2DMetadata : Shape2DMetadata, ILoadable
    {
        public Vector2 center;

        public float radius;

        public float angle_0_1;

        public Vector2 dir;


        public Sector2DMetadata()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            center = reader.ReadVector2();
            radius = reader.ReadSingle();
            angle_0_1 = reader.ReadSingle();
            dir = reader.ReadVector2();
        }

        public override ushort GetMetadataType()
        {
            return 10615;
        }

        public override Shape2DMetadata Clone()
        {
            Sector2DMetadata result = new Sector2DMetadata();
            result.center = center;
            result.radius = radius;
            result.angle_0_1 = angle_0_1;
            result.dir = dir;
            return result;
        }

        public override IShape CreateInstance()
        {
            return new Sector2D {center = center, radius = radius, angle_0_1 = angle_0_1};
        }

        public override void Modify(Vector2 center_, Vector2 dir_, Vector2 scale)
        {
            center = center_;
            // Only the x component is used, so Modify(c, d, new Vector2(3, 7)) leaves a radius of
            // 3 and ignores the 7.
            radius = scale.x;
            dir = dir_;
        }

        public override void ModifyCenter(Vector2 center_)
        {
            // Moves the sector without changing its radius, angle or direction.
            center = center_;
        }
    }
}
