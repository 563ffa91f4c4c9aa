/*
 * Loads rows that each pair a level and a difficulty with a required power value, three shown
 * items with their probabilities, and two localized descriptions. The array is prefixed by a count
 * and each row by a presence flag. A row whose flag is false stays null.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkRequirePowerConfig : Config, ILoadable
	{
			public MapWorkRequirePowerConfig.Stat[] Stats;
		public MapWorkRequirePowerConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			Stats = new MapWorkRequirePowerConfig.Stat[reader.ReadInt32()];
			for (int i=0; i<Stats.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					Stats[i] = (MapWorkRequirePowerConfig.Stat)MetaFactory.Create(10395);
					Stats[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10394;
		}
		
		public sealed class Stat : IMetadata, ILoadable
		{
				public int level;
				public int difficulty;
				public int require_power;
				public int show_item1;
				public int item_prob1;
				public int show_item2;
				public int item_prob2;
				public int show_item3;
				public int item_prob3;
				public LocaleText item_desc1;
				public LocaleText item_desc2;
			public Stat()
			{
			}
			public void Load(IOctetsReader reader)
			{
				level = reader.ReadInt32();
				difficulty = reader.ReadInt32();
				require_power = reader.ReadInt32();
				// Each shown item is read immediately before its probability, so item and
				// probability alternate three times in the stream. The two description strings
				// come after all of the integers.
				show_item1 = reader.ReadInt32();
				item_prob1 = reader.ReadInt32();
				show_item2 = reader.ReadInt32();
				item_prob2 = reader.ReadInt32();
				show_item3 = reader.ReadInt32();
				item_prob3 = reader.ReadInt32();
				item_desc1.text = reader.ReadString();
				item_desc2.text = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10395;
			}
		}
	}
}
