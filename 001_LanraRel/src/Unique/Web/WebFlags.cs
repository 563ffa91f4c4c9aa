using System;

namespace Unique.Web
{
	/// <summary>
	/// How a load is done (request side) and the state it is in (upper-case, status side).
	/// </summary>
	[Flags]
	public enum WebFlags
	{
		None = 0,
		Assetbundle = 1 << 0,
		ByteDataRequest = 1 << 1,
		UseCache = 1 << 2,
		DontCache = 1 << 3,
		CacheWeak = 1 << 4,
		DontUseAssetBundleMemoryCache = 1 << 5,
		DontReportError = 1 << 6,
		DontRetry = 1 << 7,
		Delay = 1 << 8,
		Ping = 1 << 9,
		Scene = 1 << 10,
		UIMultable = 1 << 11,

		DOWNLOADING = 1 << 16,
		DONE = 1 << 17,
		ERROR = 1 << 18,
		NETWORK_ERROR = 1 << 19,
		EXPIRE_ERROR = 1 << 20,
		SERVER_ERROR = 1 << 21,
		ACTIVE = 1 << 22,
		CACHE_ENABLED = 1 << 28,
		AUTO_RECONNECT = 1 << 23,
		FOCUSED = 1 << 24,
		RELEASE = 1 << 25,
		IGNORE_SSL_CERT = 1 << 26,
		IGNORE_AUTO_DEPEND = 1 << 27,
	}

	/// <summary>
	/// How much loading may go on at once.
	/// </summary>
	public enum LoadLevel
	{
		Low,
		Normal,
		High,
	}

	/// <summary>
	/// Where a mapped file comes from.
	/// </summary>
	public enum LoadType
	{
		/// <summary>From the base URL, kept in the base path once fetched.</summary>
		Default,
		/// <summary>Already in the base path.</summary>
		Local,
		/// <summary>Downloaded later, in the background.</summary>
		Long,
		/// <summary>Not downloaded by the updater.</summary>
		Extern,
		/// <summary>Unpacked into the base path at install.</summary>
		Persistence,
	}

	/// <summary>
	/// What to load and how.
	/// </summary>
	public class WebArgument
	{
		public string localPath;
		public WebFlags flags;

		public override string ToString()
		{
			return string.Format( "[WebArgument localPath={0}, flags={1}]", localPath, flags );
		}
	}
}
