using System;
using System.Buffers.Binary;
using System.Text;

namespace LanraRel
{
	/// <summary>
	/// Octets with a read position: writes append at the end, reads take from position() and throw
	/// MarshalEOFException past the end. Beans marshal themselves through it.
	/// </summary>
	/// <remarks>
	/// Byte layouts the beans leave open, chosen as the plainest that fit them: a UInt is unsigned
	/// LEB128 (7 bits a byte, low group first, at most 5 bytes for 32 bits); a number (int or long)
	/// is signed LEB128, so 1 is the single byte 0x01 as the bools written by marshal1(1) need;
	/// floats and doubles are IEEE-754 big-endian like marshal2; strings are a UInt byte count and
	/// UTF-8. Element kinds inside lists and maps: 0 number, 1 bytes, 2 bean, 4 float, 5 double.
	/// </remarks>
	public class OctetsStream : Octets
	{
		private int _pos;

		public OctetsStream()
		{
		}

		/// <summary>
		/// Reserves capacity only; the new stream is empty.
		/// </summary>
		public OctetsStream(int capacity) : base(capacity)
		{
		}

		public OctetsStream(byte[] data) : base(data)
		{
		}

		/// <summary>
		/// A copy of data[pos, pos + len), read from its start.
		/// </summary>
		public OctetsStream(byte[] data, int pos, int len) : base(data, pos, len)
		{
		}

		/// <summary>
		/// A stream reading o's bytes in place, from the start.
		/// </summary>
		public static OctetsStream wrap(Octets o)
		{
			OctetsStream os = new OctetsStream();
			os.wraps(o.array(), o.size());
			return os;
		}

		public int position()
		{
			return _pos;
		}

		public void setPosition(int pos)
		{
			_pos = pos;
		}

		public int remain()
		{
			return _count - _pos;
		}

		public bool eos()
		{
			return _pos >= _count;
		}

		/// <summary>
		/// Writes the low byte of b.
		/// </summary>
		public OctetsStream marshal1(int b)
		{
			_reserve(_count + 1);
			_buffer[_count++] = (byte)b;
			return this;
		}

		/// <summary>
		/// Writes the low 16 bits of v, high byte first.
		/// </summary>
		public OctetsStream marshal2(int v)
		{
			_reserve(_count + 2);
			_buffer[_count++] = (byte)(v >> 8);
			_buffer[_count++] = (byte)v;
			return this;
		}

		public OctetsStream marshalUInt(int v)
		{
			uint u = (uint)v;
			while (u >= 0x80)
			{
				marshal1((int)(u | 0x80));
				u >>= 7;
			}
			return marshal1((int)u);
		}

		/// <summary>
		/// Writes v as a UInt into the bytes just before endPos, leaving size() as it is, and
		/// returns how many bytes it took.
		/// </summary>
		public int marshalUIntBack(int endPos, int v)
		{
			int n = 1;
			for (uint u = (uint)v; u >= 0x80; u >>= 7)
			{
				++n;
			}
			int p = endPos - n;
			uint w = (uint)v;
			for (int i = 0; i < n; ++i)
			{
				_buffer[p + i] = (byte)(i < n - 1 ? (w & 0x7F) | 0x80 : w);
				w >>= 7;
			}
			return n;
		}

		public OctetsStream marshal(int v)
		{
			return marshal((long)v);
		}

		public OctetsStream marshal(long v)
		{
			for (;;)
			{
				int b = (int)(v & 0x7F);
				v >>= 7;
				if ((v == 0 && (b & 0x40) == 0) || (v == -1 && (b & 0x40) != 0))
				{
					return marshal1(b);
				}
				marshal1(b | 0x80);
			}
		}

		public OctetsStream marshal(float v)
		{
			_reserve(_count + 4);
			BinaryPrimitives.WriteSingleBigEndian(new Span<byte>(_buffer, _count, 4), v);
			_count += 4;
			return this;
		}

		public OctetsStream marshal(string v)
		{
			byte[] b = Encoding.UTF8.GetBytes(v);
			marshalUInt(b.Length);
			append(b, 0, b.Length);
			return this;
		}

		public OctetsStream marshal(Octets o)
		{
			marshalUInt(o.size());
			append(o);
			return this;
		}

		/// <summary>
		/// Writes the bean's fields and its end byte, with no length before them.
		/// </summary>
		public OctetsStream marshal(IBean b)
		{
			b.marshal(this);
			return this;
		}

		/// <summary>
		/// The next byte, 0..255.
		/// </summary>
		public int unmarshalUInt1()
		{
			_need(1);
			return _buffer[_pos++];
		}

		public int unmarshalUInt()
		{
			uint r = 0;
			for (int shift = 0; shift < 35; shift += 7)
			{
				int b = unmarshalUInt1();
				r |= (uint)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
				{
					return (int)r;
				}
			}
			throw new MarshalException("UInt longer than 5 bytes");
		}

		public int unmarshalInt(int wireType)
		{
			return (int)unmarshalLong(wireType);
		}

		/// <summary>
		/// Reads a number; a float or double sent in its place is converted, anything else is
		/// skipped and reads as 0.
		/// </summary>
		public long unmarshalLong(int wireType)
		{
			if (wireType == Octets.MARSHALn)
			{
				return _readNumber();
			}
			if (wireType == Octets.MARSHALc)
			{
				int sub = unmarshalUInt1();
				if (sub == 8)
				{
					return (long)_readFloat();
				}
				if (sub == 9)
				{
					return (long)_readDouble();
				}
				unmarshalSkipVarSub(sub);
				return 0;
			}
			unmarshalSkipVar(wireType);
			return 0;
		}

		/// <summary>
		/// Reads a float field (wire kind 3, subtype 8); a double or number sent in its place is
		/// converted, anything else is skipped and reads as 0.
		/// </summary>
		public float unmarshalFloat(int wireType)
		{
			if (wireType == Octets.MARSHALc)
			{
				int sub = unmarshalUInt1();
				if (sub == 8)
				{
					return _readFloat();
				}
				if (sub == 9)
				{
					return (float)_readDouble();
				}
				unmarshalSkipVarSub(sub);
				return 0;
			}
			if (wireType == Octets.MARSHALn)
			{
				return _readNumber();
			}
			unmarshalSkipVar(wireType);
			return 0;
		}

		/// <summary>
		/// Reads a string; another wire kind is skipped and reads as "".
		/// </summary>
		public string unmarshalString(int wireType)
		{
			if (wireType != Octets.MARSHALs)
			{
				unmarshalSkipVar(wireType);
				return "";
			}
			return _readString();
		}

		/// <summary>
		/// Reads length-prefixed bytes into dst, replacing its contents; another wire kind is
		/// skipped and leaves dst as it is.
		/// </summary>
		public OctetsStream unmarshal(Octets dst, int wireType)
		{
			if (wireType != Octets.MARSHALs)
			{
				return unmarshalSkipVar(wireType);
			}
			int n = _readLength();
			dst.clear();
			dst.append(_buffer, _pos, n);
			_pos += n;
			return this;
		}

		/// <summary>
		/// Reads a nested bean into b; another wire kind is skipped.
		/// </summary>
		public OctetsStream unmarshalBean(IBean b, int wireType)
		{
			if (wireType != (int)Marshal2.ENUM_BEAN)
			{
				return unmarshalSkipVar(wireType);
			}
			b.unmarshal(this);
			return this;
		}

		/// <summary>
		/// Reads a list element or map entry of the given kind into b and returns b; another kind
		/// is skipped.
		/// </summary>
		public T unmarshalBeanKV<T>(T b, int kind) where T : IBean
		{
			if (kind == 2)
			{
				b.unmarshal(this);
			}
			else
			{
				_skipKind(kind);
			}
			return b;
		}

		public int unmarshalIntKV(int kind)
		{
			return (int)unmarshalLongKV(kind);
		}

		public long unmarshalLongKV(int kind)
		{
			switch (kind)
			{
			case 0:
				return _readNumber();
			case 4:
				return (long)_readFloat();
			case 5:
				return (long)_readDouble();
			default:
				_skipKind(kind);
				return 0;
			}
		}

		public string unmarshalStringKV(int kind)
		{
			if (kind != 1)
			{
				_skipKind(kind);
				return "";
			}
			return _readString();
		}

		/// <summary>
		/// Skips one value of the given wire kind; for kind 3 the subtype byte comes next.
		/// </summary>
		public OctetsStream unmarshalSkipVar(int wireType)
		{
			switch (wireType)
			{
			case 0:
				_readNumber();
				break;
			case 1:
				_skip(_readLength());
				break;
			case 2:
				for (int tag; (tag = unmarshalUInt1()) != 0;)
				{
					unmarshalSkipVar(tag & 3);
				}
				break;
			default:
				unmarshalSkipVarSub(unmarshalUInt1());
				break;
			}
			return this;
		}

		/// <summary>
		/// Skips the rest of a kind-3 value whose subtype byte is already read: 8 a float, 9 a
		/// double, 0..7 a list (low bits the element kind), 0x40..0x7F a map (bits 3..5 the key
		/// kind, bits 0..2 the value kind).
		/// </summary>
		public OctetsStream unmarshalSkipVarSub(int subtype)
		{
			if (subtype == 8)
			{
				_skip(4);
			}
			else if (subtype == 9)
			{
				_skip(8);
			}
			else if (subtype < 8)
			{
				for (int c = unmarshalUInt(); c > 0; --c)
				{
					_skipKind(subtype);
				}
			}
			else if (subtype >> 6 == 1)
			{
				for (int c = unmarshalUInt(); c > 0; --c)
				{
					_skipKind((subtype >> 3) & 7);
					_skipKind(subtype & 7);
				}
			}
			else
			{
				throw new MarshalException("unknown subtype " + subtype);
			}
			return this;
		}

		private void _skipKind(int kind)
		{
			switch (kind)
			{
			case 0:
				_readNumber();
				break;
			case 1:
				_skip(_readLength());
				break;
			case 2:
				unmarshalSkipVar(2);
				break;
			case 4:
				_skip(4);
				break;
			case 5:
				_skip(8);
				break;
			default:
				throw new MarshalException("unknown element kind " + kind);
			}
		}

		private long _readNumber()
		{
			long r = 0;
			for (int shift = 0; shift < 70; shift += 7)
			{
				int b = unmarshalUInt1();
				r |= (long)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
				{
					if ((b & 0x40) != 0 && shift + 7 < 64)
					{
						r |= -1L << (shift + 7);
					}
					return r;
				}
			}
			throw new MarshalException("number longer than 10 bytes");
		}

		private float _readFloat()
		{
			_need(4);
			float v = BinaryPrimitives.ReadSingleBigEndian(new ReadOnlySpan<byte>(_buffer, _pos, 4));
			_pos += 4;
			return v;
		}

		private double _readDouble()
		{
			_need(8);
			double v = BinaryPrimitives.ReadDoubleBigEndian(new ReadOnlySpan<byte>(_buffer, _pos, 8));
			_pos += 8;
			return v;
		}

		private string _readString()
		{
			int n = _readLength();
			string s = Encoding.UTF8.GetString(_buffer, _pos, n);
			_pos += n;
			return s;
		}

		/// <summary>
		/// A UInt byte count, checked to be all present.
		/// </summary>
		private int _readLength()
		{
			int n = unmarshalUInt();
			if (n < 0)
			{
				throw new MarshalException("negative length " + n);
			}
			_need(n);
			return n;
		}

		private void _skip(int n)
		{
			_need(n);
			_pos += n;
		}

		private void _need(int n)
		{
			if (n > _count - _pos)
			{
				throw new MarshalEOFException("need " + n + " bytes at " + _pos + " of " + _count);
			}
		}
	}
}
