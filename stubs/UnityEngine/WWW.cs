// Stand-in for Unity's engine: UnityEngine.WWW, an HTTP request run in the background (GET, or POST with a body).
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		readonly Task<byte[]> _task;
		string _error;

		public WWW(string url) : this(url, null) { }

		/// <summary>Starts the request: a POST of postData when it is given, else a GET.</summary>
		public WWW(string url, byte[] postData)
		{
			this.url = url;
			_task = Fetch(url, postData);
		}

		async Task<byte[]> Fetch(string address, byte[] postData)
		{
			try
			{
				HttpResponseMessage response = postData == null
					? await s_client.GetAsync(address).ConfigureAwait(false)
					: await s_client.PostAsync(address, new ByteArrayContent(postData)).ConfigureAwait(false);
				byte[] body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode) _error = (int)response.StatusCode + " " + response.ReasonPhrase;
				return body;
			}
			catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is InvalidOperationException || e is UriFormatException)
			{
				_error = e.Message;
				return new byte[0];
			}
		}

		public string url { get; private set; }
		public bool isDone { get { return _task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		/// <summary>Null on success, else the failure's text (waits for the request).</summary>
		public string error { get { _task.Wait(); return _error; } }
		public byte[] bytes { get { return _task.Result; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(_task.Result); } }
		public override bool keepWaiting { get { return !isDone; } }

		public void Dispose() { }

		public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }
		public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace("+", " ")); }
	}
}
