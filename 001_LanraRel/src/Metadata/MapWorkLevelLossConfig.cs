/*
 * Loads an array of rows that pair a level difference with a loss value, both stored as Int32. An
 * Int32 count comes before the array and a presence flag before each row. Rows whose flag is false
 * stay null in Stats.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkLevelLossConfig : Config, ILoadable
	{
			public MapWorkLevelLossConfig.Stat[] Stats;
		public MapWorkLevelLossConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			Stats = new MapWorkLevelLossConfig.Stat[reader.ReadInt32()];
			for (int i=0; i<Stats.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					Stats[i] = (MapWorkLevelLossConfig.Stat)MetaFactory.Create(10391);
					Stats[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10390;
		}
		
		public sealed class Stat : IMetadata, ILoadable
		{
				public int levelDiff;
				public int loss;
			public Stat()
			{
			}
			public void Load(IOctetsReader reader)
			{
				levelDiff = reader.ReadInt32();
				loss = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10391;
			}
		}
	}
}
