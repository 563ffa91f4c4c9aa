/*
 * Decodes single bits with an adaptive probability, narrowing the Range and Code of a shared
 * Decoder and pulling in one byte from its Stream when Range drops below 2^24.
 */
namespace SevenZip.Compression.RangeCoder
{
	/// <summary>
	/// Adaptive probability of one bit, decoded through a range decoder.
	/// </summary>
	internal struct BitDecoder
	{
		public const int kNumBitModelTotalBits = 11;

		public const uint kBitModelTotal = 1u << kNumBitModelTotalBits;

		private const int kNumMoveBits = 5;

		private uint Prob;

		public void Init()
		{
			// 1024 of 2048, so both bits start equally likely.
			Prob = kBitModelTotal >> 1;
		}

		public uint Decode(Decoder rangeDecoder)
		{
			uint newBound = (rangeDecoder.Range >> kNumBitModelTotalBits) * Prob;
			uint bit;
			if (rangeDecoder.Code < newBound)
			{
				rangeDecoder.Range = newBound;
				// Prob is the chance of a 0 in 2048ths; a 0 moves it 1/32 of the way toward 2048,
				// and a 1 lowers it by 1/32 of itself.
				Prob += (kBitModelTotal - Prob) >> kNumMoveBits;
				bit = 0u;
			}
			else
			{
				rangeDecoder.Range -= newBound;
				rangeDecoder.Code -= newBound;
				Prob -= Prob >> kNumMoveBits;
				bit = 1u;
			}
			if (rangeDecoder.Range < Decoder.kTopValue)
			{
				rangeDecoder.Code = (rangeDecoder.Code << 8) | (byte)rangeDecoder.Stream.ReadByte();
				rangeDecoder.Range <<= 8;
			}
			return bit;
		}
	}
}
