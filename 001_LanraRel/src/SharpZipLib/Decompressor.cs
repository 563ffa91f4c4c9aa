/*
 * Extracts only the first zip entry into the output stream in 4 KB chunks. An empty archive or a
 * directory entry writes nothing.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace SharpZipLib
{
	public class Decompressor
	{
		
		
		public void Decompress(Stream inputStream, Stream outputStream )
		{
			using( ZipInputStream zipIn = new ZipInputStream( inputStream ) )
			{
				byte[] data = new byte[ 4096 ];
				int size = 0 ;
				
				ZipEntry entry = zipIn.GetNextEntry();
				if ( entry != null )
				{
					if( entry.IsFile )
					{
						while ( ( size = zipIn.Read( data, 0, data.Length ) ) > 0 )
						{
							outputStream.Write( data, 0, size );
						}
					}
				}
			}

		}
		
	}
}
