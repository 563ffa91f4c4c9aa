/*
 * Reads an id and a difficulty as two Int32 values. UILevelParamConfig loads its two optional
 * level entries through this type.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LevelItem : IMetadata, ILoadable
	{
			public int id;
			public int difficulty;
		public LevelItem()
		{
		}
		public void Load(IOctetsReader reader)
		{
			id = reader.ReadInt32();
			difficulty = reader.ReadInt32();
		}
		public ushort GetMetadataType()
		{
			return 10357;
		}
	}
}
