/*
 * Reads a 2D polygon shape from metadata: a center, a scale and a list of vertices, each vertex
 * wrapped in a nested Vector2Metadata entry. CreateInstance copies the raw vertex values in order
 * into a new Polygen2D. Modify and ModifyCenter change only center and scale and leave the vertex
 * list as it is.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
using static Unique.MathUtility;
namespace Metadata
{
    public sealed class Polygen2DMetadata : Shape2DMetadata, ILoadable
    {
        public Vector2 center;

        public Vector2 scale;

        public List<Vector2Metadata> vertex;

        public Polygen2DMetadata()
        {
            vertex = new List<Vector2Metadata>();
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            center = reader.ReadVector2();
            scale = reader.ReadVector2();
            int vertexCount = reader.ReadInt32();
            // As with the other count-prefixed lists, an existing list is cleared and refilled
            // rather than replaced.
            if (vertex == null)
            {
                vertex = new List<Vector2Metadata>(vertexCount);
            }
            else
            {
                vertex.Clear();
            }
            for (int i = 0; i < vertexCount; ++i)
            {
                // Each vertex is preceded by a presence flag, and when the flag is false the slot
                // stays null. For example, a count of 3 with flags true, false, true yields three
                // slots with a null in the middle.
                vertex.Add(null);
                if (reader.ReadBoolean())
                {
                    // The factory code 10559 is the same value Vector2Metadata reports from
                    // GetMetadataType.
                    vertex[i] = (Vector2Metadata)MetaFactory.Create(10559);
                    vertex[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10558;
        }

        public override Shape2DMetadata Clone()
        {
            Polygen2DMetadata result = new Polygen2DMetadata();
            result.vertex = new List<Vector2Metadata>();
            result.vertex.AddRange(vertex);
            return result;
        }

        public override IShape CreateInstance()
        {
            Polygen2D shape = new Polygen2D();
            for (int i = 0; i < vertex.Count; ++i)
            {
                shape.vertex.Add(vertex[i].value);
            }
            return shape;
        }

        public override void Modify(Vector2 center_, Vector2 dir, Vector2 scale_)
        {
            // The dir argument is not stored, because this shape keeps no direction.
            center = center_;
            scale = scale_;
        }

        public override void ModifyCenter(Vector2 center_)
        {
            center = center_;
        }

        public sealed class Vector2Metadata : ILoadable, IMetadata
        {
            public Vector2 value;


            public Vector2Metadata()
            {
            }


            public void Load(Unique.IO.IOctetsReader reader)
            {
                value = reader.ReadVector2();
            }

            public ushort GetMetadataType()
            {
                return 10559;
            }
        }
    }
}
