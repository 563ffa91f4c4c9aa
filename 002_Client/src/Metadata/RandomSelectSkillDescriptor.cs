/*
 * Action descriptor with four flags that choose which skill lists to draw from. Load reads them as
 * special, normal, affix and inherit, then the inherited layer.
 */
namespace Metadata
{
    public sealed class RandomSelectSkillDescriptor : ActionDescriptor, ILoadable
    {
        /// <summary>
        /// SpecialList starts true through its field initializer and the other three start false;
        /// Load replaces all four.
        /// </summary>
        public bool SpecialList = true;
        public bool NormalList;
        public bool AffixList;
        public bool InheritList;

        public RandomSelectSkillDescriptor()
        {
        }

        public override int descType { get { return 66; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.SpecialList = reader.ReadBoolean();
            this.NormalList = reader.ReadBoolean();
            this.AffixList = reader.ReadBoolean();
            this.InheritList = reader.ReadBoolean();
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10576; }

    }
}
