using System.IO;

namespace Client
{
    public static class ClientFileTools
    {
        /// <summary>
        /// Opens a file of the base path for reading; the caller disposes the stream.
        /// </summary>
        public static Stream OpenFileByStream(string fullpath)
        {
            return new FileStream(fullpath, FileMode.Open, FileAccess.Read, FileShare.Read);
        }
    }
}
