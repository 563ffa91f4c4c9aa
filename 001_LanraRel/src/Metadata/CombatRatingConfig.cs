/*
 * Global combat-rating settings read from a stream. CombatRatingTemplate2 uses c as the multiplier
 * in its critical-level formula and LIMIT_RATING_A to damp growth above each stat cap.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class CombatRatingConfig : Config, ILoadable
    {
        // 属性变化度
        public float c;

        public float LIMIT_RATING_A;

        public CombatRatingConfig() { }

        public override void Load(IOctetsReader reader)
        {
            c = reader.ReadSingle();
            LIMIT_RATING_A = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.COMBAT_RATING_CONFIG;
        }
    }
}
