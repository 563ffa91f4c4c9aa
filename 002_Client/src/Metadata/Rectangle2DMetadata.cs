/*
 * Oriented 2D rectangle described by center, halfSize and dir. Load reads the three vectors in
 * that order, Clone copies all three into a new object, and CreateInstance builds a Rectangle2D
 * with the same values.
 */
using UnityEngine;
using Unique;
using static Unique.MathUtility;
namespace Metadata
{
    public sealed class Rectangle2DMetadata : Shape2DMetadata, ILoadable
    {
        public Vector2 center;

        public Vector2 halfSize;

        public Vector2 dir;


        public Rectangle2DMetadata()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            center = reader.ReadVector2();
            halfSize = reader.ReadVector2();
            dir = reader.ReadVector2();
        }

        public override ushort GetMetadataType()
        {
            return 10592;
        }

        public override Shape2DMetadata Clone()
        {
            Rectangle2DMetadata result = new Rectangle2DMetadata();
            result.center = center;
            result.halfSize = halfSize;
            result.dir = dir;
            return result;
        }

        public override IShape CreateInstance()
        {
            return new Rectangle2D {center = center, halfSize = halfSize, dir = dir};
        }

        /// <summary>
        /// The scale argument is stored as halfSize unchanged, with no halving or doubling.
        /// </summary>
        public override void Modify(Vector2 center_, Vector2 dir_, Vector2 scale)
        {
            center = center_;
            dir = dir_;
            halfSize = scale;
        }

        /// <summary>
        /// Only the center moves; size and direction keep their values.
        /// </summary>
        public override void ModifyCenter(Vector2 center_)
        {
            center = center_;
        }
    }
}
