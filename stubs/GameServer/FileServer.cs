// Stand-in for the game's web servers: hands out the files the client downloads at start, by path, from one folder.
using System;
using System.IO;
using System.Net;

namespace GameServer
{
	using Console = System.Console;

	/// <summary>
	/// GET http://127.0.0.1:port/a/b.txt?anything answers the file folder/a/b.txt, or 404.
	/// </summary>
	public sealed class FileServer
	{
		private readonly HttpListener _listener = new HttpListener();
		private readonly string _root;

		public FileServer(int port, string folder)
		{
			_root = Path.GetFullPath(folder);
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
		}

		public void Run()
		{
			while (true)
			{
				HttpListenerContext context = _listener.GetContext();
				string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
				string path = Path.GetFullPath(Path.Combine(_root, relative));
				HttpListenerResponse response = context.Response;
				if (path.StartsWith(_root + Path.DirectorySeparatorChar) && File.Exists(path))
				{
					byte[] body = File.ReadAllBytes(path);
					response.ContentLength64 = body.Length;
					response.OutputStream.Write(body, 0, body.Length);
				}
				else
				{
					response.StatusCode = 404;
				}
				Console.WriteLine("http {0} {1}", response.StatusCode, context.Request.Url.PathAndQuery);
				response.Close();
			}
		}
	}
}
