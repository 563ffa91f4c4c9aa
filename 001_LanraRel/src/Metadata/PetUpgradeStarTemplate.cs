/*
 * Holds the star-upgrade steps for a pet as a list of records. Each record has a required
 * gradation, a piece count, and a currency type and amount. Load clears and refills the list from
 * the stream and reads the inherited id last.
 */
using System;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PetUpgradeStarTemplate : Template
    {
        /// <summary>
        /// Reused across loads; it is recreated with the stream count as capacity only when null.
        /// </summary>
        public List<PetUpgradeStar> star = new List<PetUpgradeStar>(16);

        public sealed class PetUpgradeStar : IMetadata, ILoadable
        {
            public int require_gradation;
            public int pieces_num;
            public int require_money_type;
            public int require_money_value;

            public void Load(IOctetsReader reader)
            {
                require_gradation = reader.ReadInt32();
                pieces_num = reader.ReadInt32();
                require_money_type = reader.ReadInt32();
                require_money_value = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.PetUpgradeStarTemplateDef_petUpgradeStar;
            }
        }

        public override void Load(IOctetsReader reader)
        {
            var count = reader.ReadInt32();
            if (null == star)
            {
                star = new List<PetUpgradeStar>(count);
            }
            else
            {
                star.Clear();
            }
            for (var i = 0; i < count; i++)
            {
                // Appending null first gives index i a slot, so a false presence flag leaves a
                // null entry at that position.
                star.Add(null);
                if (reader.ReadBoolean())
                {
                    star[i] = (PetUpgradeStar)MetaFactory.Create((ushort)MetadataType.PetUpgradeStarTemplateDef_petUpgradeStar);
                    star[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PetUpgradeStarTemplateDef;
        }
    }
}
