// Stand-in for Unity's engine: the experimental Director player that Animator derives from; it keeps its time and mode, nothing is evaluated.
namespace UnityEngine.Experimental.Director
{
	public class DirectorPlayer : Behaviour
	{
		double _time;
		DirectorUpdateMode _mode = DirectorUpdateMode.GameTime;

		/// <summary>No playable graph is evaluated here.</summary>
		public void Play(Playable playable) { }
		public void Stop() { }
		public void SetTime(double time) { _time = time; }
		public double GetTime() { return _time; }
		public void SetTimeUpdateMode(DirectorUpdateMode mode) { _mode = mode; }
		public DirectorUpdateMode GetTimeUpdateMode() { return _mode; }
	}

	public class Playable
	{
	}

	public enum DirectorUpdateMode
	{
		DSPClock,
		GameTime,
		UnscaledGameTime,
		Manual
	}
}
