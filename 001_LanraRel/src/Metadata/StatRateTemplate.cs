/*
 * Holds a single float rate for each template id; Load reads the rate first and the id second.
 */
using Unique.IO;

namespace Metadata
{
    // 属性变化率
    public sealed class StatRateTemplate : Template, ILoadable
    {
        // 加成倍率
        public float rate;

        public StatRateTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            rate = reader.ReadSingle();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.STAT_RATE_TEMPLATE;
        }
    }
}
