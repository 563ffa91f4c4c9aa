/*
 * Reads a count-prefixed list of StatUp entries, each behind a presence flag and built with code
 * 10689, then the id last.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetEatFishTemplate : Template, ILoadable
    {
        public List<StatUp> stat_up = new List<StatUp>();

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (stat_up == null)
            stat_up = new List<StatUp>(count);
            else
            stat_up.Clear();
            for (int i = 0; i < count; i++)
            {
                // With a count of 0 the loop is skipped and stat_up is only cleared, so a reload
                // never keeps entries from an earlier load.
                stat_up.Add(default(StatUp));
                if (reader.ReadBoolean())
                {
                    stat_up[i] = MetaFactory.Create(10689) as StatUp;
                    stat_up[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10499;
        }
    }
}
