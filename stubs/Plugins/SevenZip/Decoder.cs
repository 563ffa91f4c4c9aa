// Stands in for the LZMA SDK's SevenZip.Compression.LZMA.Decoder; liblzma does the decompressing.
using System;
using System.IO;

namespace SevenZip.Compression.LZMA
{
	public class Decoder
	{
		LibLzma.OptionsLzma _options;

		/// <summary>
		/// Reads the 5 property bytes an Encoder wrote: lc/lp/pb packed in the first, then the dictionary size.
		/// </summary>
		public void SetDecoderProperties(byte[] properties)
		{
			if (properties.Length < 5 || properties[0] >= 9 * 5 * 5)
			{
				throw new ArgumentException("Invalid Parameter");
			}
			int d = properties[0];
			_options.Lc = (uint)(d % 9);
			d /= 9;
			_options.Lp = (uint)(d % 5);
			_options.Pb = (uint)(d / 5);
			_options.DictSize = 0u;
			for (int i = 0; i < 4; i++)
			{
				_options.DictSize |= (uint)properties[1 + i] << (8 * i);
			}
		}

		/// <summary>
		/// Decompresses a raw LZMA stream of outSize bytes (-1: up to its end marker).
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
		{
			LibLzma.OptionsLzma options = _options;
			ulong size = outSize < 0 ? LibLzma.VliUnknown : (ulong)outSize;
			options.ExtSizeLow = (uint)size;
			options.ExtSizeHigh = (uint)(size >> 32);
			options.ExtFlags = LibLzma.AllowEopm;
			LibLzma.Code(options, false, inStream, outStream, progress);
		}
	}
}
