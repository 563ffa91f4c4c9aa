using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Client.UI;
using Unique;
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
	}
}
