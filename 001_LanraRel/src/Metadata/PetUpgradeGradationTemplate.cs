/*
 * Holds the requirements of one pet gradation step as a list of groups. Each group names four fish
 * item ids, how many of each to feed, and a currency cost. Load rebuilds the list from the stream
 * and keeps a null placeholder for every absent group, so positions match the stream. The two
 * accessors turn a fish position from 0 to 3 into the matching id or count.
 */
using System;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PetUpgradeGradationTemplate : Template
    {
        /// <summary>
        /// The capacity of 32 is only an initial allocation; Load clears and refills this same list
        /// unless it is null.
        /// </summary>
        public List<GradationUpFishGroup> gradation = new List<GradationUpFishGroup>(32);

        /// <summary>
        /// Ids and counts are stored as four separate fields each, and the accessors give indexed
        /// access to them.
        /// </summary>
        public sealed class GradationUpFishGroup : IMetadata, ILoadable
        {
            public int fish1;
            public int fish2;
            public int fish3;
            public int fish4;
            public int require_money_type;
            public int require_money_value;
            public int fish1_count;
            public int fish2_count;
            public int fish3_count;
            public int fish4_count;

            /// <summary>
            /// Maps position 0 to fish1 through position 3 to fish4, and returns 0 for any other
            /// position. For example, fishPos 2 returns fish3 and fishPos 4 returns 0.
            /// </summary>
            public int GetGradeFishItemId(int fishPos)
            {
                int result = 0;
                switch (fishPos)
                {
                    case 0:
                        result = this.fish1;
                        break;
                    case 1:
                        result = this.fish2;
                        break;
                    case 2:
                        result = this.fish3;
                        break;
                    case 3:
                        result = this.fish4;
                        break;
                }
                return result;
            }

            /// <summary>
            /// Uses the same mapping as GetGradeFishItemId over the count fields, so a position's
            /// id and count come from matching fields; any other position returns 0.
            /// </summary>
            public int GetGradeFishFeedCount(int fishPos)
            {
                int result = 0;
                switch (fishPos)
                {
                    case 0:
                        result = this.fish1_count;
                        break;
                    case 1:
                        result = this.fish2_count;
                        break;
                    case 2:
                        result = this.fish3_count;
                        break;
                    case 3:
                        result = this.fish4_count;
                        break;
                }
                return result;
            }

            /// <summary>
            /// The stream puts all four ids first, then the currency type and amount, then all four
            /// counts, rather than id–count pairs.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                fish1 = reader.ReadInt32();
                fish2 = reader.ReadInt32();
                fish3 = reader.ReadInt32();
                fish4 = reader.ReadInt32();
                require_money_type = reader.ReadInt32();
                require_money_value = reader.ReadInt32();
                fish1_count = reader.ReadInt32();
                fish2_count = reader.ReadInt32();
                fish3_count = reader.ReadInt32();
                fish4_count = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.PetUpgradeGradationTemplateDef_gradationUpFishGroup;
            }
        }

        public override void Load(IOctetsReader reader)
        {
            var count = reader.ReadInt32();
            if (null == gradation)
            {
                gradation = new List<GradationUpFishGroup>(count);
            }
            else
            {
                gradation.Clear();
            }
            for (var i = 0; i < count; i++)
            {
                // Appending null before reading the flag makes index i exist for the assignment,
                // and leaves absent groups as null entries.
                gradation.Add(null);
                if (reader.ReadBoolean())
                {
                    gradation[i] = (GradationUpFishGroup)MetaFactory.Create((ushort)MetadataType.PetUpgradeGradationTemplateDef_gradationUpFishGroup);
                    gradation[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PetUpgradeGradationTemplateDef;
        }
    }
}
