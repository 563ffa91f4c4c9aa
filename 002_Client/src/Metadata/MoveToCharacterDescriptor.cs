/*
 * Action descriptor for moving toward a target character. Load reads context and filter settings,
 * an optional target object, a stop condition and stop distance, and relative position and
 * rotation vectors, then the inherited layer. HasRef hands the target to the shared _HasRef check.
 */
using UnityEngine;

namespace Metadata
{
    public sealed class MoveToCharacterDescriptor : ActionDescriptor, ILoadable
    {
        public bool useContext;
        public int targetFilterStrategy;
        public Metadata.ObjectData target;
        public Metadata.StopCondition stopCondition;
        public float stopDistance;
        public Vector3 relativePosition;
        public Vector3 relativeRotation;

        public MoveToCharacterDescriptor()
        {
            // A stop distance of 1 applies only until Load reads the stored value.
            this.stopDistance = 1;
        }

        public override int descType { get { return 68; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return _HasRef(meta, stageTemplate, target);
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.useContext = reader.ReadBoolean();
            this.targetFilterStrategy = reader.ReadInt32();

            // If the presence flag is false, target keeps its earlier value, which is null on a
            // fresh object, and _HasRef then receives that value.
            if (reader.ReadBoolean()) { this.target = (Metadata.ObjectData)MetaFactory.Create(10436); this.target.Load(reader); }
            // The condition is stored as a UInt16 and cast straight to the enum, with no range
            // check here.
            this.stopCondition = ((Metadata.StopCondition)reader.ReadUInt16());
            this.stopDistance = reader.ReadSingle();
            this.relativePosition = reader.ReadVector3();
            this.relativeRotation = reader.ReadVector3();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10415; }

    }

}
