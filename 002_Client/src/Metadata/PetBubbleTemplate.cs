/*
 * Wraps one optional PetBubbleMetadata block behind a presence flag, then reads the inherited id;
 * when the flag is false, petBubble stays null.
 */
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class PetBubbleTemplate : Template, ILoadable
	{
		public PetBubbleTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.petBubble = (MetaFactory.Create(10483) as PetBubbleMetadata);
				this.petBubble.Load(reader);
			}
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10485;
		}
		public PetBubbleMetadata petBubble;
	}
}
