/*
 * Describes a transform change: flags that choose whether position and orientation apply, navmesh
 * fixing and overlap checks, the target vectors, a context flag, a filter strategy and an optional
 * relative-to object, then the layer. HasRef is true when the stage unit found for a meta matches
 * relativeTo.
 */
using Unique;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
    [Custom(10153)]
    public sealed class ControlTransformDescriptor : ActionDescriptor, ILoadable
    {
        public bool usePosition;
        public bool useOrientation;
        public bool fixedByNavmesh;
        public bool checkOverlap;
        public Vector3 position;
        public Vector3 orientation;
        public bool useContext;
        public int targetFilterStrategy;
        public ObjectData relativeTo;

        public ControlTransformDescriptor()
        {
            // By default position is applied and navmesh fixing is on, while the remaining flags
            // start false.
            this.usePosition = true;
            this.fixedByNavmesh = true;
            // relativeTo starts as an empty ObjectData, so HasRef has a target to compare even
            // before Load runs. Load leaves it unchanged when the presence flag in the stream is
            // false.
            this.relativeTo = new ObjectData();
        }

        public override void Load(IOctetsReader reader)
        {
            this.usePosition = reader.ReadBoolean();
            this.useOrientation = reader.ReadBoolean();
            this.fixedByNavmesh = reader.ReadBoolean();
            this.checkOverlap = reader.ReadBoolean();
            this.position = reader.ReadVector3();
            this.orientation = reader.ReadVector3();
            this.useContext = reader.ReadBoolean();
            this.targetFilterStrategy = reader.ReadInt32();
            if (reader.ReadBoolean())
            {
                this.relativeTo = (ObjectData)MetaFactory.Create(10436);
                this.relativeTo.Load(reader);
            }
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10153;
        }

        public override int descType
        {
            get
            {
                return 3;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return base._HasRef(meta, stageTemplate, this.relativeTo);
        }
    }
}
