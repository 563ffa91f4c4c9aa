/*
 * Holds a list of pet speech-bubble entries read from a binary stream. Each entry gives a pet id,
 * localized text, weight, duration, font size, pivot and a 3D offset.
 */
using System.Collections.Generic;
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class PetBubbleMetadata : ILoadable, IMetadata
	{
		public void Load(IOctetsReader reader)
		{
			int bubbleItemsCount = reader.ReadInt32();
			// The first Load creates the list with capacity for the count; later calls clear and
			// refill the same list, so other code holding a reference to it sees the new contents.
			if (this.bubbleItems == null)
			{
				this.bubbleItems = new List<PetBubbleMetadata.RandomPetBubbleItem>(bubbleItemsCount);
			}
			else
			{
				this.bubbleItems.Clear();
			}
			for (int i = 0; i < bubbleItemsCount; i++)
			{
				// A null placeholder is added first so that index i exists; an entry whose flag is
				// false stays null, keeping list indices in step with stream positions.
				this.bubbleItems.Add(null);
				if (reader.ReadBoolean())
				{
					this.bubbleItems[i] = (MetaFactory.Create(10484) as PetBubbleMetadata.RandomPetBubbleItem);
					this.bubbleItems[i].Load(reader);
				}
			}
		}
		public ushort GetMetadataType()
		{
			return 10483;
		}
		public List<PetBubbleMetadata.RandomPetBubbleItem> bubbleItems;
		public sealed class RandomPetBubbleItem : ILoadable, IMetadata
		{
			public void Load(IOctetsReader reader)
			{
				this.petid = reader.ReadInt32();
				this.text.text = reader.ReadString();
				this.clearOld = reader.ReadBoolean();
				this.onlyHostPet = reader.ReadBoolean();
				this.randomWeight = reader.ReadSingle();
				this.durationTime = reader.ReadSingle();
				this.fontSize = reader.ReadInt32();
				this.pivot = (UIWidget.Pivot)reader.ReadUInt16();
				this.offsetX = reader.ReadSingle();
				this.offsetY = reader.ReadSingle();
				this.offsetZ = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10484;
			}
			public int petid;
			public LocaleText text;
			public bool clearOld;
			public bool onlyHostPet;
			public float randomWeight;
			public float durationTime;
			public int fontSize;
			public UIWidget.Pivot pivot;
			public float offsetX;
			public float offsetY;
			public float offsetZ;
		}
	}
}
