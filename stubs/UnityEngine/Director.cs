// Stand-in for Unity's engine: the experimental Director player that Animator derives from; it keeps its time and mode, nothing is evaluated.
namespace UnityEngine.Experimental.Director
{
	public class DirectorPlayer : Behaviour
	{
		double _time;
		DirectorUpdateMode _mode = DirectorUpdateMode.GameTime;
		Playable _playable;

		public void Play(Playable playable) { _playable = playable; }
		public void Stop() { _playable = null; }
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
