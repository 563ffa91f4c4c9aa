using System;

namespace LanraRel
{
	/// <summary>
	/// Growable byte buffer: a backing array of which the first size() bytes are in use.
	/// </summary>
	public class Octets
	{
		/// <summary>End-of-bean byte.</summary>
		public const int MARSHAL0 = 0;
		/// <summary>Wire kind of a number.</summary>
		public const int MARSHALn = 0;
		/// <summary>Wire kind of length-prefixed bytes (string or Octets).</summary>
		public const int MARSHALs = 1;
		/// <summary>Wire kind of a list, map or float, followed by a subtype byte.</summary>
		public const int MARSHALc = 3;

		protected byte[] _buffer;
		protected int _count;

		public Octets() : this(0)
		{
		}

		/// <summary>
		/// Reserves capacity only; the new buffer is empty.
		/// </summary>
		public Octets(int capacity)
		{
			_buffer = new byte[capacity];
		}

		public Octets(Octets copy) : this(copy._buffer, 0, copy._count)
		{
		}

		public Octets(byte[] data) : this(data, 0, data.Length)
		{
		}

		protected Octets(byte[] data, int pos, int len)
		{
			_buffer = new byte[len];
			Buffer.BlockCopy(data, pos, _buffer, 0, len);
			_count = len;
		}

		/// <summary>
		/// The backing array itself; only its first size() bytes are meaningful.
		/// </summary>
		public byte[] array()
		{
			return _buffer;
		}

		public int size()
		{
			return _count;
		}

		public bool empty()
		{
			return _count == 0;
		}

		public void clear()
		{
			_count = 0;
		}

		/// <summary>
		/// Sets the size; bytes gained are zero.
		/// </summary>
		public void resize(int size)
		{
			_reserve(size);
			if (size > _count)
			{
				Array.Clear(_buffer, _count, size - _count);
			}
			_count = size;
		}

		/// <summary>
		/// Copies o's bytes into this buffer.
		/// </summary>
		public Octets replace(Octets o)
		{
			int n = o._count;
			_count = 0;
			return append(o._buffer, 0, n);
		}

		/// <summary>
		/// Exchanges contents with o.
		/// </summary>
		public Octets swap(Octets o)
		{
			byte[] b = _buffer;
			_buffer = o._buffer;
			o._buffer = b;
			int c = _count;
			_count = o._count;
			o._count = c;
			return this;
		}

		/// <summary>
		/// Takes buf as the backing array, without copying, holding its first size bytes.
		/// </summary>
		public Octets wraps(byte[] buf, int size)
		{
			_buffer = buf;
			_count = size;
			return this;
		}

		/// <summary>
		/// Adds o's bytes at the end of this buffer and returns this buffer.
		/// </summary>
		public Octets append(Octets o)
		{
			return append(o._buffer, 0, o._count);
		}

		public Octets append(byte[] data, int pos, int len)
		{
			_reserve(_count + len);
			Buffer.BlockCopy(data, pos, _buffer, _count, len);
			_count += len;
			return this;
		}

		/// <summary>
		/// Removes the bytes [from, to) and moves the rest down.
		/// </summary>
		public Octets erase(int from, int to)
		{
			Buffer.BlockCopy(_buffer, to, _buffer, from, _count - to);
			_count -= to - from;
			return this;
		}

		/// <summary>
		/// A new array holding a copy of the first size() bytes.
		/// </summary>
		public byte[] getBytes()
		{
			byte[] b = new byte[_count];
			Buffer.BlockCopy(_buffer, 0, b, 0, _count);
			return b;
		}

		protected void _reserve(int size)
		{
			if (size > _buffer.Length)
			{
				Array.Resize(ref _buffer, Math.Max(size, _buffer.Length * 2));
			}
		}
	}
}
