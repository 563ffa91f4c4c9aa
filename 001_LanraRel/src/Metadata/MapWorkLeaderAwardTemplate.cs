/*
 * Loads a template of luck entries, each with its own array of item drops and their probabilities.
 * Both arrays are prefixed by a count and have a presence flag before each element, so absent
 * slots stay null. Nested objects come from MetaFactory through their own type codes.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkLeaderAwardTemplate : Template, ILoadable
	{
			public MapWorkLeaderAwardTemplate.Luck[] lucks;
		public MapWorkLeaderAwardTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			lucks = new MapWorkLeaderAwardTemplate.Luck[reader.ReadInt32()];
			for (int i=0; i<lucks.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					lucks[i] = (MapWorkLeaderAwardTemplate.Luck)MetaFactory.Create(10389);
					lucks[i].Load(reader);
				}
			}
			// The template id is read only after every luck entry and all of its drops have been
			// consumed.
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10387;
		}
		
		public sealed class Drop : IMetadata, ILoadable
		{
				public int itemId;
				public int prob;
			public Drop()
			{
			}
			public void Load(IOctetsReader reader)
			{
				itemId = reader.ReadInt32();
				prob = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10388;
			}
		}
		
		public sealed class Luck : IMetadata, ILoadable
		{
				public int luck;
				public MapWorkLeaderAwardTemplate.Drop[] drops;
			public Luck()
			{
			}
			public void Load(IOctetsReader reader)
			{
				luck = reader.ReadInt32();
				// These drops belong to this luck entry and are read right after its luck value,
				// before the next entry starts.
				drops = new MapWorkLeaderAwardTemplate.Drop[reader.ReadInt32()];
				for (int i=0; i<drops.Length; i++)
				{
					if (reader.ReadBoolean())
					{
						drops[i] = (MapWorkLeaderAwardTemplate.Drop)MetaFactory.Create(10388);
						drops[i].Load(reader);
					}
				}
			}
			public ushort GetMetadataType()
			{
				return 10389;
			}
		}
	}
}
