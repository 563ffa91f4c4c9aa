using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Client;
using Client.InGameFSM;
using LanraRel;
using LanraRel.Bean;
using Unique;
using UnityEngine;

namespace Tests.DataSide
{
	/// <summary>
	/// The server end of the client's socket on 127.0.0.1. The game (one per process, made as
	/// MBGame.Start makes it) logs in through GameLanraRelManager.ApplyLogin, gets UserLoginRe,
	/// RoleLoginRe, the beans given and SyncComplete, which its own NetSession and handlers take;
	/// whatever the session then writes is read back here as beans.
	/// </summary>
	internal sealed class ServerEnd : IDisposable
	{
		private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly Socket _sock;
		private readonly OctetsStream _read = new OctetsStream();

		public static Game StartGame()
		{
			if (Game.Instance == null)
			{
				using (PlayerLoop.Isolate())
				{
					new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
					Game.CreateInstance(new GameObject("MBGame"));
				}
			}
			// The game made its Lua state; a Lua test of this process may have disposed it since.
			if (global::Lua.LuaManager.Instance.GetLuaState() == null)
			{
				global::Lua.LuaManager.Instance.Init();
			}
			UniqueMain.Instance.Init();
			Client.Account.AccountManager.Instance.Init();
			return Game.Instance;
		}

		public ServerEnd(params IBean[] pushed)
		{
			StartGame();
			_listener.Start();
			GameLanraRelManager.Instance.ApplyLogin("127.0.0.1", ((IPEndPoint)_listener.LocalEndpoint).Port, "tester", "password");
			_sock = _listener.AcceptSocket();
			_sock.ReceiveTimeout = 5000;
			LoadingMainCityStateUtility.Instance.ServerSyncCompleted = false;
			Send(new UserLoginRe());
			Send(new RoleLoginRe());
			foreach (IBean bean in pushed)
			{
				Send(bean);
			}
			Send(new SyncComplete());
			Pump(() => LoadingMainCityStateUtility.Instance.ServerSyncCompleted);
		}

		/// <summary>Runs the main-thread queue and the network tick until done holds.</summary>
		public static void Pump(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				if (watch.ElapsedMilliseconds > 5000)
				{
					throw new TimeoutException();
				}
				UniqueMain.Instance.Tick(0.02f);
				GameLanraRelManager.Instance.Tick(0.02f);
				Thread.Sleep(2);
			}
		}

		/// <summary>Framed as NetManager frames a bean.</summary>
		public void Send(IBean bean)
		{
			OctetsStream os = new OctetsStream().marshal(bean);
			OctetsStream frame = new OctetsStream().marshalUInt(bean.Type()).marshalUInt(os.size());
			frame.append(os.array(), 0, os.size());
			_sock.Send(frame.array(), 0, frame.size(), SocketFlags.None);
		}

		/// <summary>The next bean of T's type the client wrote; frames of other types are passed over.</summary>
		public T Next<T>() where T : IBean, new()
		{
			T bean = new T();
			byte[] chunk = new byte[4096];
			while (true)
			{
				try
				{
					_read.setPosition(0);
					int type = _read.unmarshalUInt();
					int len = _read.unmarshalUInt();
					if (len <= _read.remain())
					{
						int start = _read.position();
						if (type == bean.Type())
						{
							bean.unmarshal(_read);
						}
						_read.erase(0, start + len);
						if (type == bean.Type())
						{
							return bean;
						}
						continue;
					}
				}
				catch (MarshalException)
				{
				}
				_read.append(chunk, 0, _sock.Receive(chunk));
			}
		}

		public void Dispose()
		{
			GameLanraRelManager.Instance.ApplyLogout();
			_sock.Close();
			_listener.Stop();
		}
	}
}
