/*
 * Holds two localized button texts, read from a binary reader in field order and reported with
 * metadata type code 10755.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UIMessageLocaleConfig : Config, ILoadable
	{
		// BEGIN PROPERTIES

		public LocaleText ok_text;
		public LocaleText cancel_text;
		// END PROPERTIES

		public override void Load(IOctetsReader reader)
		{
			// READ PROPERTIES

			ok_text.text = reader.ReadString();
			cancel_text.text = reader.ReadString();
		}

		public override ushort GetMetadataType()
		{
			return 10755;
		}
	}
}
