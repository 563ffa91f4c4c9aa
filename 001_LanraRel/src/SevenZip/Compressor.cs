/*
 * Wraps the LZMA encoder to produce a self-describing stream. The constructor fixes the encoder
 * settings once. Compress writes the encoder's property header, then the input length as 8
 * little-endian bytes, then the compressed data. This is the layout the Decompressor reads back in
 * the same order.
 */
using System.IO;
using SevenZip.Compression.LZMA;

namespace SevenZip
{
    public class Compressor
    {
        #region Member Variables
        readonly Encoder _encoder = new Encoder();
        #endregion

		#region Public Methods
		public Compressor()
		{
			// Set the encoder properties
			var propIDs = new[]
			{
			    CoderPropID.DictionarySize,
			    CoderPropID.PosStateBits,
			    CoderPropID.LitContextBits,
			    CoderPropID.LitPosBits,
			    CoderPropID.Algorithm,
			    CoderPropID.NumFastBytes,
			    CoderPropID.MatchFinder,
			    CoderPropID.EndMarker
			};
			// The dictionary is 2^23 bytes. The values below pair with propIDs by position, so
			// both arrays must keep the same order and length.
			const int dictionary = 1 << 23;
		    const bool endMarkerMode = false;
		    object[] properties =
			{
				dictionary,
				2,
				3,
				0,
				2,
				128,
				"bt4",
				endMarkerMode
			};
			_encoder.SetCoderProperties(propIDs, properties);
		}

        /// <summary>
        /// inputStream must support Length, because the size is written before any data is encoded.
        /// </summary>
        public void Compress(
            System.IO.Stream inputStream
            , System.IO.Stream outputStream
            
            , ICodeProgress progress = null)
		{
			// Write the encoder properties
			_encoder.WriteCoderProperties( outputStream );

			// Write the decompressed file size.
			long inLength = inputStream.Length ;
			// Little-endian: byte i carries bits 8i to 8i+7, so a length of 300 writes 2C 01
			// followed by six zero bytes.
			for( int i = 0 ; i < 8 ; i++ )
			{
				outputStream.WriteByte( ( byte )( inLength >> ( 8 * i ) ) ) ;
			}

			// Write the encoded file.
			_encoder.Code( inputStream , outputStream, -1 , -1, progress ) ;
            
		}


        #endregion
    }
}
