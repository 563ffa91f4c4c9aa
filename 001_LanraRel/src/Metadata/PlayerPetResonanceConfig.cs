/*
 * Holds the resonance tiers as a list that Load clears and refills from the stream, keeping a null
 * entry for each tier whose presence flag is false.
 */
using System;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PlayerPetResonanceConfig : Config
    {
        /// <summary>
        /// The capacity of 4 is only an initial allocation; the actual count comes from the stream.
        /// </summary>
        public List<PlayerPetResonance> player_pet_resonance = new List<PlayerPetResonance>(4);

        public override void Load(IOctetsReader reader)
        {
            var count = reader.ReadInt32();
            if (this.player_pet_resonance == null)
            {
                this.player_pet_resonance = new List<PlayerPetResonance>(count);
            }
            else
            {
                this.player_pet_resonance.Clear();
            }
            for (var i = 0; i < count; i++)
            {
                // Appending null before reading the flag reserves index i, so entry positions
                // match the stream order.
                this.player_pet_resonance.Add(null);
                if (reader.ReadBoolean())
                {
                    this.player_pet_resonance[i] = (PlayerPetResonance)MetaFactory.Create((ushort)MetadataType.PlayerPetResonancePet);
                    this.player_pet_resonance[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PlayerPetResonanceConfigDef;
        }
    }
}
