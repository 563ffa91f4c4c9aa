using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Wwise Unity Interface : Static functions used throughout
/// </summary>
public class AkUtilities
{
    /// <summary>
    /// Hash function generator (same used in the SoundEngine)
    /// </summary>
    public class ShortIDGenerator
    {
        static byte s_hashSize = 32;
        static uint s_mask = ((1u << 32) - 1);

        static public byte HashSize
        {
            get
            {
                return s_hashSize;
            }
            set
            {
				UInt64 value64 = value;
				s_hashSize = (byte) value64;
                s_mask =    (1u << s_hashSize) - 1;
            }
        }

        public static uint Compute(string in_name)
        {
            // Lowercased so names differing only in case share one ID.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(in_name.ToLower());
            uint hash = 2166136261; /* FNV1 hash init*/
            for (int i = 0; i < bytes.Length; i++)
            {
                // Multiply before XOR (FNV-1) so IDs match the engine's.
                hash *= 16777619;
                hash ^= bytes[i];
            }
            // Smaller sizes fold high bits into low, e.g. size 30 gives (hash >> 30) ^ (hash &
            // 0x3FFFFFFF).
            return ((s_hashSize == 32) ? hash : ((hash >> s_hashSize) ^ (hash & s_mask)));
        }
    }
}
