using System.Security.Cryptography;
using System.Text;

namespace LanraRel
{
	public static partial class Util
	{
		/// <summary>
		/// The stored login credential: MD5 of the UTF-8 bytes of user name and password joined.
		/// </summary>
		public static Octets calcUserPass(string user, string pass)
		{
			return new Octets(MD5.HashData(Encoding.UTF8.GetBytes(user + pass)));
		}

		/// <summary>
		/// The answer to a server challenge: HMAC-MD5 of the nonce keyed with the credential.
		/// </summary>
		public static Octets calcResponse(Octets userPass, Octets nonce)
		{
			return new Octets(HMACMD5.HashData(userPass.getBytes(), new System.ReadOnlySpan<byte>(nonce.array(), 0, nonce.size())));
		}
	}
}
