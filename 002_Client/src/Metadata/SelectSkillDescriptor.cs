/*
 * Action descriptor with a normal attack id and an array of weighted skill entries. Load reads the
 * id, then a length and one optional SkillData per slot, then the inherited layer. Each SkillData
 * reads a skill id and an int weight and exposes the weight as a float through GetWeight.
 */
using static Unique.RandomUtility;

namespace Metadata
{
    public sealed class SelectSkillDescriptor : ActionDescriptor, ILoadable
    {
        public int normalAttack;
        public SelectSkillDescriptor.SkillData[] skillIDs;

        public SelectSkillDescriptor()
        {
            // An empty array, so a fresh object has no entries instead of a null field.
            this.skillIDs = new SelectSkillDescriptor.SkillData[0];
        }

        public override int descType { get { return 70; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.normalAttack = reader.ReadInt32();

            // The length comes from the stream and each slot has its own presence flag; a slot
            // whose flag is false stays null, so consumers may meet null entries.
            this.skillIDs = new SelectSkillDescriptor.SkillData[reader.ReadInt32()];
            for (int i = 0; i < this.skillIDs.Length; ++i)
            {
                if (reader.ReadBoolean()) { this.skillIDs[i] = (SelectSkillDescriptor.SkillData)MetaFactory.Create(10618); this.skillIDs[i].Load(reader); };
            }

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10617; }

        public sealed class SkillData : IWeightedObject, ILoadable, Metadata.IMetadata
        {
            public int skillID;
            public int weight;

            public SkillData()
            {
            }

            public float GetWeight()
            {
                // The int weight is converted to float, so a weight of 3 is reported as 3.0.
                return this.weight;
            }

            public void Load(Unique.IO.IOctetsReader reader)
            {
                this.skillID = reader.ReadInt32();
                this.weight = reader.ReadInt32();

            }

            public System.UInt16 GetMetadataType() { return 10618; }

        }

    }

}
