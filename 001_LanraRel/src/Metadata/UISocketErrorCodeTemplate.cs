/*
 * Pairs an id with a localized description. Load reads the description string before the int id,
 * and the stream must hold them in that order.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UISocketErrorCodeTemplate : global::Metadata.Template, global::Metadata.ILoadable
	{
		public global::Metadata.LocaleText description;

		public UISocketErrorCodeTemplate()
		{
		}

		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.description.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10764;
		}
	}
}
