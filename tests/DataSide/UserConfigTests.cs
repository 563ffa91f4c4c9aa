/*
 * Checks that user config values outlive the manager by building new managers over the same store.
 * The persistent data path variable points at a fresh temp folder for each test and is restored in
 * Dispose. Values reach a new manager only through SaveIfChanged.
 */
using System;
using System.IO;
using Client.UserConfig;
using Unique.UserConfig;
using Xunit;

namespace Tests.DataSide
{
	public class UserConfigTests : IDisposable
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "userconfig-" + Guid.NewGuid().ToString("N"));
		private readonly string _oldPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");

		public UserConfigTests()
		{
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", _folder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", _oldPath);
			if (Directory.Exists(_folder))
				Directory.Delete(_folder, true);
		}

		private static ClientUserConfigManager Start()
		{
			return new ClientUserConfigManager(new U3DLocalUserConfigManager(), new CloudUserConfigManager());
		}

		[Fact]
		public void WrittenConfigIsReadBackAfterTheManagerStartsAgain()
		{
			ClientUserConfigManager manager = Start();
			manager.SaveValue("volume", 0.25f);
			// A tab inside a string value must come back unchanged.
			manager.SaveValue("server", "s1\tnew");
			manager.SaveValue("quality", 3);
			manager.SaveIfChanged();

			ClientUserConfigManager again = Start();
			Assert.Equal(0.25f, again.LoadValue("volume", 1f));
			Assert.Equal("s1\tnew", again.LoadValue("server", string.Empty));
			Assert.Equal(3, again.LoadValue("quality", 0));
		}

		[Fact]
		public void UnsavedAndDeletedValuesAreGoneAfterRestart()
		{
			ClientUserConfigManager manager = Start();
			manager.SaveValue("kept", 1);
			manager.SaveValue("deleted", 2);
			manager.SaveIfChanged();
			manager.DeleteValue("deleted");
			manager.SaveValue("unsaved", 3);

			ClientUserConfigManager again = Start();
			Assert.Equal(1, again.LoadValue("kept", 0));
			Assert.Equal(2, again.LoadValue("deleted", 0));
			Assert.Equal(-1, again.LoadValue("unsaved", -1));

			manager.SaveIfChanged();
			ClientUserConfigManager third = Start();
			Assert.Equal(-1, third.LoadValue("deleted", -1));
			Assert.Equal(3, third.LoadValue("unsaved", -1));
		}
	}
}
