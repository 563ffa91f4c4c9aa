using System.Text;

namespace Unique
{
    public enum BundleFormat
    {
        None,
        Gzip,
        LZ4,
    }

    public static class BundleTools
    {
        /// <summary>
        /// The packing of downloaded bytes: gzip by its magic number, an asset bundle ("UnityFS")
        /// whose header flags name LZ4 or LZ4HC blocks; anything else is None.
        /// </summary>
        public static BundleFormat GetBundleFormat(byte[] bytes)
        {
            if (bytes.Length >= 2 && bytes[0] == 0x1f && bytes[1] == 0x8b)
            {
                return BundleFormat.Gzip;
            }

            // UnityFS\0, uint32 version, two zero-ended version strings, int64 size, uint32
            // compressed and uncompressed block-info sizes, uint32 flags (all big-endian).
            const string signature = "UnityFS\0";
            if (bytes.Length < signature.Length + 4 || Encoding.ASCII.GetString(bytes, 0, signature.Length) != signature)
            {
                return BundleFormat.None;
            }

            int offset = signature.Length + 4;
            for (int i = 0; i < 2; i++)
            {
                while (offset < bytes.Length && bytes[offset] != 0)
                {
                    offset++;
                }
                offset++;
            }

            offset += 8 + 4 + 4;
            if (offset + 4 > bytes.Length)
            {
                return BundleFormat.None;
            }

            int compression = bytes[offset + 3] & 0x3f;
            return compression == 2 || compression == 3 ? BundleFormat.LZ4 : BundleFormat.None;
        }
    }
}
