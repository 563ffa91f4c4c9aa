// Stand-in for the game's server program: the game protocol on 127.0.0.1:<port>, the client's download files over HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
	using Console = System.Console;

	public static class Program
	{
		const string Usage = "usage: GameServer --port N (0: any free one) [--http-port N] [--data folder] [--accounts file] [--account name:password]...";

		public static int Main(string[] args)
		{
			int port = -1, httpPort = 0;
			string data = "002_Client/Data/Http";
			string accountsFile = Path.Combine(AppContext.BaseDirectory, "accounts.txt");
			List<string> accounts = new List<string>();
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--http-port": httpPort = int.Parse(args[i + 1]); break;
					case "--data": data = args[i + 1]; break;
					case "--accounts": accountsFile = args[i + 1]; break;
					case "--account": accounts.Add(args[i + 1].Replace(':', ' ')); break;
					default: Console.Error.WriteLine(Usage); return 2;
				}
			}
			if (port < 0 || args.Length % 2 != 0) { Console.Error.WriteLine(Usage); return 2; }

			// Accounts given on the command line replace the file's.
			Dictionary<string, string> passwords = new Dictionary<string, string>();
			foreach (string line in accounts.Count > 0 ? accounts.ToArray() : File.ReadAllLines(accountsFile))
			{
				string[] parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 2 && !parts[0].StartsWith("#"))
				{
					passwords[parts[0]] = parts[1];
				}
			}
			World world = new World(passwords);

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			if (httpPort > 0)
			{
				new Thread(new FileServer(httpPort, data).Run) { IsBackground = true }.Start();
			}
			Console.WriteLine("GameServer: game 127.0.0.1:{0}, http {1}, {2} account(s)", ((IPEndPoint)listener.LocalEndpoint).Port,
				httpPort > 0 ? "127.0.0.1:" + httpPort + " from " + Path.GetFullPath(data) : "off", passwords.Count);
			while (true)
			{
				Socket sock = listener.AcceptSocket();
				sock.NoDelay = true;
				Console.WriteLine("{0}: connected", sock.RemoteEndPoint);
				new Thread(new Connection(sock, world).Run) { IsBackground = true }.Start();
			}
		}
	}
}
