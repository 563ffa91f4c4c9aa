using System.Security.Cryptography;
using System.Text;

namespace Unique
{
    /// <summary>
    /// MD5 digests as the version and mapping files list them: 32 lower-case hex digits.
    /// </summary>
    public class Md5sum
    {
        public static readonly Md5sum Instance = new Md5sum();

        public string GetHexDigest32(byte[] bytes)
        {
            byte[] hash = MD5.HashData(bytes);
            StringBuilder hex = new StringBuilder(32);
            foreach (byte b in hash)
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }

        /// <summary>
        /// The digest of a downloaded asset or parameter file, in the same form.
        /// </summary>
        public string GetAssetDigest(byte[] bytes)
        {
            return GetHexDigest32(bytes);
        }
    }
}
