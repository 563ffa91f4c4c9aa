namespace Metadata
{
	/// <summary>
	/// A metadata record; its type number is the one MetaFactory creates it by.
	/// </summary>
	public interface IMetadata
	{
		ushort GetMetadataType();
	}
}
