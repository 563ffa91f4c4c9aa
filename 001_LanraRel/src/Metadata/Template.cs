using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// A metadata row kept by MetadataManager in the table of its class, keyed by id.
	/// </summary>
	public abstract class Template : IMetadata, ILoadable
	{
		public int id;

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
		/// True when other is a template of the same metadata type with the same id.
		/// </summary>
		public bool EqualsTo(IMetadata other)
		{
			Template template = other as Template;
			return template != null && template.GetMetadataType() == GetMetadataType() && template.id == id;
		}
	}
}
