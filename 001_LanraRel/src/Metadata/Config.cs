using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// A metadata record of which MetadataManager keeps one per class.
	/// </summary>
	public abstract class Config : IMetadata, ILoadable
	{
		public virtual void Load(IOctetsReader reader)
		{
			throw new System.NotImplementedException("This method should be override~");
		}

		public virtual void Save(IOctetsWriter writer)
		{
			throw new System.NotImplementedException("This method should be override~");
		}

		public virtual ushort GetMetadataType()
		{
			throw new System.NotImplementedException("This method should be override~");
		}

		/// <summary>
		/// True when other is a config of the same metadata type.
		/// </summary>
		public bool EqualsTo(IMetadata other)
		{
			Config config = other as Config;
			return config != null && config.GetMetadataType() == GetMetadataType();
		}
	}
}
