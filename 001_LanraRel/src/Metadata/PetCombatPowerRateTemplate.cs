/*
 * Holds a float rate for a team id and pet index pair, read as teamId, petIndex, rate and then the
 * template id.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class PetCombatPowerRateTemplate : Template, ILoadable
    {
        public int teamId;

        public int petIndex;

        // 倍率
        public float rate;

        public PetCombatPowerRateTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            teamId = reader.ReadInt32();
            petIndex = reader.ReadInt32();
            // rate is the only float; the other three fields are ints.
            rate = reader.ReadSingle();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.PET_COMBAT_POWER_RATE_TEMPLATE;
        }
    }
}
