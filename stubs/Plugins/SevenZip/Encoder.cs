// Stands in for the LZMA SDK's SevenZip.Compression.LZMA.Encoder; liblzma does the compressing.
using System;
using System.IO;

namespace SevenZip.Compression.LZMA
{
	public class Encoder
	{
		LibLzma.OptionsLzma _options;

		bool _writeEndMark;

		public unsafe Encoder()
		{
			fixed (LibLzma.OptionsLzma* options = &_options)
			{
				LibLzma.lzma_lzma_preset(options, 6);
			}
		}

		public void SetCoderProperties(CoderPropID[] propIDs, object[] properties)
		{
			for (int i = 0; i < propIDs.Length; i++)
			{
				object prop = properties[i];
				switch (propIDs[i])
				{
				case CoderPropID.DictionarySize:
					_options.DictSize = (uint)(int)prop;
					break;
				case CoderPropID.PosStateBits:
					_options.Pb = (uint)(int)prop;
					break;
				case CoderPropID.LitContextBits:
					_options.Lc = (uint)(int)prop;
					break;
				case CoderPropID.LitPosBits:
					_options.Lp = (uint)(int)prop;
					break;
				case CoderPropID.Algorithm:
					_options.Mode = (int)prop == 0 ? 1 : 2;
					break;
				case CoderPropID.NumFastBytes:
					_options.NiceLen = (uint)(int)prop;
					break;
				case CoderPropID.MatchFinder:
					switch (((string)prop).ToUpperInvariant())
					{
					case "BT2":
						_options.Mf = 0x12;
						break;
					case "BT4":
						_options.Mf = 0x14;
						break;
					default:
						throw new ArgumentException("Invalid Parameter");
					}
					break;
				case CoderPropID.EndMarker:
					_writeEndMark = (bool)prop;
					break;
				default:
					throw new ArgumentException("Invalid Parameter");
				}
			}
		}

		/// <summary>
		/// Writes the 5 property bytes: (pb * 5 + lp) * 9 + lc, then the dictionary size, little-endian.
		/// </summary>
		public void WriteCoderProperties(Stream outStream)
		{
			outStream.WriteByte((byte)((_options.Pb * 5 + _options.Lp) * 9 + _options.Lc));
			for (int i = 0; i < 4; i++)
			{
				outStream.WriteByte((byte)(_options.DictSize >> (8 * i)));
			}
		}

		/// <summary>
		/// Compresses the rest of inStream into a raw LZMA stream; the end marker only when it was asked for.
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
		{
			LibLzma.OptionsLzma options = _options;
			options.ExtFlags = _writeEndMark ? LibLzma.AllowEopm : 0u;
			LibLzma.Code(options, true, inStream, outStream, progress);
		}
	}
}
