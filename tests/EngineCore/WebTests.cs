/*
 * Drives resource loading, downloads and the app update flow a frame at a time. Loads come from a
 * temp folder or from FileServer, a small HTTP server on loopback that serves an in-memory
 * path-to-text map. Each test sets up UniqueMain and WebManager's base url inside
 * PlayerLoop.Isolate, starts loads with callbacks, steps frames through _RunFrames until a
 * condition holds, then asserts on the items and disposes UniqueMain. Config values and the
 * download folder the update test changes are put back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Unique;
using Unique.Web;
using UnityEngine;
using Xunit;

namespace Tests.EngineCore
{
	/// <summary>
	/// Every class in this collection runs one after another, never in parallel. This matters
	/// because they share the PlayerLoop, UniqueMain and WebManager's base url.
	/// </summary>
	[CollectionDefinition("EngineCore.Frames", DisableParallelization = true)]
	public class FramesCollection
	{
	}

	/// <summary>
	/// Resource loading and downloads, driven frame by frame as the entry components drive them.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class WebTests
	{
		/// <summary>
		/// The keys serve as relative file paths on disk and as URL paths on FileServer, so one set
		/// of assertions in _LoadTextAndPrefab holds for both sources.
		/// </summary>
		static readonly Dictionary<string, string> Files = new Dictionary<string, string>
		{
			{ "config/engine_test_notice.txt", "hello from the server" },
			{ "ui/engine_test_window.u3d", "prefab bytes" },
		};

		[Fact]
		public void LoadsTextAndPrefabFromFolder()
		{
			// A GUID in "N" form gives each run its own folder, so parallel or leftover runs
			// cannot collide.
			var folder = Path.Combine(Path.GetTempPath(), "engine-web-" + Guid.NewGuid().ToString("N"));
			foreach (var file in Files)
			{
				// Keys hold subfolders such as config/, so the parent folder is made before each
				// file is written.
				Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file.Key)));
				File.WriteAllText(Path.Combine(folder, file.Key), file.Value);
			}

			try
			{
				_LoadTextAndPrefab(folder);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void LocalLoadCallsBackOnALaterFrame()
		{
			var folder = Path.Combine(Path.GetTempPath(), "engine-web-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "notice.txt"), "local");
			try
			{
				using (UnityEngine.PlayerLoop.Isolate())
				{
					UniqueMain.Instance.Init();
					WebManager.SetBaseUrl(folder);
					var items = new List<WebItem>();
					var item = WebManager.LoadWebItem("notice.txt", items.Add);
					Assert.Empty(items);
					Thread.Sleep(50);   // the fetch ends meanwhile; its handler still waits for a frame
					Assert.Empty(items);

					// The callback comes only once a frame runs, exactly once, and with the very
					// item LoadWebItem returned.
					_RunFrames(() => items.Count > 0);
					Assert.Same(item, Assert.Single(items));
					UniqueMain.Instance.Dispose();
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void LoadsTextAndPrefabOverHttp()
		{
			using (var server = new FileServer(Files))
			{
				_LoadTextAndPrefab(server.BaseUrl);
			}
		}

		[Fact]
		public void MissingFileCallsBackWithError()
		{
			using (var server = new FileServer(Files))
			using (UnityEngine.PlayerLoop.Isolate())
			{
				UniqueMain.Instance.Init();
				WebManager.SetBaseUrl(server.BaseUrl);
				var items = new List<WebItem>();
				var groups = 0;
				var item = WebManager.LoadWebItem("config/engine_test_absent.txt", items.Add);
				// A missing file still completes. The group callback marks the moment all its
				// nodes are done and serves as the wait condition.
				WebManager.CreateWebGroup(new IWebNode[] { item }, g => groups++);

				_RunFrames(() => groups > 0);

				Assert.Single(items);
				// A failed item still counts as done, with an error from the 404 and an empty, not
				// null, byte array.
				Assert.Contains("not found", item.error);
				Assert.Empty(item.bytes);
				Assert.True(item.isDone);
				UniqueMain.Instance.Dispose();
			}
		}

		[Fact]
		public void KilledLoadNeverCallsBack()
		{
			using (var server = new FileServer(Files))
			using (UnityEngine.PlayerLoop.Isolate())
			{
				UniqueMain.Instance.Init();
				WebManager.SetBaseUrl(server.BaseUrl);
				var calls = 0;
				var killed = WebManager.LoadWebItem("config/engine_test_notice.txt", w => calls++);
				killed.Kill();
				// A second load of the same path is awaited. Once it is done the fetch has
				// finished, and any callback the killed item could get would have been delivered.
				var other = WebManager.LoadWebItem("config/engine_test_notice.txt");

				_RunFrames(() => other.isDone);

				Assert.Equal(0, calls);
				Assert.True(killed.isUseless);
				Assert.False(killed.isDone);
				UniqueMain.Instance.Dispose();
			}
		}

		[Fact]
		public void HttpClientDownloadsAndReportsErrors()
		{
			using (var server = new FileServer(Files))
			using (UnityEngine.PlayerLoop.Isolate())
			{
				UniqueMain.Instance.Init();
				var results = new List<Unique.HttpClient>();
				// param1 travels with the argument and comes back on the result, so callers can
				// tell downloads apart.
				Unique.HttpClient.TryDownload(new HttpClientArgument { url = server.BaseUrl + "config/engine_test_notice.txt", param1 = "p" }, results.Add);
				Unique.HttpClient.TryDownload(new HttpClientArgument { url = server.BaseUrl + "absent.bin" }, results.Add);

				_RunFrames(() => results.Count == 2);

				var ok = results.Find(c => c.error == null);
				var failed = results.Find(c => c.error != null);
				Assert.Equal("hello from the server", Encoding.UTF8.GetString(ok.bytes));
				Assert.Equal("p", ok.argument.param1);
				// FileServer answers unknown paths with a bare 404.
				Assert.StartsWith("HTTP 404", failed.error);
				Assert.Empty(failed.bytes);
				UniqueMain.Instance.Dispose();
			}
		}

		/// <summary>
		/// The server's product version is older than the configured one and the in-app apk update
		/// is on: the update box's OK downloads the apk into the local folder and installs it, and
		/// the game does not quit before (UpdateAppState quits once the downloader is done).
		/// </summary>
		[Fact]
		public void ConfirmedAppUpdateDownloadsTheApkAndInstallsItBeforeQuitting()
		{
			var folder = Path.Combine(Path.GetTempPath(), "engine-web-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The config path and download folder are process-wide, so their old values are kept
			// here and put back in finally.
			var config = ConfigFileTools.Instance.ConfigFile;
			var updatePath = config.ProUpdatePath;
			var localPath = Client.DownloadUtility.LocalPath;
			using (var server = new FileServer(new Dictionary<string, string> { { "product/game.apk", "apk bytes" } }))
			using (UnityEngine.PlayerLoop.Isolate())
			{
				try
				{
					UniqueMain.Instance.Init();
					config.ProUpdatePath = server.BaseUrl + "product/game.apk";
					Client.DownloadUtility.LocalPath = folder;
					Assert.True(config.GmUpdateApkInner);
					var downloader = new Client.DownloaderApp();
					// The first tick opens the update message box, which is then clicked through
					// its center button.
					downloader.Tick(0.02f);

					var box = UnityEngine.Object.FindObjectOfType<Client.UI.Window.UIMessageWindow>();
					box.transform.Find(Client.UI.LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER_GO).gameObject.SendMessage("OnClick");
					Assert.False(UnityEngine.PlayerLoop.QuitRequested);

					// The downloader only moves forward when ticked, so the tick runs inside the
					// wait condition on each frame.
					_RunFrames(() => { downloader.Tick(0.02f); return downloader.Done; });
					Assert.False(downloader.Error);
					Assert.True(downloader.NeedUpdateApp);
					// Exactly one file lands in the folder, holding the served bytes.
					Assert.Equal("apk bytes", File.ReadAllText(Assert.Single(Directory.GetFiles(folder))));
					UniqueMain.Instance.Dispose();
				}
				finally
				{
					config.ProUpdatePath = updatePath;
					Client.DownloadUtility.LocalPath = localPath;
					Client.UI.Controller.UIMessageController.Instance.DisposeWindow();
					Client.UI.Controller.UIUnpackController.Instance.DisposeWindow();
					Directory.Delete(folder, true);
				}
			}
		}

		/// <summary>
		/// Shared by the folder and HTTP tests. It loads a text item and a UI prefab at the same
		/// time and waits for both.
		/// </summary>
		static void _LoadTextAndPrefab(string baseUrl)
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				UniqueMain.Instance.Init();
				WebManager.SetBaseUrl(baseUrl);
				Assert.True(WebManager.IsInited());

				var texts = new List<WebItem>();
				var prefabs = new List<WebPrefab>();
				var text = WebManager.LoadWebItem("config/engine_test_notice.txt", texts.Add);
				var prefab = WebManager.LoadWebPrefab(new WebArgument { localPath = "ui/engine_test_window.u3d", flags = WebFlags.UIMultable }, prefabs.Add);

				_RunFrames(() => text.isDone && prefab.isDone);
				// Three extra frames give any duplicate callback a chance to show. Assert.Single
				// then checks that each callback came once.
				_RunFrames(() => false, 3);

				Assert.Same(text, Assert.Single(texts));
				Assert.Null(text.error);
				Assert.Equal("hello from the server", text.text);
				Assert.Same(prefab, Assert.Single(prefabs));
				Assert.Null(prefab.error);
				// The prefab's main asset takes the file name without its extension.
				// CloneMainAsset gives a separate object.
				Assert.Equal("engine_test_window", prefab.mainAsset.name);
				var clone = prefab.CloneMainAsset();
				Assert.NotSame(prefab.mainAsset, clone);
				UniqueMain.Instance.Dispose();
			}
		}

		/// <summary>
		/// Steps frames (and the core's main-thread queue) until done holds, or fails after 10 s.
		/// </summary>
		internal static void _RunFrames(Func<bool> done, int maxFrames = int.MaxValue)
		{
			// The 10 s deadline guards against conditions that never hold. With maxFrames and a
			// condition that stays false, such as () => false with 3, it runs exactly that many
			// frames.
			var deadline = DateTime.UtcNow.AddSeconds(10);
			for (var frame = 0; frame < maxFrames && !done(); ++frame)
			{
				Assert.True(DateTime.UtcNow < deadline, "timed out waiting for the load");
				// The frame is stepped before the main-thread queue is ticked. The 1 ms sleep lets
				// background fetch threads finish.
				UnityEngine.PlayerLoop.Step(0.02f);
				UniqueMain.Instance.Tick(0.02f);
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Serves the given files over HTTP on 127.0.0.1 at a free port; anything else is 404.
		/// </summary>
		sealed class FileServer : IDisposable
		{
			public FileServer(Dictionary<string, string> files)
			{
				// Binding to port 0 lets the OS choose a free port. The probe is stopped so
				// HttpListener can take that port under the prefix.
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				var port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				BaseUrl = "http://127.0.0.1:" + port + "/";
				_listener.Prefixes.Add(BaseUrl);
				_listener.Start();
				_thread = new Thread(() =>
				{
					while (_listener.IsListening)
					{
						HttpListenerContext context;
						// GetContext throws once the listener is stopped, which ends the thread.
						try { context = _listener.GetContext(); }
						catch (Exception) { return; }
						string body;
						// The path is unescaped and loses its leading slash so it matches the
						// map's keys.
						var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
						if (files.TryGetValue(path, out body))
						{
							var bytes = Encoding.UTF8.GetBytes(body);
							context.Response.OutputStream.Write(bytes, 0, bytes.Length);
						}
						else
						{
							context.Response.StatusCode = 404;
						}

						context.Response.Close();
					}
				}) { IsBackground = true };
				_thread.Start();
			}

			public string BaseUrl { get; private set; }

			public void Dispose()
			{
				// Stopping the listener wakes the blocked GetContext, and the serving thread
				// returns.
				_listener.Stop();
				_listener.Close();
			}

			readonly HttpListener _listener = new HttpListener();
			readonly Thread _thread;
		}
	}
}
