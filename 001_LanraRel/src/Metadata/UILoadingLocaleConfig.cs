/*
 * Reads two localized strings, rank first and then cp, into their LocaleText fields. The config
 * holds nothing else.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class UILoadingLocaleConfig : Config, ILoadable
	{
			public LocaleText rank;
			public LocaleText cp;
		public UILoadingLocaleConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			rank.text = reader.ReadString();
			cp.text = reader.ReadString();
		}
		public override ushort GetMetadataType()
		{
			return 10753;
		}
	}
}
