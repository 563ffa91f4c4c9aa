/*
 * Reads a single string into the text of upload_url. That one value is the whole content of this
 * config.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LogUploaderConfig : Config, ILoadable
	{
			public LocaleText upload_url;
		public LogUploaderConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			upload_url.text = reader.ReadString();
		}
		public override ushort GetMetadataType()
		{
			return 10370;
		}
	}
}
