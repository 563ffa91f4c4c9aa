/*
 * Target-selection settings: a SelectTargetPriorities object, an integer further-selection
 * strategy and a per-career array of float weights, loaded from the reader. Clear resets them for
 * reuse.
 */
using System.IO;
using Unique.IO;

namespace Metadata
{
	public sealed class SelectTargetData : ILoadable, IMetadata
	{
		public SelectTargetData()
		{
			this.priorities = new SelectTargetPriorities();
			// There are four weights by default; Load replaces this array with one sized by the
			// stream.
			this.careerWeight = new float[4];
		}

		public void Clear()
		{
			this.priorities.Clear();
			this.furtherSelectStrategy = 0;
			// Clear keeps the current array length and sets each weight to zero.
			for (int i = 0; i < this.careerWeight.Length; i++)
			{
				this.careerWeight[i] = 0f;
			}
		}

		public void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.priorities = (MetaFactory.Create(10621) as SelectTargetPriorities);
				this.priorities.Load(reader);
			}
			this.furtherSelectStrategy = reader.ReadInt32();
			// The length comes from the stream. A count of 0 gives an empty array, and a negative
			// count throws.
			this.careerWeight = new float[reader.ReadInt32()];
			for (int i = 0; i < this.careerWeight.Length; i++)
			{
				this.careerWeight[i] = reader.ReadSingle();
			}
		}

		public ushort GetMetadataType()
		{
			return 10619;
		}

		public SelectTargetPriorities priorities;

		public int furtherSelectStrategy;

		public float[] careerWeight;
	}
}
