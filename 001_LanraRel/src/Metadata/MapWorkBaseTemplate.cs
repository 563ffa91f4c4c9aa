/*
 * Reads a localized stage name, a boss id and a stage id, and then the template id last, in that
 * order.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkBaseTemplate : Template, ILoadable
	{
			public LocaleText stageName;
			public int bossId;
			public int stage_id;
		public MapWorkBaseTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			stageName.text = reader.ReadString();
			bossId = reader.ReadInt32();
			stage_id = reader.ReadInt32();
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10382;
		}
	}
}
