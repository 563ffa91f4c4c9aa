/*
 * Loads an array of stat rows, each holding difficulty, luck and itemId as Int32 values. An Int32
 * count comes before the rows and a presence flag comes before each row. Rows whose flag is false
 * remain null in Stats.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkCompoundConfig : Config, ILoadable
	{
			public MapWorkCompoundConfig.Stat[] Stats;
		public MapWorkCompoundConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			Stats = new MapWorkCompoundConfig.Stat[reader.ReadInt32()];
			for (int i=0; i<Stats.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					Stats[i] = (MapWorkCompoundConfig.Stat)MetaFactory.Create(10384);
					Stats[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10383;
		}
		
		public sealed class Stat : IMetadata, ILoadable
		{
				public int difficulty;
				public int luck;
				public int itemId;
			public Stat()
			{
			}
			public void Load(IOctetsReader reader)
			{
				difficulty = reader.ReadInt32();
				luck = reader.ReadInt32();
				itemId = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10384;
			}
		}
	}
}
