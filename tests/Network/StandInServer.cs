using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Net.Sockets;
using System.Threading;
using Client;
using Client.Account;
using Client.InGameFSM;
using LanraRel;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Tests.Network
{
	/// <summary>
	/// stubs/GameServer started as its own process on a free loopback port with one account,
	/// and the game (one per process, made as MBGame.Start makes it) logging in to it through
	/// Account.AskLogin -> GameLanraRelManager.ApplyLogin. Each frame runs what MBGame.Update runs
	/// for the network: the main-thread queue, the tasks and the network manager's tick.
	/// </summary>
	internal sealed class StandInServer : IDisposable
	{
		public const string User = "tester", Password = "secret";

		private sealed class UIManager : UIControllerManager
		{
			public static void Install(UIControllerManager manager) { Instance = manager; }
		}

		private readonly Process _server;
		private readonly List<string> _lines = new List<string>();
		private readonly IDisposable _scene = PlayerLoop.Isolate();
		private readonly UIControllerManager _ui = UIControllerManager.Instance;
		private readonly global::Metadata.MetadataManager _metadata = global::Metadata.MetadataManager.Instance;
		public readonly int Port;

		public StandInServer()
		{
			if (Game.Instance == null)
			{
				using (PlayerLoop.Isolate())
				{
					new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
					Game.CreateInstance(new GameObject("MBGame"));
				}
			}
			UniqueMain.Instance.Init();
			UIManager.Install(new UIControllerManager());
			_LoadMetadata();
			// Role.Clear empties the selection, the role list and the player infos, then calls into
			// the game's Lua bundle (arena, guild, ...), which is not loaded here.
			AccountManager.Instance.Init();
			try { AccountManager.Instance.CurrentRole.Clear(); } catch (NullReferenceException) { }
			LoadingMainCityStateUtility.Instance.ServerSyncCompleted = false;

			string dll = AppContext.BaseDirectory.Replace(Path.Combine("tests", "bin"), Path.Combine("stubs", "GameServer", "bin")) + "GameServer.dll";
			ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
			foreach (string arg in new[] { dll, "--port", "0", "--account", User + ":" + Password })
			{
				start.ArgumentList.Add(arg);
			}
			_server = Process.Start(start);
			_server.OutputDataReceived += (s, e) => { lock (_lines) { _lines.Add(e.Data); Monitor.PulseAll(_lines); } };
			_server.BeginOutputReadLine();
			lock (_lines)
			{
				// "GameServer: game 127.0.0.1:<port>, ..."
				while (_lines.Count == 0 && Monitor.Wait(_lines, 10000)) { }
				Port = int.Parse(_lines[0].Split(':')[2].Split(',')[0]);
			}
		}

		/// <summary>The game's metadata file as it ships: network timings, the pet teams, the connect texts.</summary>
		private static void _LoadMetadata()
		{
			GameMetadataManager metadata = new GameMetadataManager();
			using (Stream file = File.OpenRead(Path.Combine(Application.streamingAssetsPath, "Metadata")))
			{
				metadata.LoadRawStream(file, false);
			}
			metadata.OnMetadataLoad();
		}

		public static NetManager Client { get { return GameLanraRelManager.Instance.GetNetClient(); } }

		public static NetStateType State { get { return GameLanraRelManager.Instance.GetNetStateType(); } }

		public int Count(string serverLine)
		{
			lock (_lines) { return _lines.FindAll(l => l != null && l.EndsWith(serverLine)).Count; }
		}

		public void Login(string password)
		{
			AccountManager.Instance.CurrentAccount.AskLogin(1, "127.0.0.1", Port, User, password, "local");
		}

		public static void Pump(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				if (watch.ElapsedMilliseconds > 5000) throw new TimeoutException();
				PlayerLoop.Step(0.02f);
				UniqueMain.Instance.Tick(0.02f);
				TaskManager.Instance.Tick();
				GameLanraRelManager.Instance.Tick(0.02f);
				Thread.Sleep(2);
			}
		}

		public void LoginUser()
		{
			Login(Password);
			Pump(() => Client.GetSession().LoginState == NetLoginState.UserLogin);
		}

		/// <summary>Role creation as the creation window asks it; the new role's id.</summary>
		public static long CreateRole(string name)
		{
			long created = -1;
			AccountManager.Instance.OnRoleCreated = id => created = id;
			AccountManager.Instance.CurrentRole.AskCreateRole(name);
			// The show-info sync that follows CreateRoleRe makes the role's player info.
			Pump(() => created >= 0 && PlayerInfoManager.Instance.GetPlayerInfo(created) != null);
			AccountManager.Instance.OnRoleCreated = null;
			return created;
		}

		public static void LoginRole(long roleId)
		{
			AccountManager.Instance.CurrentRole.OnSelectRole(roleId);
			AccountManager.Instance.CurrentRole.AskRoleLogin();
			Pump(() => LoadingMainCityStateUtility.Instance.ServerSyncCompleted);
		}

		/// <summary>The link drops under the client: its socket is shut as a lost network leaves it.</summary>
		public static void DropLink()
		{
			FieldInfo sock = typeof(NetSession).GetField("_sock", BindingFlags.NonPublic | BindingFlags.Instance);
			((Socket)sock.GetValue(Client.GetSession())).Shutdown(SocketShutdown.Both);
		}

		public void Dispose()
		{
			GameLanraRelManager.Instance.ApplyLogout();
			_server.Kill();
			_server.WaitForExit();
			// The windows the client opened (hint, mask) leave the window registry with their controllers.
			UIControllerManager.Instance.Dispose();
			UIManager.Install(_ui);
			global::Metadata.MetadataManager.Instance = _metadata;
			_scene.Dispose();
		}
	}
}
