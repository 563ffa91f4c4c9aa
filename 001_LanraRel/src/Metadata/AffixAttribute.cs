/*
 * Reads one affix attribute from a stream as a string key, a flag and a float, in that order.
 * StageAffixElement builds its attributes list from these entries.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class AffixAttribute : IMetadata, ILoadable
	{
			public string attr_key;
			public bool absolute;
			public float value;
		public AffixAttribute()
		{
		}
		public void Load(IOctetsReader reader)
		{
			attr_key = reader.ReadString();
			absolute = reader.ReadBoolean();
			value = reader.ReadSingle();
		}
		public ushort GetMetadataType()
		{
			return 10018;
		}
	}
}
