// Stand-in for Unity's engine: UnityEngine.Time, game time advanced by the frame loop in fixed steps.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return PlayerLoop.World.time; } }
		public static float deltaTime { get { return PlayerLoop.World.deltaTime; } }
		public static float unscaledTime { get { return PlayerLoop.World.unscaledTime; } }
		public static float unscaledDeltaTime { get { return PlayerLoop.World.unscaledDeltaTime; } }
		/// <summary>
		/// Frame-loop unscaled time here, so it stays the same within a frame; Unity's reads the
		/// real clock, even mid-frame.
		/// </summary>
		public static float realtimeSinceStartup { get { return PlayerLoop.World.unscaledTime; } }
		public static int frameCount { get { return PlayerLoop.World.frameCount; } }
		public static float timeScale { get { return PlayerLoop.World.timeScale; } set { PlayerLoop.World.timeScale = value; } }
		public static float fixedDeltaTime { get { return PlayerLoop.World.fixedDeltaTime; } set { PlayerLoop.World.fixedDeltaTime = value; } }
	}
}
