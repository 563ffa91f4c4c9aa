using System.IO;

namespace Unique.Web
{
	/// <summary>
	/// One mapped file: its local path, the stored name carrying its digest
	/// ("localPath@digest"), where it loads from and its sizes.
	/// </summary>
	public class MappingInfo
	{
		public const char DigestSeparator = '@';

		public MappingInfo(string localPath, string digest, LoadType loadType, long selfSize, long compressedSize, long totalSize, int idExpansion)
		{
			this.localPath = localPath;
			this.digest = digest ?? string.Empty;
			localPathWithDigest = string.IsNullOrEmpty( digest ) ? localPath : localPath + DigestSeparator + digest;
			this.loadType = loadType;
			this.selfSize = selfSize;
			this.compressedSize = compressedSize;
			this.totalSize = totalSize;
			this.idExpansion = idExpansion;
		}

		public void SetLoadType(LoadType loadType)
		{
			this.loadType = loadType;
		}

		/// <summary>
		/// Where the file is kept in the base path.
		/// </summary>
		public string GetFullPath()
		{
			return Path.Combine( WebManager.GetBasePath(), localPathWithDigest );
		}

		public override string ToString()
		{
			return string.Format( "[MappingInfo {0}, loadType={1}, selfSize={2}]", localPathWithDigest, loadType, selfSize );
		}

		public readonly string localPath;
		public readonly string digest;
		public readonly string localPathWithDigest;
		public LoadType loadType { get; private set; }
		public readonly long selfSize;
		public readonly long compressedSize;
		public readonly long totalSize;
		public readonly int idExpansion;
	}
}
