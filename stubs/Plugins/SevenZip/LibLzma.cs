// Stands in for the LZMA SDK's coder internals: binds Debian's liblzma (liblzma.so.5), which does the real LZMA1 work.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SevenZip.Compression.LZMA
{
	/// <summary>
	/// The parts of liblzma the encoder and decoder use: raw LZMA1 streams (no header) with extended options.
	/// </summary>
	internal static unsafe class LibLzma
	{
		const string Lib = "liblzma.so.5";

		public const ulong FilterLzma1Ext = 0x4000000000000002UL;
		public const ulong VliUnknown = ulong.MaxValue;
		public const uint AllowEopm = 1u;
		public const int Run = 0;
		public const int Finish = 3;
		public const int Ok = 0;
		public const int StreamEnd = 1;
		public const int BufError = 10;

		[StructLayout(LayoutKind.Sequential)]
		public struct Stream
		{
			public byte* NextIn;
			public UIntPtr AvailIn;
			public ulong TotalIn;
			public byte* NextOut;
			public UIntPtr AvailOut;
			public ulong TotalOut;
			public IntPtr Allocator;
			public IntPtr Internal;
			public IntPtr ReservedPtr1, ReservedPtr2, ReservedPtr3, ReservedPtr4;
			public ulong SeekPos, ReservedInt2;
			public UIntPtr ReservedInt3, ReservedInt4;
			public int ReservedEnum1, ReservedEnum2;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct OptionsLzma
		{
			public uint DictSize;
			public IntPtr PresetDict;
			public uint PresetDictSize;
			public uint Lc, Lp, Pb;
			public int Mode;
			public uint NiceLen;
			public int Mf;
			public uint Depth;
			public uint ExtFlags, ExtSizeLow, ExtSizeHigh;
			public uint ReservedInt4, ReservedInt5, ReservedInt6, ReservedInt7, ReservedInt8;
			public int ReservedEnum1, ReservedEnum2, ReservedEnum3, ReservedEnum4;
			public IntPtr ReservedPtr1, ReservedPtr2;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct Filter
		{
			public ulong Id;
			public void* Options;
		}

		[DllImport(Lib)]
		public static extern byte lzma_lzma_preset(OptionsLzma* options, uint preset);

		[DllImport(Lib)]
		public static extern int lzma_raw_encoder(Stream* strm, Filter* filters);

		[DllImport(Lib)]
		public static extern int lzma_raw_decoder(Stream* strm, Filter* filters);

		[DllImport(Lib)]
		public static extern int lzma_code(Stream* strm, int action);

		[DllImport(Lib)]
		public static extern void lzma_end(Stream* strm);

		/// <summary>
		/// Runs an LZMA1 raw coder over the options from input to output until the stream ends,
		/// reporting running byte counts to progress (an SevenZip.ICodeProgress) after each block.
		/// </summary>
		public static void Code(OptionsLzma options, bool encode, System.IO.Stream inStream, System.IO.Stream outStream, object progress)
		{
			// The LZMA SDK types this parameter as SevenZip.ICodeProgress, but here it is any
			// object. SetProgress is looked up through reflection by that interface's full name,
			// so an object that lacks the interface gets no calls and raises no error.
			MethodInfo setProgress = progress?.GetType().GetInterface("SevenZip.ICodeProgress")?.GetMethod("SetProgress");
			byte[] inBuffer = new byte[1 << 16];
			byte[] outBuffer = new byte[1 << 16];
			Stream strm = default;
			Filter* filters = stackalloc Filter[2];
			filters[0].Id = FilterLzma1Ext;
			filters[0].Options = &options;
			filters[1].Id = VliUnknown;
			filters[1].Options = null;
			int ret = encode ? lzma_raw_encoder(&strm, filters) : lzma_raw_decoder(&strm, filters);
			if (ret != Ok)
			{
				throw new ArgumentException("liblzma rejected the coder options (" + ret + ")");
			}
			try
			{
				int inLength = 0;
				int inPos = 0;
				bool inEnd = false;
				while (true)
				{
					if (inPos == inLength && !inEnd)
					{
						inLength = inStream.Read(inBuffer, 0, inBuffer.Length);
						inPos = 0;
						inEnd = inLength == 0;
					}
					fixed (byte* pin = inBuffer, pout = outBuffer)
					{
						strm.NextIn = pin + inPos;
						strm.AvailIn = (UIntPtr)(inLength - inPos);
						strm.NextOut = pout;
						strm.AvailOut = (UIntPtr)outBuffer.Length;
						ret = lzma_code(&strm, inEnd ? Finish : Run);
						inPos = inLength - (int)strm.AvailIn;
						outStream.Write(outBuffer, 0, outBuffer.Length - (int)strm.AvailOut);
					}
					setProgress?.Invoke(progress, new object[] { (long)strm.TotalIn, (long)strm.TotalOut });
					if (ret == StreamEnd)
					{
						return;
					}
					if (ret != Ok)
					{
						// As the SDK's DataErrorException: corrupt or truncated data.
						throw new ApplicationException("Data Error");
					}
				}
			}
			finally
			{
				lzma_end(&strm);
			}
		}
	}
}
