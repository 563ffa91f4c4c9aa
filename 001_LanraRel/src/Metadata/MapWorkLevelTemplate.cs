/*
 * Reads one level's values in declaration order, with the template id read last.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkLevelTemplate : Template, ILoadable
	{
			public int next_level_exp;
			public int max_exp;
			public int map_bag;
			public int mf_limit;
			public long critical_rate;
			public int map_shop;
			public LocaleText new_affixs;
			public LocaleText level_desc;
		public MapWorkLevelTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			next_level_exp = reader.ReadInt32();
			max_exp = reader.ReadInt32();
			map_bag = reader.ReadInt32();
			mf_limit = reader.ReadInt32();
			// critical_rate is the only field read with ReadInt64. It has to be read the same way
			// it was written; any other read would misalign every field after it.
			critical_rate = reader.ReadInt64();
			map_shop = reader.ReadInt32();
			new_affixs.text = reader.ReadString();
			level_desc.text = reader.ReadString();
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10392;
		}
	}
}
