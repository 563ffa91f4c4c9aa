/*
 * A small seedable pseudo-random generator in which each draw advances a 64-bit linear
 * congruential seed, and the range, bool, long and byte helpers all derive from nextInt().
 */
using System;

namespace LanraRel
{
	/// <summary>
	/// Being a struct, a copied Rand carries its own copy of the seed, so the copy replays the same
	/// sequence on its own.
	/// </summary>
	public struct Rand
	{
		private const long MULTIPLIER = 0x5DEECE66DL;

		private const long ADDEND = 0xBL;

		private long _seed;

		public Rand(long seed)
		{
			_seed = seed;
		}

		public long getSeed()
		{
			return _seed;
		}

		public void setSeed(long seed)
		{
			_seed = seed;
		}

		public int nextInt()
		{
			// The multiplication wraps on overflow in C#'s default unchecked context, and the
			// value returned is bits 16 to 47 of the new seed.
			_seed = _seed * MULTIPLIER + ADDEND;
			return (int)(_seed >> 16);
		}

		public int nextInt(int max)
		{
			// Masks the draw to a non-negative 31-bit value and scales it into [0, max), so a draw
			// of 0x40000000 with max 10 gives 10 * 2^30 >> 31 = 5.
			return (int)((long)(nextInt() & int.MaxValue) * max >> 31);
		}

		public int nextInt(int min, int max)
		{
			if (min > max)
			{
				int oldMin = min;
				min = max;
				max = oldMin;
			}
			// Both bounds are inclusive, so nextInt(1, 6) can return 6.
			return (int)((long)(nextInt() & int.MaxValue) * (max - min + 1) >> 31) + min;
		}

		public long nextLong()
		{
			return ((long)nextInt() << 32) + nextInt();
		}

		public bool nextBool()
		{
			return (nextInt() & 1) == 1;
		}

		public Octets nextOctets(Octets oct, int size)
		{
			oct.resize(size);
			byte[] bytes = oct.array();
			int i = 0;
			while (i < size)
			{
				int draw = nextInt();
				int bytesFromDraw = Math.Min(size - i, 4);
				while (--bytesFromDraw >= 0)
				{
					// Bytes go out low byte first, and each draw fills up to four bytes.
					bytes[i++] = (byte)draw;
					draw >>= 8;
				}
			}
			return oct;
		}

		public Octets nextOctets(int size)
		{
			return nextOctets(new Octets(size), size);
		}
	}
}
