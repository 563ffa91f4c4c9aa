using System;
using System.Net;
using System.Security.Cryptography;
using System.Threading;

namespace Unique
{
	/// <summary>
	/// What to download and how.
	/// </summary>
	public class HttpClientArgument
	{
		public string url;
		/// <summary>Caller's value, handed back with the result and to threadDecompressor.</summary>
		public object param1;
		/// <summary>Milliseconds; 0 or less means the default of 30 s.</summary>
		public int timeout;
		/// <summary>Check the body's MD5 against the digest after '@' in the URL's file name.</summary>
		public bool isVerifyDigest;
		/// <summary>Runs on the download thread over the body and param1; its result becomes bytes.</summary>
		public Func<byte[], object, byte[]> threadDecompressor;
	}

	/// <summary>
	/// 一次HTTP GET下载：在后台线程完成，结果在主线程交给回调一次。
	/// </summary>
	public class HttpClient : IDisposable
	{
		private HttpClient(HttpClientArgument argument)
		{
			this.argument = argument;
		}

		/// <summary>
		/// Starts the download; handler gets the client on the main thread when it ends.
		/// </summary>
		public static HttpClient TryDownload(HttpClientArgument argument, Action<HttpClient> handler)
		{
			var client = new HttpClient(argument ?? new HttpClientArgument());
			Loom.RunAsync(() =>
			{
				client._Download();
				Loom.QueueOnMainThread(() =>
				{
					client.isDone = true;
					if (!client._isDisposed && null != handler)
					{
						handler(client);
					}
				});
			});
			return client;
		}

		public HttpClientArgument argument { get; private set; }

		public string url
		{
			get { return argument.url; }
		}

		/// <summary>
		/// The body; empty on error.
		/// </summary>
		public byte[] bytes
		{
			get { return _bytes ?? EmptyArray<byte>.Instance; }
		}

		/// <summary>
		/// Null on success, else what went wrong.
		/// </summary>
		public string error { get; private set; }

		public bool isDone { get; private set; }

		/// <summary>
		/// Share of the body received, 0 to 1.
		/// </summary>
		public float progress
		{
			get { return isDone ? 1f : _progress; }
		}

		public void Dispose()
		{
			_isDisposed = true;
			_bytes = null;
		}

		private void _Download()
		{
			try
			{
				var timeout = argument.timeout > 0 ? TimeSpan.FromMilliseconds(argument.timeout) : TimeSpan.FromSeconds(30);
				using (var cancel = new CancellationTokenSource(timeout))
				using (var response = _http.GetAsync(argument.url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancel.Token).GetAwaiter().GetResult())
				{
					if (!response.IsSuccessStatusCode)
					{
						error = string.Format("HTTP {0} {1}", (int)response.StatusCode, response.ReasonPhrase);
						return;
					}

					var body = _ReadBody(response, cancel.Token);
					if (argument.isVerifyDigest)
					{
						var digestError = _VerifyDigest(argument.url, body);
						if (null != digestError)
						{
							error = digestError;
							return;
						}
					}

					if (null != argument.threadDecompressor)
					{
						body = argument.threadDecompressor(body, argument.param1);
					}

					_bytes = body;
				}
			}
			catch (OperationCanceledException)
			{
				error = "timeout";
			}
			catch (Exception ex)
			{
				error = ex.GetType().Name + ": " + ex.Message;
			}
		}

		private byte[] _ReadBody(System.Net.Http.HttpResponseMessage response, CancellationToken token)
		{
			var length = response.Content.Headers.ContentLength;
			using (var stream = response.Content.ReadAsStreamAsync(token).GetAwaiter().GetResult())
			using (var memory = new System.IO.MemoryStream(length.HasValue ? (int)Math.Min(length.Value, int.MaxValue) : 4096))
			{
				var buffer = new byte[16 * 1024];
				int read;
				while ((read = stream.ReadAsync(buffer, 0, buffer.Length, token).GetAwaiter().GetResult()) > 0)
				{
					memory.Write(buffer, 0, read);
					if (length.HasValue && length.Value > 0)
					{
						_progress = (float)memory.Length / length.Value;
					}
				}

				return memory.ToArray();
			}
		}

		private static string _VerifyDigest(string url, byte[] body)
		{
			var path = new Uri(url).AbsolutePath;
			var name = Uri.UnescapeDataString(path.Substring(path.LastIndexOf('/') + 1));
			var at = name.LastIndexOf(Web.MappingInfo.DigestSeparator);
			if (at < 0)
			{
				return null;
			}

			var expected = name.Substring(at + 1).ToLowerInvariant();
			var actual = Convert.ToHexString(MD5.HashData(body)).ToLowerInvariant();
			if (expected.Length == 0 || !actual.StartsWith(expected, StringComparison.Ordinal))
			{
				return string.Format("digest mismatch: expected {0}, got {1}", expected, actual);
			}

			return null;
		}

		private static readonly System.Net.Http.HttpClient _http = new System.Net.Http.HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
		private byte[] _bytes;
		private volatile float _progress;
		private bool _isDisposed;
	}
}
