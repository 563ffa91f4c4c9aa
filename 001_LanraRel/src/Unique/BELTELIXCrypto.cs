/*
 * Passes a byte array to a native library routine that decrypts it in place. Null input is
 * ignored.
 */
using System.Runtime.InteropServices;

namespace Unique
{
	/// <summary>
	/// 极简地宫游戏加密，动态库。 
	/// </summary>
	public static class BELTELIXCrypto
	{
		[DllImport("BELTELIXUnity3DAssets")]
		private static extern void decMap(byte[] str, int length);
		
		public static void Decrypt(byte[] inputBuffer)
		{
			if( null != inputBuffer )
			{
				decMap( inputBuffer, inputBuffer.Length );
			}
		}
	}
}
