/*
 * Binary-loaded weighted choice entry with metadata type code 10020. It holds an int value and a
 * weight that defaults to 1 and is returned by GetWeight for IWeightedObject consumers.
 */
using Unique;
using Unique.IO;
using static Unique.RandomUtility;

namespace Metadata
{
	public sealed class AIChangeTarget : IWeightedObject, ILoadable, IMetadata
	{
		public int newValue;
		public float weight;
		public AIChangeTarget()
		{
			this.weight = 1f;
		}
		public void Load(IOctetsReader reader)
		{
			this.newValue = reader.ReadInt32();
			this.weight = reader.ReadSingle();
		}
		public ushort GetMetadataType()
		{
			return 10020;
		}
		public float GetWeight()
		{
			return this.weight;
		}
	}
}
