using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Client.UI;
using Unique;
using Unique.FSM;
using Xunit;

namespace Tests.Start
{
	/// <summary>
	/// The game's first launch as the README starts it: the Player as its own process on a fresh
	/// persistent folder, through Start, Unpack and Preloading to the network-error box, whose
	/// button is clicked. (In this process the download threads would outlive the test.)
	/// </summary>
	public class FirstLaunchTests
	{
		[Fact]
		public void FirstLaunchUnpacksThenShowsTheNetworkErrorBoxWhoseButtonQuits()
		{
			string folder = Path.Combine(Path.GetTempPath(), "first-launch-" + Guid.NewGuid().ToString("N"));
			string button = AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NET_BUTTON_GO);
			ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
			foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "MBGame", "--frames", "600", "--click", button + "@300" })
			{
				start.ArgumentList.Add(arg);
			}
			start.Environment["UNITY_PERSISTENT_DATA_PATH"] = folder;
			Process player = Process.Start(start);
			try
			{
				Task<string> output = player.StandardOutput.ReadToEndAsync();
				Task<string> errors = player.StandardError.ReadToEndAsync();
				Assert.True(player.WaitForExit(120000), "the Player never ended");
				string log = output.Result + errors.Result;
				string[] lines = output.Result.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
				Assert.DoesNotContain("Exception", log);

				// Start, then each file of the package's game part unpacked (logged as found in no
				// mapping yet), then Preloading.
				string[] unpacked;
				using (ZipArchive apk = ZipFile.OpenRead(Path.Combine(UnityEngine.Application.dataPath, "base.apk")))
				{
					unpacked = apk.Entries.Select(e => e.FullName.Substring("assets/aaassets/".Length)).ToArray();
				}
				Assert.Equal(2, unpacked.Length);
				foreach (string file in unpacked)
				{
					Assert.True(File.Exists(Path.Combine(folder, file)), file);
					PathTools.ExtractLocalPath(file, out string localPath);
					Assert.Contains(errors.Result.Split('\n'), l => l.TrimEnd('\r').EndsWith(":" + localPath));
				}
				int started = Array.IndexOf(lines, "Start"), preloading = Array.IndexOf(lines, "Preloading");
				Assert.True(0 <= started && started < preloading, log);

				// The box as the click finds it, with the shipped local file's texts; its button quits.
				int click = Array.FindIndex(lines, l => l.StartsWith("Click on " + button));
				Assert.True(click > preloading, log);
				string box = string.Join("\n", lines.Skip(click).TakeWhile(l => l.Length > 0));
				LocalFile texts = LocalFileTools.Instance.LocalFile;
				foreach (string text in new[] { texts.MessageBoxTitle, texts.MessageNetwork, texts.MessageBoxOk })
					Assert.Contains("text=\"" + text + "\"", box);
				Assert.Contains(lines, l => l.StartsWith("Scene after 300 frames") && l.Contains("the program quit"));
			}
			finally
			{
				if (!player.HasExited) player.Kill(true);
				player.Dispose();
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}

		/// <summary>The device's SDK answering that 1 KB of disk is free (and counting events).</summary>
		public static class FullDiskSdk
		{
			public static long GetAvailableDiskMemory() { return 1024; }
			public static void MobclickEvent(string eventid) { }
		}

		/// <summary>
		/// A first launch whose package holds more than the free disk space (a 1000-byte resource in
		/// the obb, unpacked with half again as reserve, 1 KB free): the unpack state shows the
		/// memory box and stays, unpacking nothing, until the box's OK quits; it closes its window
		/// when it is left.
		/// </summary>
		[Fact]
		public void FirstLaunchWithTooLittleDiskShowsTheMemoryBoxAndStaysInUnpack()
		{
			string root = Path.Combine(Path.GetTempPath(), "first-launch-" + Guid.NewGuid().ToString("N"));
			string folder = Path.Combine(root, "Android", "data", "game", "files");
			Directory.CreateDirectory(folder);
			string persistent = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
			Type sdk = UnityEngine.AndroidJavaObject.Classes["com.unisdk.unityplugin.GameSDK"];
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
			UnityEngine.AndroidJavaObject.Classes["com.unisdk.unityplugin.GameSDK"] = typeof(FullDiskSdk);
			try
			{
				using (UnityEngine.PlayerLoop.Isolate())
				{
					Client.Game game = Tests.DataSide.ServerEnd.StartGame();
					string obb;
					using (var package = new Unique.Web.PackToolsSZL()) obb = package.GetObbPath();
					Directory.CreateDirectory(Path.GetDirectoryName(obb));
					using (ZipArchive zip = ZipFile.Open(obb, ZipArchiveMode.Create))
					using (Stream entry = zip.CreateEntry("assets/aaassets/gui/background/background_3.u3d").Open())
					{
						entry.Write(new byte[1000], 0, 1000);
					}
					Client.UserConfig.GameUserConfigManager.Instance.SaveValue("ClientVersion", string.Empty);
					var machine = new FiniteStateMachine<Client.Game>(game) { EnterStateConstructor = () => new Client.GameFSM.UnpackState(game) };
					machine.Tick(0.1f);
					machine.Tick(0.1f);

					Assert.IsType<Client.GameFSM.UnpackState>(machine.CurrentState);
					Assert.False(File.Exists(Path.Combine(folder, "gui/background/background_3.u3d")));
					var box = UnityEngine.Object.FindObjectOfType<Client.UI.Window.UIMessageWindow>();
					Assert.True(box.gameObject.activeSelf);
					Assert.Contains(box.GetComponentsInChildren<UILabel>(true), l => l.text == string.Format(LocalFileTools.Instance.LocalFile.MessageBoxMemoryLack, 1));
					Assert.True(UnityEngine.Object.FindObjectOfType<Client.UI.Window.UIUnpackWindow>().gameObject.activeSelf);

					machine.Stop();
					UnityEngine.PlayerLoop.Step(0.1f);
					Assert.Null(UnityEngine.Object.FindObjectOfType<Client.UI.Window.UIUnpackWindow>());
					Client.UI.Controller.UIMessageController.Instance.DisposeWindow();
				}
			}
			finally
			{
				UnityEngine.AndroidJavaObject.Classes["com.unisdk.unityplugin.GameSDK"] = sdk;
				Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", persistent);
				Directory.Delete(root, true);
			}
		}
	}
}
