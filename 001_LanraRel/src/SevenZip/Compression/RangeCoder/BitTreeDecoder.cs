/*
 * Decodes fixed-width symbols bit by bit through a binary tree of adaptive bit models, driven by a
 * range decoder. Init resets the models and must run before decoding. Decode reads the most
 * significant bit first and ReverseDecode the least significant first. The static overload does
 * the same over a shared model array starting at an offset.
 */
namespace SevenZip.Compression.RangeCoder
{
	internal struct BitTreeDecoder
	{
		private BitDecoder[] Models;

		private int NumBitLevels;

		public BitTreeDecoder(int numBitLevels)
		{
			NumBitLevels = numBitLevels;
			// Tree nodes use indices 1 to 2^n−1, and slot 0 is never touched, which is why Init
			// starts at 1.
			Models = new BitDecoder[1 << numBitLevels];
		}

		public void Init()
		{
			for (uint i = 1u; i < 1 << NumBitLevels; i++)
			{
				Models[i].Init();
			}
		}

		public uint Decode(Decoder rangeDecoder)
		{
			uint index = 1u;
			for (int bitIndex = NumBitLevels; bitIndex > 0; bitIndex--)
			{
				index = (index << 1) + Models[index].Decode(rangeDecoder);
			}
			// The index starts at 1 and gains n bits, ending in [2^n, 2^(n+1)), so subtracting 2^n
			// leaves the symbol; e.g. n=3 with bits 1,0,1 gives index 1101b=13 and symbol 5.
			return index - (uint)(1 << NumBitLevels);
		}

		public uint ReverseDecode(Decoder rangeDecoder)
		{
			uint index = 1u;
			uint symbol = 0u;
			for (int i = 0; i < NumBitLevels; i++)
			{
				uint bit = Models[index].Decode(rangeDecoder);
				index <<= 1;
				index += bit;
				// Bit i is placed at position i, so the first bit decoded becomes the lowest bit
				// of the symbol.
				symbol |= bit << (i & 0x1F);
			}
			return symbol;
		}

		public static uint ReverseDecode(BitDecoder[] Models, uint startIndex, Decoder rangeDecoder, int NumBitLevels)
		{
			uint index = 1u;
			uint symbol = 0u;
			for (int i = 0; i < NumBitLevels; i++)
			{
				uint bit = Models[startIndex + index].Decode(rangeDecoder);
				index <<= 1;
				index += bit;
				symbol |= bit << (i & 0x1F);
			}
			return symbol;
		}
	}
}
