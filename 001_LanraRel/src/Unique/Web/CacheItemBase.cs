namespace Unique.Web
{
	/// <summary>
	/// A file kept in the local cache, as WebManager's cache events name it. This Web system reads
	/// the base path directly and keeps no cache items, so those events are not raised.
	/// </summary>
	public abstract class CacheItemBase
	{
	}
}
