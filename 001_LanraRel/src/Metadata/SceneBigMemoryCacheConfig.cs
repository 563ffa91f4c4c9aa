/*
 * Configuration holding a list of local paths loaded from binary metadata.
 */
using Metadata;
using Unique;
using Unique.IO;

namespace Metadata
{
	public sealed class SceneBigMemoryCacheConfig : Config, ILoadable
	{
        public string[] cacheable_local_paths;

        public SceneBigMemoryCacheConfig()
		{

		}

		public override void Load(IOctetsReader reader)
		{
			// The stream holds an Int32 count followed by that many strings. A zero count yields
			// an empty array, and a negative count makes the allocation throw.
			cacheable_local_paths = new string[reader.ReadInt32()];
			for (int i = 0; i < cacheable_local_paths.Length; i++)
			{
				cacheable_local_paths[i] = reader.ReadString();
			}
		}

		public override ushort GetMetadataType()
		{
			return 10608;
		}
	}
}
