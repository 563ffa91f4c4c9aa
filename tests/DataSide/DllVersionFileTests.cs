/*
 * Builds a version list from in-memory lines of name, number and digest, checks byte digests
 * against it, saves it into a folder that does not exist yet, and reads the saved file back to
 * check a written file's digest.
 */
using System;
using System.IO;
using System.Text;
using Unique;
using Xunit;

namespace Tests.DataSide
{
	public class DllVersionFileTests : IDisposable
	{
		/// <summary>
		/// Each test instance gets its own temp folder, and Dispose deletes it recursively; the
		/// existence check covers a test that failed before saving.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "dllversion-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(_folder))
				Directory.Delete(_folder, true);
		}

		[Fact]
		public void DigestsListedInTheVersionFileAreCheckedAndSurviveSaving()
		{
			byte[] hello = Encoding.UTF8.GetBytes("hello");
			DllVersionFile file = new DllVersionFile(Encoding.UTF8.GetBytes("Client.dll,5,5d41402abc4b2a76b9719d911017c592,\nGameLogic.dll,5,5d41402abc4b2a76b9719d911017c592,\n"));

			Assert.True(file.VerifyFileDigest(hello, "Client.dll"));
			Assert.False(file.VerifyFileDigest(Encoding.UTF8.GetBytes("hellp"), "Client.dll"));
			Assert.False(file.VerifyFileDigest(hello, "GameLogic.dll"));

			string path = Path.Combine(_folder, "cs", "version.txt");
			file.Save(path);
			string dll = Path.Combine(_folder, "Client.dll");
			File.WriteAllBytes(dll, hello);
			Assert.True(new DllVersionFile(path).VerifyFileDigest(dll, "Client.dll"));
			Assert.False(File.Exists(path + ".tmp"));
		}
	}
}
