/*
 * AI template that wraps an AIDescriptor. It reads the optional descriptor, then the text and id
 * fields declared in DisplayInfoTemplate, in that order, and reports type code 10024.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class AITemplate : DisplayInfoTemplate, ILoadable
	{
		public AIDescriptor descriptor;
		public AITemplate()
		{
			this.descriptor = new AIDescriptor();
		}
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.descriptor = (AIDescriptor)MetaFactory.Create(10021);
				this.descriptor.Load(reader);
			}
			this.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10024;
		}
	}
}
