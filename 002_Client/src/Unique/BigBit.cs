using System;
using System.Collections.Generic;

namespace Unique
{
	/// <summary>
	/// 定长位集合（BitCount位），按下标读写，可合并、比较。
	/// </summary>
	public class BigBit
	{
		public const int BitCount = 256;

		public BigBit(params int[] indexes)
		{
			if (null != indexes)
			{
				for (int i = 0; i < indexes.Length; ++i)
				{
					SetBit(indexes[i], true);
				}
			}
		}

		public void SetBit(int index, bool value)
		{
			_CheckIndex(index);
			if (value)
			{
				_words[index >> 5] |= 1u << (index & 31);
			}
			else
			{
				_words[index >> 5] &= ~(1u << (index & 31));
			}
		}

		public bool GetBit(int index)
		{
			_CheckIndex(index);
			return (_words[index >> 5] & (1u << (index & 31))) != 0;
		}

		/// <summary>
		/// Adds every bit of other to this one; returns this.
		/// </summary>
		public BigBit UnionValue(BigBit other)
		{
			if (null != other)
			{
				for (int i = 0; i < _words.Length; ++i)
				{
					_words[i] |= other._words[i];
				}
			}

			return this;
		}

		/// <summary>
		/// Replaces all bits: word i of data holds bits 32*i to 32*i+31; the rest become 0.
		/// </summary>
		public void Assign(uint[] data)
		{
			Array.Clear(_words, 0, _words.Length);
			if (null != data)
			{
				Array.Copy(data, _words, Math.Min(data.Length, _words.Length));
			}
		}

		/// <summary>
		/// Writes the lowest words into data, as many as it holds (Assign's layout).
		/// </summary>
		public void GetBits(ref uint[] data)
		{
			if (null == data)
			{
				data = new uint[_words.Length];
			}

			var count = Math.Min(data.Length, _words.Length);
			Array.Copy(_words, data, count);
			Array.Clear(data, count, data.Length - count);
		}

		public void Clear()
		{
			Array.Clear(_words, 0, _words.Length);
		}

		/// <summary>
		/// The indexes of the set bits, in increasing order.
		/// </summary>
		public IEnumerable<int> GetNonZeroIndexes()
		{
			for (int w = 0; w < _words.Length; ++w)
			{
				var word = _words[w];
				for (int b = 0; word != 0; ++b, word >>= 1)
				{
					if ((word & 1u) != 0)
					{
						yield return (w << 5) + b;
					}
				}
			}
		}

		public static bool operator ==(BigBit a, BigBit b)
		{
			if (ReferenceEquals(a, b))
			{
				return true;
			}

			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
			{
				return false;
			}

			for (int i = 0; i < a._words.Length; ++i)
			{
				if (a._words[i] != b._words[i])
				{
					return false;
				}
			}

			return true;
		}

		public static bool operator !=(BigBit a, BigBit b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == (obj as BigBit);
		}

		public override int GetHashCode()
		{
			var hash = 17;
			for (int i = 0; i < _words.Length; ++i)
			{
				hash = hash * 31 + (int)_words[i];
			}

			return hash;
		}

		private static void _CheckIndex(int index)
		{
			if (index < 0 || index >= BitCount)
			{
				throw new ArgumentOutOfRangeException("index", index, "BigBit index must be in 0.." + (BitCount - 1));
			}
		}

		private readonly uint[] _words = new uint[BitCount / 32];
	}
}
