/*
 * Stores a 2D circle as center, radius and direction, loads it from a stream and turns it into a
 * runtime Circle2D shape through CreateInstance. Clone and the Modify methods copy or edit only
 * this metadata, so shapes already built by CreateInstance keep the values they were given.
 */
using Unique;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
    [Custom(10112)]
    public sealed class Circle2DMetadata : Shape2DMetadata, ILoadable
    {
        public Vector2 center;
        public float radius;
        public Vector2 dir;

        public override void Load(IOctetsReader reader)
        {
            this.center = reader.ReadVector2();
            this.radius = reader.ReadSingle();
            this.dir = reader.ReadVector2();
        }

        public override ushort GetMetadataType()
        {
            return 10112;
        }

        public override Shape2DMetadata Clone()
        {
            Circle2DMetadata circle2DMetadata = new Circle2DMetadata();
            circle2DMetadata.center = this.center;
            circle2DMetadata.radius = this.radius;
            circle2DMetadata.dir = this.dir;
            return circle2DMetadata;
        }

        public override Unique.MathUtility.IShape CreateInstance()
        {
            return new Circle2D
            {
                center = this.center,
                radius = this.radius,
                dir = this.dir
            };
        }

        public override void Modify(Vector2 center_, Vector2 dir_, Vector2 scale)
        {
            this.center = center_;
            // Only the x component of scale sets the radius; for example, scale (2, 5) gives
            // radius 2.
            this.radius = scale.x;
            this.dir = dir_;
        }

        public override void ModifyCenter(Vector2 center_)
        {
            // Moves the circle without touching its radius or direction.
            this.center = center_;
        }
    }
}
