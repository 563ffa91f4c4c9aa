/*
 * Reads three floats into x, y and z, in that order. UILevelConfig builds all three of its light
 * arrays from these entries.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LightOfLevel : IMetadata, ILoadable
	{
			public float x;
			public float y;
			public float z;
		public LightOfLevel()
		{
		}
		public void Load(IOctetsReader reader)
		{
			x = reader.ReadSingle();
			y = reader.ReadSingle();
			z = reader.ReadSingle();
		}
		public ushort GetMetadataType()
		{
			return 10359;
		}
	}
}
