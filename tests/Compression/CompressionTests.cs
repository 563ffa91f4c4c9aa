/*
 * Round-trip tests for two compression wrappers. SevenZipTests pack a generated ASCII sample with
 * SevenZip.Compressor and check the ratio, the header bytes and the stored length. They unpack it
 * with SevenZip.Decompressor and check the errors raised for truncated input. SharpZipLibTests
 * write a one-entry zip with ICSharpCode.SharpZipLib and read it back through
 * SharpZipLib.Decompressor.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests.Compression
{
	public class SevenZipTests
	{
		static byte[] Sample()
		{
			var sb = new StringBuilder();
			for (int i = 0; i < 3000; i++)
			{
				// i * 7919 % 1000 gives numbers from 0 to 999 (i = 1 gives 919, i = 2 gives 838);
				// the repeated "line " text keeps the sample compressible.
				sb.Append("line ").Append(i * 7919 % 1000).Append(';');
			}
			return Encoding.ASCII.GetBytes(sb.ToString());
		}

		static byte[] Pack(byte[] data)
		{
			var packed = new MemoryStream();
			new SevenZip.Compressor().Compress(new MemoryStream(data), packed);
			return packed.ToArray();
		}

		static byte[] Unpack(byte[] packed)
		{
			var output = new MemoryStream();
			new SevenZip.Decompressor().Decompress(new MemoryStream(packed), output);
			return output.ToArray();
		}

		[Fact]
		public void CompressedFileComesBackByteForByte()
		{
			byte[] data = Sample();
			byte[] packed = Pack(data);
			Assert.True(packed.Length < data.Length / 2);
			// header: lc=3 lp=0 pb=2, 8 MiB dictionary, then the size
			Assert.Equal(new byte[] { 93, 0, 0, 128, 0 }, packed[..5]);
			// The eight bytes after the 5-byte header hold the unpacked length, read here with
			// BitConverter in host byte order.
			Assert.Equal(data.Length, BitConverter.ToInt64(packed, 5));
			Assert.Equal(data, Unpack(packed));
		}

		[Fact]
		public void TruncatedFileFails()
		{
			byte[] packed = Pack(Sample());
			// Three bytes are shorter than the 5-byte header; nine bytes hold the header but only
			// 4 of the 8 size bytes.
			Assert.Equal("input .lzma is too short", Assert.Throws<Exception>(() => Unpack(packed[..3])).Message);
			Assert.Equal("Can't Read 1", Assert.Throws<Exception>(() => Unpack(packed[..9])).Message);
			// Cutting 20 bytes off the end leaves the header intact but the compressed data
			// incomplete.
			Assert.Throws<ApplicationException>(() => Unpack(packed[..(packed.Length - 20)]));
		}
	}

	public class SharpZipLibTests
	{
		[Fact]
		public void ZipMadeHereComesOutOfDecompressor()
		{
			byte[] data = Encoding.UTF8.GetBytes("patch list\nres/a.bundle 1024\n");
			var zip = new MemoryStream();
			// IsStreamOwner = false keeps the MemoryStream open when the zip stream is disposed,
			// which finishes the archive.
			using (var zos = new ZipOutputStream(zip) { IsStreamOwner = false })
			{
				zos.PutNextEntry(new ZipEntry("list.txt"));
				zos.Write(data, 0, data.Length);
			}
			// Rewinds so the decompressor reads the archive from its first byte.
			zip.Position = 0;
			var output = new MemoryStream();
			new SharpZipLib.Decompressor().Decompress(zip, output);
			Assert.Equal(data, output.ToArray());
		}
	}
}
