using System.Collections.Generic;
using System.IO;

namespace Unique
{
    /// <summary>
    /// Writes a whole file so that a crash leaves either the old file or the new one: the data
    /// goes to path + ".tmp" first, which then replaces the file. Missing folders are created.
    /// </summary>
    public static class FileTools
    {
        public static void WriteAllBytesSafely(string path, byte[] bytes)
        {
            _Replace(path, tmp => File.WriteAllBytes(tmp, bytes));
        }

        public static void WriteAllTextSafely(string path, string text)
        {
            _Replace(path, tmp => File.WriteAllText(tmp, text));
        }

        public static void WriteAllLinesSafely(string path, IEnumerable<string> lines)
        {
            _Replace(path, tmp => File.WriteAllLines(tmp, lines));
        }

        private static void _Replace(string path, System.Action<string> write)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            string tmp = path + ".tmp";
            write(tmp);
            File.Move(tmp, path, true);
        }
    }
}
