/*
 * Action descriptor for turning toward a target character. Load reads a context flag, a filter
 * strategy, an optional target, an optional time, a relative rotation and a y-axis flag, then the
 * layer. HasRef passes the target to the shared _HasRef check.
 */
using UnityEngine;

namespace Metadata
{
    public sealed class RotateToCharacterDescriptor : ActionDescriptor, ILoadable
    {
        public bool useContext;
        public int targetFilterStrategy;
        public Metadata.ObjectData target;
        public Metadata.RandomSingle time;
        public Vector3 relativeRotation;
        public bool yAxisOnly;

        public RotateToCharacterDescriptor()
        {
            // time gets a default, so it is not null on a fresh object even when the stream omits
            // it.
            time = new Metadata.RandomSingle();
            relativeRotation = Vector3.zero;
        }

        public override int descType { get { return 75; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return _HasRef(meta, stageTemplate, target);
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.useContext = reader.ReadBoolean();
            this.targetFilterStrategy = reader.ReadInt32();

            // Both optional objects are preceded by a presence flag. When a flag is false, that
            // field keeps its earlier value, so a fresh object's target stays null.
            if (reader.ReadBoolean()) { this.target = (Metadata.ObjectData)MetaFactory.Create(10436); this.target.Load(reader); }
            if (reader.ReadBoolean()) { this.time = (Metadata.RandomSingle)MetaFactory.Create(10577); this.time.Load(reader); }
            this.relativeRotation = reader.ReadVector3();
            this.yAxisOnly = reader.ReadBoolean();
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10601; }

    }

}
