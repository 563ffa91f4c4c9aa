/*
 * Reads a minimum and a maximum luck value, then the template id, all as Int32 values in that
 * order.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkQualityTemplate : Template, ILoadable
	{
			public int min_lck;
			public int max_lck;
		public MapWorkQualityTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			min_lck = reader.ReadInt32();
			max_lck = reader.ReadInt32();
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10393;
		}
	}
}
