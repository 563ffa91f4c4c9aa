/*
 * Encrypts and decrypts byte arrays with DES, using the ASCII bytes of one key string as both key
 * and IV. Encrypt writes the plaintext length as 4 unencrypted little-endian bytes, followed by
 * the DES ciphertext. Decrypt reads that length from the front of the buffer and then reads
 * exactly that many decrypted bytes. Both return null or empty input unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Unique
{ 
	/// <summary>
	/// 对称密钥加密解密（Data Encryption Standard）
	/// desc: 
	/// 1. 用key初始化加解密器。
	/// 2. 通过Encrypt加密二进制
	/// 3. 通过Decrypt解密二进制
	/// </summary>
	public class DESCrypto
	{
		readonly DESCryptoServiceProvider _des = new DESCryptoServiceProvider();
		/// <summary>
		/// Scratch space for the 4-byte length prefix, reused by every call on this instance.
		/// </summary>
		readonly byte[] _buffer = new byte[4];
		
		public DESCrypto(string key)
		{
			if( null == key )
			{
				throw new ArgumentNullException( "key should not be null." );
			}
			
			// DES requires an 8-byte key and IV, so the key string must encode to exactly 8 ASCII
			// bytes or these setters throw.
			var bytes = Encoding.ASCII.GetBytes( key );
			_des.Key = bytes;
			_des.IV = bytes;
		}
		
		/// <summary>
		/// 加密。
		/// 加密后的数据长度，至少为原数据的长度加4。
		/// </summary>
		public byte[] Encrypt(byte[] inputBuffer)
		{
			if( null == inputBuffer || inputBuffer.Length == 0 )
			{
				return inputBuffer;
			}
			
			using( var memoryStream = new MemoryStream() )
			using( CryptoStream cryptoStream = new CryptoStream( memoryStream, _des.CreateEncryptor(), CryptoStreamMode.Write ) )
			{
				var numBytes = inputBuffer.Length;
				// The prefix goes straight to memoryStream, bypassing cryptoStream, so it stays in
				// the clear; 20 input bytes write 14 00 00 00 and then 24 bytes of padded
				// ciphertext.
				_Write( memoryStream, numBytes );
                cryptoStream.Write( inputBuffer, 0, inputBuffer.Length );
                // Writes the padded final block so the ciphertext in memoryStream is complete
                // before ToArray.
                cryptoStream.FlushFinalBlock();
                
                return memoryStream.ToArray();
			}
		}
		
		/// <summary>
		/// 解密。
		/// </summary>
		public byte[] Decrypt(byte[] inputBuffer)
		{
			if( null == inputBuffer || inputBuffer.Length == 0 )
			{
				return inputBuffer;
			}
			
			using ( var memoryStream = new MemoryStream( inputBuffer ) )
			using ( CryptoStream cryptoStream = new CryptoStream( memoryStream, _des.CreateDecryptor(), CryptoStreamMode.Read ) )
			{
                // The prefix is read from memoryStream directly, so the decryptor then starts at
                // byte 4, where the ciphertext begins.
                int numBytes = _ReadInt32( memoryStream );
                var result = new byte[ numBytes ];
                cryptoStream.ReadExactly( result, 0, numBytes );
            	
            	return result;
            }
		}
		
		private void _Write(Stream stream, int value)
		{
			_buffer[0] = (byte)value;
			_buffer[1] = (byte)( value >> 0x08 );
			_buffer[2] = (byte)( value >> 0x10 );
			_buffer[3] = (byte)( value >> 0x18 );
			stream.Write( _buffer, 0, 4 );
		}
		
		private int _ReadInt32(Stream stream)
		{
			_FillBuffer( stream, 4 );
			// Reassembles the little-endian prefix: bytes 14 00 00 00 give 20.
			return _buffer[0] | _buffer[1] << 0x08 | _buffer[2] << 0x10 | _buffer[3] << 0x18;
		}

		private void _FillBuffer(Stream stream, int numBytes)
		{
			int bytesRead;
			int offset = 0;
			while (offset < numBytes)
			{
				// Read may return fewer bytes than requested, so this loops; a zero return means
				// the stream ended before 4 bytes arrived.
				bytesRead = stream.Read(_buffer, offset, numBytes - offset);
				if (bytesRead == 0)
				{
					throw new EndOfStreamException();
				}
				offset += bytesRead;
			}
		}
	} 
}
