/*
 * Holds how an object is presented: a name, a level, an asset bundle name, a scale offset, a
 * physics radius, and optional AdvancePresentData carrying position and rotation offsets.
 */
namespace Metadata
{
    using Unique.IO;
    using UnityEngine;

    public sealed class PresentData : ILoadable, IMetadata
    {
        public string Name;
        public int Level;
        public string AssetsBundle;
        public Vector3 OffsetScale;
        public float PhysicsRadius;
        public AdvancePresentData More;

        public void Load(IOctetsReader reader)
        {
            this.Name = reader.ReadString();
            this.Level = reader.ReadInt32();
            this.AssetsBundle = reader.ReadString();
            this.OffsetScale = reader.ReadVector3();
            this.PhysicsRadius = reader.ReadSingle();
            // When the flag is false, More keeps the constructor's instance with zero offsets, so
            // it is not null on a new object.
            if (reader.ReadBoolean())
            {
                this.More = (AdvancePresentData)MetaFactory.Create(10016);
                this.More.Load(reader);
            }
        }

        public ushort GetMetadataType()
        {
            return 10565;
        }

        public PresentData()
        {
            // Unit scale and a 0.2 radius apply only until Load overwrites them.
            this.OffsetScale = Vector3.one;
            this.PhysicsRadius = 0.2f;
            this.More = new AdvancePresentData();
        }
    }
}
