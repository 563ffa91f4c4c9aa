/*
 * One resonance tier, loaded as four ints: its id, a summed pet combat-power value, and two stat
 * template ids. Unlike the templates here, it declares its own id and reads it first rather than
 * last.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PlayerPetResonance : IMetadata, ILoadable
    {
        public int id;
        public int sum_of_pets_combat_power;
        public int player_resonance_stat_template_id;
        public int pet_resonance_stat_template_id;

        public void Load(IOctetsReader reader)
        {
            id = reader.ReadInt32();
            sum_of_pets_combat_power = reader.ReadInt32();
            player_resonance_stat_template_id = reader.ReadInt32();
            pet_resonance_stat_template_id = reader.ReadInt32();
        }

        public ushort GetMetadataType()
        {
            return (ushort)MetadataType.PlayerPetResonancePet;
        }
    }
}
