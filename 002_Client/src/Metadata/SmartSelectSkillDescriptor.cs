/*
 * Action descriptor with a list of category ints and a career value. Load reads a count, that many
 * categories, the career and then the inherited layer; HasRef returns false.
 */
namespace Metadata
{
    public sealed class SmartSelectSkillDescriptor : ActionDescriptor, ILoadable
    {
        public System.Collections.Generic.List<int> categories;
        public int career;

        public SmartSelectSkillDescriptor()
        {
            this.categories = new System.Collections.Generic.List<int>();
            // The defaults, an empty list and a career of 1, are replaced on Load.
            this.career = 1;
        }

        public override int descType { get { return 91; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int __count18 = reader.ReadInt32();
            // An existing list is cleared before it is refilled, so a repeated Load leaves only
            // the stored categories.
            if (this.categories == null) { this.categories = new System.Collections.Generic.List<int>(__count18); } else { this.categories.Clear(); }
            for (int i = 0; i < __count18; ++i)
            {
                this.categories.Add(0); this.categories[i] = reader.ReadInt32();
            }

            this.career = reader.ReadInt32();
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10658; }

    }
}
