/*
 * Server name and description: Load reads the two texts and then the inherited id.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class ServerInformationTemplate : Template, ILoadable
	{
		public LocaleText name;

		public LocaleText description;

		public ServerInformationTemplate()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.name.text = reader.ReadString();
			this.description.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10625;
		}
	}
}
