/*
 * A Downloader whose only override, _CanDownload, accepts mapping entries with idExpansion zero
 * and rejects all others.
 */
using Unique;
namespace Client
{
    public class DownloaderSettings : Downloader
    {
		protected static readonly string _appName = "update.apk";
        public DownloaderSettings()
        {
        }

        protected override bool _CanDownload(Unique.Web.MappingInfo info)
        {
			if (info.idExpansion == 0) {
				return true;
			}
            return false;
        }
    }
}
