namespace Unique.Audio
{
	public static partial class AudioEngine
	{
		/// <summary>
		/// Where the sound packages are among the fetched files. Nested so that it does not hide
		/// System.IO.Path in files that import Unique.Audio.
		/// </summary>
		private static class Path
		{
			public const string SFX = "SFX/";
		}
	}
}
