using System.IO;

namespace SevenZip.Compression.RangeCoder
{
	/// <summary>
	/// Range decoder: holds the current range and code read from the compressed stream.
	/// </summary>
	internal class Decoder
	{
		public const uint kTopValue = 1u << 24;

		public uint Range;

		public uint Code;

		public Stream Stream;
	}
}
