/*
 * Loads a template that holds luck entries, each carrying award data and its own nested array of
 * item drops. Both levels use the same layout: an Int32 count, then a presence flag before each
 * element. A slot whose flag is false stays null. The nested objects are created by MetaFactory
 * from the codes the nested types return.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapTowerLuckDropsTemplate : Template, ILoadable
	{
			public MapTowerLuckDropsTemplate.Luck[] lucks;
		public MapTowerLuckDropsTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			lucks = new MapTowerLuckDropsTemplate.Luck[reader.ReadInt32()];
			for (int i=0; i<lucks.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					lucks[i] = (MapTowerLuckDropsTemplate.Luck)MetaFactory.Create(10379);
					lucks[i].Load(reader);
				}
			}
			// The template id comes after all luck entries in the stream, so it has to be read
			// last.
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10377;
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
				return 10378;
			}
		}
		
		public sealed class Luck : IMetadata, ILoadable
		{
				public int luck;
				public int awardId;
				public bool show;
				public int profit;
				public MapTowerLuckDropsTemplate.Drop[] drops;
			public Luck()
			{
			}
			public void Load(IOctetsReader reader)
			{
				luck = reader.ReadInt32();
				awardId = reader.ReadInt32();
				show = reader.ReadBoolean();
				profit = reader.ReadInt32();
				// Each luck entry's drops are read right after its profit value and before the
				// next luck entry starts. Reordering these reads would misalign every entry that
				// follows.
				drops = new MapTowerLuckDropsTemplate.Drop[reader.ReadInt32()];
				for (int i=0; i<drops.Length; i++)
				{
					if (reader.ReadBoolean())
					{
						drops[i] = (MapTowerLuckDropsTemplate.Drop)MetaFactory.Create(10378);
						drops[i].Load(reader);
					}
				}
			}
			public ushort GetMetadataType()
			{
				return 10379;
			}
		}
	}
}
