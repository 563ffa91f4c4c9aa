/*
 * Holds a list of per-stat rate pairs read from a binary metadata stream. Load reads a count, then
 * for each slot a presence flag and, when the flag is set, a StatRate record built through
 * MetaFactory and filled by its own Load, so each Load must read fields in the same order the
 * stream stores them.
 */
using System.Collections.Generic;
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class PowerEquilibriumConfig : Config, ILoadable
    {
        /// <summary>
        /// One entry holding a stat type id and two float rates, read in that order; its metadata
        /// type number is the one the outer Load passes to MetaFactory.Create.
        /// </summary>
        public sealed class StatRate : IMetadata, ILoadable
        {
            public int stat_type = 0;
            public float roleCreatStat = 0;
            public float petCreatStat = 0;

            public StatRate()
            {
            }

        //hook: EXTEND void CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                stat_type = reader.ReadInt32();
                roleCreatStat = reader.ReadSingle();
                petCreatStat = reader.ReadSingle();
            }

            public ushort GetMetadataType()
            {
                return 10562;
            }
        //hook: UNREACHABLE METHODS
        }

        public List<StatRate> stat_rates = null;

        public PowerEquilibriumConfig()
        {
        }

        //hook: EXTEND void CONSTRUCTOR

        public override void Load(IOctetsReader reader)
        {
            int size0 = reader.ReadInt32();
            // A reload clears and refills the existing list instead of allocating a new one.
            if (stat_rates == null)
            {
                stat_rates = new List<StatRate>(size0);
            }
            else
            {
                stat_rates.Clear();
            }
            for (int i = 0; i < size0; ++i)
            {
                // A null placeholder is added first so that stat_rates[i] can be assigned; when
                // the presence flag is false the slot stays null, keeping list indices aligned
                // with the stream order.
                stat_rates.Add(null);
                if (reader.ReadBoolean())
                {
                    stat_rates[i] = (StatRate)MetaFactory.Create(10562);
                    stat_rates[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10561;
        }
        //hook: UNREACHABLE METHODS
    }
}
