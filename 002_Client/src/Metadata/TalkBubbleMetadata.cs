/*
 * Talk-bubble definition: a list of RandomBubbleItem entries plus a reset count. Each entry
 * carries localized text, a weight, a duration, career filters, a font size, a pivot, time bounds
 * and offsets. Load reads the item count, then each item behind its own presence flag, then
 * resetTimes. Each item reads its own fields in declaration order.
 */
using System.Collections.Generic;
using System.IO;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class TalkBubbleMetadata : ILoadable, IMetadata
	{
		public TalkBubbleMetadata()
		{
		}

		public void Load(IOctetsReader reader)
		{
			// If the list exists it is reused and cleared; otherwise it is created with the read
			// count as its capacity.
			int bubbleItemsCount = reader.ReadInt32();
			if (this.bubbleItems == null)
			{
				this.bubbleItems = new List<TalkBubbleMetadata.RandomBubbleItem>(bubbleItemsCount);
			}
			else
			{
				this.bubbleItems.Clear();
			}
			for (int i = 0; i < bubbleItemsCount; i++)
			{
				// A null slot is appended first so the index lines up. An item whose presence flag
				// is false stays null, so list positions still match the stream.
				this.bubbleItems.Add(null);
				if (reader.ReadBoolean())
				{
					// 10705 is the id that RandomBubbleItem reports from GetMetadataType, so the
					// factory builds that type here.
					this.bubbleItems[i] = (MetaFactory.Create(10705) as TalkBubbleMetadata.RandomBubbleItem);
					this.bubbleItems[i].Load(reader);
				}
			}
			this.resetTimes = reader.ReadInt32();
		}

		public ushort GetMetadataType()
		{
			return 10704;
		}

		public List<TalkBubbleMetadata.RandomBubbleItem> bubbleItems;

		public int resetTimes;

		public sealed class RandomBubbleItem : ILoadable, IMetadata
		{
			public RandomBubbleItem()
			{
				// Both time bounds start at -1 until Load overwrites them.
				this.minTimes = -1f;
				this.maxTimes = -1f;
			}

			public void Load(IOctetsReader reader)
			{
				this.text.text = reader.ReadString();
				this.clearOld = reader.ReadBoolean();
				this.randomWeight = reader.ReadSingle();
				this.durationTime = reader.ReadSingle();
				// Both career enums, and the pivot below, are stored as 16-bit unsigned values and
				// cast straight to their enums.
				this.selfCareer = (BubbleCareerEnum)reader.ReadUInt16();
				this.hostCareer = (BubbleCareerEnum)reader.ReadUInt16();
				this.fontSize = reader.ReadInt32();
				this.pivot = (UIWidget.Pivot)reader.ReadUInt16();
				this.minTimes = reader.ReadSingle();
				this.maxTimes = reader.ReadSingle();
				this.offsetX = reader.ReadSingle();
				this.offsetY = reader.ReadSingle();
				this.offsetZ = reader.ReadSingle();
				this.layer = reader.ReadInt32();
			}

			public ushort GetMetadataType()
			{
				return 10705;
			}

			public LocaleText text;

			public bool clearOld;

			public float randomWeight;

			public float durationTime;

			public BubbleCareerEnum selfCareer;

			public BubbleCareerEnum hostCareer;

			public int fontSize;

			public UIWidget.Pivot pivot;

			public float minTimes;

			public float maxTimes;

			public float offsetX;

			public float offsetY;

			public float offsetZ;

			/// <summary>
			/// This item's own layer field, read last by Load.
			/// </summary>
			public int layer;
		}
	}
}
