/*
 * Holds two StatUp lists, enhance_states then basic_states, read one after the other with the same
 * count-and-flag pattern. Type code 10503 is the one PetGradationStatTemplate uses to build each
 * entry.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    [Lua.Wrappable]
    public sealed class PetGradationStatUp : IMetadata, ILoadable
    {
        public List<StatUp> enhance_states = new List<StatUp>();
        public List<StatUp> basic_states = new List<StatUp>();

        public void Load(Unique.IO.IOctetsReader reader)
        {
            // This first count belongs to enhance_states only; basic_states has its own count,
            // read after the last enhance entry.
            int count = reader.ReadInt32();
            if (enhance_states == null)
            enhance_states = new List<StatUp>(count);
            else
            enhance_states.Clear();
            for (int i = 0; i < count; i++)
            {
                enhance_states.Add(default(StatUp));
                if (reader.ReadBoolean())
                {
                    enhance_states[i] = MetaFactory.Create(10689) as StatUp;
                    enhance_states[i].Load(reader);
                }
            }
            // For example, counts 1 and 2 with all flags true read: int, flag, StatUp, int, flag,
            // StatUp, flag, StatUp. That leaves one enhance entry and two basic entries.
            int count1 = reader.ReadInt32();
            if (basic_states == null)
            basic_states = new List<StatUp>(count1);
            else
            basic_states.Clear();
            for (int i = 0; i < count1; i++)
            {
                basic_states.Add(default(StatUp));
                if (reader.ReadBoolean())
                {
                    basic_states[i] = MetaFactory.Create(10689) as StatUp;
                    basic_states[i].Load(reader);
                }
            }
        }

        public ushort GetMetadataType()
        {
            return 10503;
        }
    }
}
