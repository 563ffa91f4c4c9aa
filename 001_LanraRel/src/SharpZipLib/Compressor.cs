/*
 * Packs one input into a zip archive holding a single deflated entry at level 9. The stream
 * overload names the entry after the file when the input is a FileStream, and otherwise uses a
 * fixed name. The path overload creates the output file and names the entry after the source file.
 * Both overloads copy through one static buffer.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace SharpZipLib
{
	public class Compressor
	{
		
		/// <summary>
		/// An 8,192,000-byte copy buffer, allocated once with the class and used by both overloads.
		/// </summary>
		static byte[] buffer = new byte[8192000];

		
		public static void Compress( Stream inputStream, Stream outputStream )
		{
			using( ZipOutputStream zos = new ZipOutputStream( outputStream ) )
			{
				//设置压缩级别 可选 0-9  9:压缩率最高 速度慢 0:压缩率最低 速度快
				zos.SetLevel( 9 );  
				
				string fileName = "data.tmp";
				
				var fileStream = inputStream as FileStream;
				if( null != fileStream )
				{
					fileName = Path.GetFileName( fileStream.Name );
				}
				
				ZipEntry entry = new ZipEntry( fileName );
				entry.CompressionMethod = CompressionMethod.Deflated;
				zos.PutNextEntry( entry );
				StreamUtils.Copy( inputStream, zos, buffer );
				// Finish writes the archive's central directory, so the zip is complete before the
				// stream is disposed.
				zos.Finish();
				
				Console.WriteLine("zos.isFinished : " + zos.IsFinished);
			}
		}
		
		public static void Compress(string fromFilePath, string toFilePath )
		{
			using( FileStream fs = File.Create( toFilePath ) )
			using( ZipOutputStream zos = new ZipOutputStream( fs ) )
			{
				//设置压缩级别 可选 0-9  9:压缩率最高 速度慢 0:压缩率最低 速度快
				zos.SetLevel( 9 );  
				
				ZipEntry entry = new ZipEntry(Path.GetFileName(fromFilePath));
				entry.CompressionMethod = CompressionMethod.Deflated;
				zos.PutNextEntry( entry );
				using( FileStream fileStream = File.OpenRead(fromFilePath) )
				{
					StreamUtils.Copy( fileStream, zos, buffer );
				}
				zos.Finish();
				
				Console.WriteLine("zos.isFinished : " + zos.IsFinished+", fromFilePath : " + fromFilePath);
			}
		}
		
	}
}
