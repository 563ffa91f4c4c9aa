using System;
using System.Text;
using LanraRel;
using Xunit;

namespace Tests.Network
{
	public class HandshakeCryptoTests
	{
		private static Octets _nonce(byte seed)
		{
			byte[] n = new byte[16];
			for (int i = 0; i < n.Length; i++)
			{
				n[i] = (byte)(seed + i * 7);
			}
			return new Octets(n);
		}

		// The session key is userPass ‖ nonce on both ends (ResponseReHandler); what the client's
		// output state encrypts, the server's input state keyed alike decrypts, frame after frame.
		[Fact]
		public void SessionKeyedFiltersRoundTripBothWays()
		{
			Octets key = Util.calcUserPass("admin", "password").append(_nonce(3));
			RC4Filter client = new RC4Filter();
			client.setInputKey(key.array(), key.size());
			client.setOutputKey(key.array(), key.size());
			RC4Filter server = new RC4Filter();
			server.setInputKey(key.array(), key.size());
			server.setOutputKey(key.array(), key.size());

			foreach (string text in new[] { "UserLogin frame", "second frame keeps the stream going" })
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				byte[] buf = (byte[])plain.Clone();
				client.updateOutput(buf, 0, buf.Length);
				Assert.NotEqual(plain, buf);
				server.updateInput(buf, 0, buf.Length);
				Assert.Equal(plain, buf);

				server.updateOutput(buf, 0, buf.Length);
				client.updateInput(buf, 0, buf.Length);
				Assert.Equal(plain, buf);
			}
		}

		// Standard RC4 (a server written elsewhere must agree), with the key length taken from
		// the argument, and a stream cut into chunks at any point giving the same bytes.
		[Fact]
		public void KeyStreamIsStandardRc4AcrossChunks()
		{
			byte[] key = Encoding.ASCII.GetBytes("Key????");
			byte[] buf = Encoding.ASCII.GetBytes("xxPlaintext");
			RC4Filter f = new RC4Filter();
			f.setOutputKey(key, 3);
			f.updateOutput(buf, 2, 4);
			f.updateOutput(buf, 6, 5);
			Assert.Equal("xx", Encoding.ASCII.GetString(buf, 0, 2));
			Assert.Equal("BBF316E8D940AF0AD3", Convert.ToHexString(buf, 2, 9));
		}

		[Fact]
		public void ResponseIsFixedPerNonceAndPasswordAndDiffersOtherwise()
		{
			Octets pass = Util.calcUserPass("admin", "password");
			byte[] a = Util.calcResponse(pass, _nonce(1)).getBytes();
			Assert.Equal(a, Util.calcResponse(Util.calcUserPass("admin", "password"), _nonce(1)).getBytes());
			Assert.Equal(16, a.Length);
			Assert.NotEqual(a, Util.calcResponse(pass, _nonce(2)).getBytes());
			Assert.NotEqual(a, Util.calcResponse(Util.calcUserPass("admin", "passwore"), _nonce(1)).getBytes());

			// After a handshake the credential holds userPass ‖ nonce; Reconnect cuts it back with
			// wraps, leaving a longer buffer: only size() bytes may count.
			pass.append(_nonce(9));
			pass.wraps(pass.array(), 16);
			Assert.Equal(a, Util.calcResponse(pass, _nonce(1)).getBytes());
		}
	}
}
