/*
 * Template rows pair a suppress type, an inclusive host-level band and a power-rate band with a
 * list of StatUp entries. Load reads the scalar fields, then a count-prefixed list with a presence
 * flag per entry, and only then the template id, so the id is the last value of each record.
 * GetPowerSuppressTemplate scans the loaded template table for the first row matching the type,
 * level and rate.
 */
using System.Collections.Generic;
using Unique;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
    public sealed class PowerSuppressTemplate : Template, ILoadable
    {
        public int type = 0;
        public int minLevel = 0;
        public int maxLevel = 0;
        public float minRate = 0;
        public float maxRate = 0;
        public List<StatUp> stat_ups = null;

//hook: EXTEND MEMBER VARIABLE DEFINE

        public PowerSuppressTemplate()
        {
        }

//hook: EXTEND CONSTRUCTOR

        public static PowerSuppressTemplate GetPowerSuppressTemplate(PowerSuppressType type, int hostLevel, float powerRate)
        {
            // When no table is loaded, the lookup returns null rather than throwing.
            var table = MetadataManager.Instance.GetTemplateTable<PowerSuppressTemplate>(false);
            if (table == null)
                return null;
            // Returns the first match in table enumeration order. Level bounds are inclusive at
            // both ends, while the rate band is half-open: with minRate 0.5 and maxRate 1.0, a
            // powerRate of 0.5 matches and 1.0 does not. If no row matches, the result is null.
            foreach (var tmp in table)
            {
                var item = tmp.Value as PowerSuppressTemplate;
                if (item.type == (int)type &&
                    item.minLevel <= hostLevel &&
                    item.maxLevel >= hostLevel &&
                    item.minRate <= powerRate &&
                    item.maxRate > powerRate)
                    return item;
            }
            return null;
        }
//hook: EXTEND MEMBER FUNCTION

        public override void Load(IOctetsReader reader)
        {
            this.type = reader.ReadInt32();
            this.minLevel = reader.ReadInt32();
            this.maxLevel = reader.ReadInt32();
            this.minRate = reader.ReadSingle();
            this.maxRate = reader.ReadSingle();
            int size0 = reader.ReadInt32();
            if (this.stat_ups == null)
            {
                this.stat_ups = new List<StatUp>(size0);
            }
            else
            {
                this.stat_ups.Clear();
            }
            for (int i = 0; i < size0; ++i)
            {
                // The placeholder null keeps indices aligned; entries whose presence flag is false
                // stay null.
                this.stat_ups.Add(null);
                if (reader.ReadBoolean())
                {
                    this.stat_ups[i] = (StatUp)MetaFactory.Create(10689);
                    this.stat_ups[i].Load(reader);
                }
            }
        // The template id comes after every other field in the stream.
        this.id = reader.ReadInt32();
//hook: EXTEND LOAD POST
    }

        public override ushort GetMetadataType()
        {
            return 10563;
        }
//hook: UNREACHABLE METHODS
    }
}
