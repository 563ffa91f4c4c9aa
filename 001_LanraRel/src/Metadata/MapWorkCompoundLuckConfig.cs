/*
 * Loads an array of stat rows, each holding luck1, luck2, targetLuck and probability as Int32
 * values, in that order. The array begins with an Int32 count and each row with a presence flag. A
 * false flag leaves that slot null, so anything reading Stats has to skip nulls.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkCompoundLuckConfig : Config, ILoadable
	{
			public MapWorkCompoundLuckConfig.Stat[] Stats;
		public MapWorkCompoundLuckConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			Stats = new MapWorkCompoundLuckConfig.Stat[reader.ReadInt32()];
			for (int i=0; i<Stats.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					Stats[i] = (MapWorkCompoundLuckConfig.Stat)MetaFactory.Create(10386);
					Stats[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10385;
		}
		
		public sealed class Stat : IMetadata, ILoadable
		{
				public int luck1;
				public int luck2;
				public int targetLuck;
				public int probability;
			public Stat()
			{
			}
			public void Load(IOctetsReader reader)
			{
				luck1 = reader.ReadInt32();
				luck2 = reader.ReadInt32();
				targetLuck = reader.ReadInt32();
				probability = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10386;
			}
		}
	}
}
