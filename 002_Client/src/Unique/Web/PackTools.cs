using System.IO;

namespace Unique.Web
{
    public static class PackTools
    {
        /// <summary>
        /// Deletes the stored copies of mapped files that carry another digest than the mapping's
        /// ("path@old" beside "path@new"); files the mapping does not name are left alone.
        /// </summary>
        public static void RemoveOutdatedResources()
        {
            string basePath = WebManager.GetBasePath();
            if (!Directory.Exists(basePath))
            {
                return;
            }

            MappingDB db = WebManager.GetMappingDB();
            foreach (string file in Directory.GetFiles(basePath, "*" + MappingInfo.DigestSeparator + "*", SearchOption.AllDirectories))
            {
                string stored = Path.GetRelativePath(basePath, file).Replace('\\', '/');
                string localPath;
                MappingInfo info;
                if (PathTools.ExtractLocalPath(stored, out localPath) && db.TryGetMappingInfo(localPath, out info) && info.localPathWithDigest != stored)
                {
                    File.Delete(file);
                }
            }
        }
    }
}
