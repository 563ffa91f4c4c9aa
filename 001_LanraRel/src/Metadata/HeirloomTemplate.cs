/*
 * Holds heirloom data for each item: a socket count and a list of random stat entries, each with a
 * type, a float multiplier and a quality. Both static lookups load the template table into a
 * shared static cache on first use. They then scan the table in full and answer from the first
 * template whose itemID matches. When the table is missing or nothing matches, they write the item
 * id to standard error and return null or 0.
 */
using System;
using System.IO;
using Unique;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    [Lua.Wrappable]
    public sealed class HeirloomTemplate : Template, ILoadable 
    {
        public sealed class Stat: IMetadata, ILoadable
        {
            public int type = 0;
            public float mult = 0f;
            public int quality = 0;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                type = reader.ReadInt32();
                mult = reader.ReadSingle();
                quality = reader.ReadInt32();
            }

            public ushort GetMetadataType() { return 10332; }
        }
        
        private static TemplateTable _templateTable;

        /// <summary>
        /// The array returned is the template's own, so changes made by a caller show up in later
        /// lookups. Slots whose presence flag was false are null.
        /// </summary>
        public static Stat[] GetRandomStats(int itemID)
        {
            if(null == _templateTable)
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<HeirloomTemplate>(false);
            }
            if(_templateTable != null)
            {
                foreach(var item in _templateTable)
                {
                    HeirloomTemplate template = item.Value as HeirloomTemplate;
                    if (null != template && template.itemID == itemID)
                    {
                        return template.randomStats;
                    }
                }
            }
            Console.Error.WriteLine("HeirloomTemplate Error! Cannot find item, id is " + itemID);
            return null;
        }
        
        /// <summary>
        /// A found template with socketCount 0 also returns 0; only the logged error tells it apart
        /// from a missing item.
        /// </summary>
        public static int GetHoleCount(int itemID)
        {
            if(null == _templateTable)
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<HeirloomTemplate>(false);
            }
            if(_templateTable != null)
            {
                foreach(var item in _templateTable)
                {
                    HeirloomTemplate template = item.Value as HeirloomTemplate;
                    if (null != template && template.itemID == itemID)
                    {
                        return template.socketCount;
                    }
                }
            }
            Console.Error.WriteLine("HeirloomTemplate Error! Cannot find item, id is " + itemID);
            return 0;
        }
            

        public int itemID = 0;
        public int socketCount = 0;
        public HeirloomTemplate.Stat[] randomStats;

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            itemID = reader.ReadInt32();
            socketCount = reader.ReadInt32();
            // Stat entries use type code 10332 behind presence flags, and the inherited id is read
            // last.
            randomStats = new Stat[reader.ReadInt32()];
            for (int randomStatsIndex=0 ; randomStatsIndex<randomStats.Length ; ++randomStatsIndex)
            {
                if(reader.ReadBoolean())
                {
                    randomStats[randomStatsIndex] = MetaFactory.Create(10332) as Stat;
                    randomStats[randomStatsIndex].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10331; }
    }
}
