/*
 * Holds a health globe's healing settings: absolute and relative heal ranges as RandomSingle
 * values, plus a heal radius. They are loaded from the stream and summarised as text by
 * GetDisplayInfo.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class HealthGlobeTemplate : Template, ILoadable, IDisplayInfoTemplate
    {
        public RandomSingle absoluteHP;
        public RandomSingle relativeHP;
        public float healRadius;

        public string GetDisplayInfo()
        {
            // Each range prints from value to value plus randomValue. For example, absoluteHP with
            // value 100 and randomValue 50 prints as 100~150, and the relative range is printed
            // with percent signs.
            return string.Format("绝对回复血量:{0}~{1},相对回复血量:{2}%~{3}%,治疗半径:{4}", new object[] { this.absoluteHP.value, this.absoluteHP.value + this.absoluteHP.randomValue, this.relativeHP.value, this.relativeHP.value + this.relativeHP.randomValue, this.healRadius });
        }

        public override ushort GetMetadataType()
        {
            return 10325;
        }

        public override void Load(IOctetsReader reader)
        {
            // If a flag is false, the constructor's RandomSingle is kept, so both ranges stay
            // non-null for GetDisplayInfo.
            if (reader.ReadBoolean())
            {
                this.absoluteHP = (RandomSingle)MetaFactory.Create(10577);
                this.absoluteHP.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.relativeHP = (RandomSingle)MetaFactory.Create(10577);
                this.relativeHP.Load(reader);
            }
            this.healRadius = reader.ReadSingle();
            this.id = reader.ReadInt32();
        }

        public HealthGlobeTemplate()
        {
            this.absoluteHP = new RandomSingle();
            this.relativeHP = new RandomSingle();
            this.healRadius = 10f;
        }
    }
}
