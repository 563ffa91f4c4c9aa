/*
 * Loads three LightOfLevel arrays in the order level, boss, challenge. Each array is an Int32
 * count, and each element is a presence flag followed by three floats. Slots whose flag is false
 * stay null, and a count of zero gives an empty array.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class UILevelConfig : Config, ILoadable
	{
			public LightOfLevel[] lightOfLevel;
			public LightOfLevel[] lightOfBoss;
			public LightOfLevel[] lightOfChallenge;
		public UILevelConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			lightOfLevel = new LightOfLevel[reader.ReadInt32()];
			for (int i=0; i<lightOfLevel.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					lightOfLevel[i] = (LightOfLevel)MetaFactory.Create(10359);
					lightOfLevel[i].Load(reader);
				}
			}
			// All three arrays use the same element type code, so only their position in the
			// stream tells them apart.
			lightOfBoss = new LightOfLevel[reader.ReadInt32()];
			for (int i=0; i<lightOfBoss.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					lightOfBoss[i] = (LightOfLevel)MetaFactory.Create(10359);
					lightOfBoss[i].Load(reader);
				}
			}
			lightOfChallenge = new LightOfLevel[reader.ReadInt32()];
			for (int i=0; i<lightOfChallenge.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					lightOfChallenge[i] = (LightOfLevel)MetaFactory.Create(10359);
					lightOfChallenge[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10748;
		}
	}
}
