/*
 * Acceleration tuning loaded from binary metadata; the field initializers are only defaults for an
 * instance that has not been loaded.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class AccelerationConfig : Config, ILoadable
	{
		public float[] distances = new float[0];

		public float maxSpeed = 0.1f;

		public float minSpeed = 0.01f;

		public float ignoreLimit = 0.03f;

		public float factorX = - 2.5408f;

		public float factorY = - 2.5408f;

		public float scope = 0.5f;

		public float[] coefficients = new float[0];

		public AccelerationConfig()
		{
		}

		/// <summary>
		/// The read order must match the data: a count and that many floats for distances, six
		/// single floats, then a count and the coefficients. A count of zero gives an empty array.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			this.distances = new float[reader.ReadInt32()];
			for (int i = 0; i < this.distances.Length; i++)
			{
				this.distances[i] = reader.ReadSingle();
			}
			this.maxSpeed = reader.ReadSingle();
			this.minSpeed = reader.ReadSingle();
			this.ignoreLimit = reader.ReadSingle();
			this.factorX = reader.ReadSingle();
			this.factorY = reader.ReadSingle();
			this.scope = reader.ReadSingle();
			this.coefficients = new float[reader.ReadInt32()];
			for (int j = 0; j < this.coefficients.Length; j++)
			{
				this.coefficients[j] = reader.ReadSingle();
			}
		}

		public override ushort GetMetadataType()
		{
			return 10000;
		}
	}
}
