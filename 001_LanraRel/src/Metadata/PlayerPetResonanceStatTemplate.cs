/*
 * Reads a description string, then a count-prefixed list of stat entries with presence flags, and
 * the inherited id last. Load reuses the existing list by clearing it, and keeps null for absent
 * entries.
 */
using System;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PlayerPetResonanceStatTemplate : Template
    {
        public string description;
        public List<StatUp> stat_up = new List<StatUp>(4);

        public override void Load(IOctetsReader reader)
        {
            description = reader.ReadString();
            var count = reader.ReadInt32();
            if (null == stat_up)
            {
                stat_up = new List<StatUp>(count);
            }
            else
            {
                stat_up.Clear();
            }
            for (var i = 0; i < count; i++)
            {
                stat_up.Add(null);
                if (reader.ReadBoolean())
                {
                    // MetaFactory builds each entry from the type code given here, and the result
                    // is cast to StatUp.
                    stat_up[i] = (StatUp)MetaFactory.Create((ushort)MetadataType.BingfuTemplateDef_statUp);
                    stat_up[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PlayerPetResonanceStatTemplateDef;
        }
    }
}
