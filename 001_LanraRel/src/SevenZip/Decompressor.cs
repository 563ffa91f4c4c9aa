/*
 * Reverses the Compressor's layout. It reads the 5-byte LZMA property header, then an 8-byte
 * little-endian uncompressed size. It then configures the decoder from the header and decodes that
 * many bytes to the output. A stream too short for the header or size field throws before anything
 * is written.
 */
using System;
using System.IO;
using SevenZip.Compression.LZMA;

namespace SevenZip
{
	public class Decompressor
	{
		#region Member Variables

		const int _propertiesLength = 5;
		readonly Decoder _decoder = new Decoder();
		readonly byte[] _properties = new byte[ _propertiesLength ];
		#endregion

		#region Public Methods

        public void Decompress(System.IO.Stream inputStream
			, System.IO.Stream outputStream
            , ICodeProgress progress = null)
        {
            // 第一步引读取lzma的头
			// Read the decoder properties
			if( inputStream.Read( _properties , 0 , _propertiesLength ) != _propertiesLength )
			{
				throw( new Exception( "input .lzma is too short" ) );
			}

			// Read the decompressed file size.
			long outSize = 0 ;
			for( var i = 0 ; i < 8 ; i++ )
			{
				var v = inputStream.ReadByte();
				if( v < 0 )
				{
					throw( new Exception( "Can't Read 1" ) );
				}
				// v is widened to long before shifting, since an int shifted by 32 or more would
				// wrap instead of reaching the upper bytes.
				outSize |= ( ( long )( byte )v ) << ( 8 * i );
			}

			// 设置解压缩时使用的解码器属性
			// Set The Decoder Properties
			_decoder.SetDecoderProperties( _properties );
			
			// 开始解压
			// Decompress the file.
			_decoder.Code( inputStream , outputStream ,-1 , outSize , progress );

		}

		#endregion
	}
}
