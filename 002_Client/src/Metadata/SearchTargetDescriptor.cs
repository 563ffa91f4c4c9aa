/*
 * Action descriptor holding target search settings: cooldown, distance and angle limits, a list of
 * object types, target types, priorities, a selection strategy and per-career weights. Load reads
 * them in that order before the inherited layer. HasRef never reports a reference.
 */
using System.Collections.Generic;

namespace Metadata
{
    public sealed class SearchTargetDescriptor : ActionDescriptor, ILoadable
    {
        public float searchCooldown;
        public bool useSelf;
        public float specifyDistance;
        public float specifyAngle_0_1;
        public List<int> objectTypes;
        public int targetTypes;
        public Metadata.SelectTargetPriorities priorities;
        public int furtherSelectStrategy;
        public float[] careerWeight;

        public SearchTargetDescriptor()
        {
            // These defaults (cooldown 3, distance 10, angle 1, target types 4 and a four-slot
            // weight array) hold only until Load, which reads every field.
            this.searchCooldown = 3;
            this.useSelf = true;
            this.specifyDistance = 10;
            this.specifyAngle_0_1 = 1;
            this.objectTypes = new List<int>();
            this.targetTypes = 4;
            this.priorities = new Metadata.SelectTargetPriorities();
            this.careerWeight = new float[4];
        }

        public override int descType { get { return 77; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.searchCooldown = reader.ReadSingle();
            this.useSelf = reader.ReadBoolean();
            this.specifyDistance = reader.ReadSingle();
            this.specifyAngle_0_1 = reader.ReadSingle();

            // The object types are stored as a count followed by that many ints. An existing list
            // is cleared and refilled, so a repeated Load does not append: a count of 2 followed
            // by 5 and 9 yields [5, 9].
            int __count16 = reader.ReadInt32();
            if (this.objectTypes == null) { this.objectTypes = new List<int>(__count16); } else { this.objectTypes.Clear(); }
            for (int __i16 = 0; __i16 < __count16; ++__i16)
            {
                this.objectTypes.Add(0); this.objectTypes[__i16] = reader.ReadInt32();
            }

            this.targetTypes = reader.ReadInt32();
            // When this flag is false, priorities keeps the object set by the constructor.
            if (reader.ReadBoolean()) { this.priorities = (Metadata.SelectTargetPriorities)MetaFactory.Create(10621); this.priorities.Load(reader); }
            this.furtherSelectStrategy = reader.ReadInt32();

            // The array is rebuilt with the stored length, which can differ from the constructor's
            // four slots.
            this.careerWeight = new float[reader.ReadInt32()];
            for (int i = 0; i < this.careerWeight.Length; ++i) { this.careerWeight[i] = reader.ReadSingle(); }

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10613; }

    }

}
