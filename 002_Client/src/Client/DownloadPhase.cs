/*
 * Download stages in declared order, mostly paired as downloading then downloaded for each file
 * kind, ending in Done or Error.
 */
namespace Client
{
    public enum DownloadPhase
    {
        Default,
        VersionFileDownloading,
        VersionFileDownloaded,
        ConfigFileDownloading,
        ConfigFileDownloaded,
        NoticeFileDownloading,
        NoticeFileDownloaded,
        ServerListFileDownloading,
        ServerListFileDownloaded,
        MappingFileDownloading,
        MappingFileDownloaded,
        /// <summary>
        /// Resources pass through wait, start, downloading and downloaded rather than a single
        /// pair.
        /// </summary>
        WaitForResourceStartDownload,
        StartDownloadResource,
        ResourcesDownloading,
        ResourcesDownloaded,
        DllVersionConfigDownloading,
        DllVersionConfigDownloaded,
        Done,
        Error
    }
}
