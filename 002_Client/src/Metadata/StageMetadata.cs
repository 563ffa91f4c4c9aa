/*
 * Describes id ranges for metadata files. IDRange reads a postfix string and two int32 bounds, and
 * MetadataFileData reads a counted list of optional IDRange entries.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class IDRange : ILoadable, IMetadata
    {
        public IDRange()
        {
            // postfix starts null and both bounds start at 0 until Load runs.
            this.postfix = null;
            this.min = 0;
            this.max = 0;
        }
        public void Load(IOctetsReader reader)
        {
            // Read order is postfix, then min, then max.
            postfix = reader.ReadString();
            min = reader.ReadInt32();
            max = reader.ReadInt32();
        }
        public ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.IDRange;
        }

        public string postfix;
        public int min;
        public int max;
    }

    public sealed class MetadataFileData : ILoadable, IMetadata
    {
        public MetadataFileData()
        {
            // An empty array means no ranges for objects never loaded.
            this.idRanges = new IDRange[0];
        }
        public void Load(IOctetsReader reader)
        {
            // An int32 count, then a boolean for each slot; true means an IDRange follows, and
            // false leaves that slot null. Two slots with flags false then true give [null,
            // range].
            this.idRanges = new IDRange[reader.ReadInt32()];
            for (int i = 0; i < this.idRanges.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.idRanges[i] = (IDRange)MetaFactory.Create((ushort)MetaFactory.MetaType.IDRange);
                    this.idRanges[i].Load(reader);
                }
            }
        }
        public ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.MetadataFileData;
        }

        public IDRange[] idRanges;
    }
}
