// Stand-in for Unity's engine: ParticleSystem; keeps its settings, play state and simulated time, emits nothing visible.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		float _time;
		bool _playing;
		bool _paused;

		public Color startColor { get; set; } = Color.white;
		public float playbackSpeed { get; set; } = 1f;
		public bool playOnAwake { get; set; } = true;
		public bool enableEmission { get; set; } = true;
		public bool isPlaying { get { return _playing && !_paused; } }
		/// <summary>
		/// Time here moves only through Simulate or this setter, and Stop sets it back to zero; in
		/// Unity it also advances on its own every frame while the system plays.
		/// </summary>
		public float time { get { return _time; } set { _time = value; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			_playing = true;
			_paused = false;
			if (withChildren) foreach (ParticleSystem child in Children()) child.Play(false);
		}

		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			_playing = false;
			_paused = false;
			_time = 0f;
			if (withChildren) foreach (ParticleSystem child in Children()) child.Stop(false);
		}

		public void Pause() { Pause(true); }
		public void Pause(bool withChildren)
		{
			_paused = true;
			if (withChildren) foreach (ParticleSystem child in Children()) child.Pause(false);
		}

		/// <summary>Moves the system t seconds on (from the start when restart) and leaves it paused there.</summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			_time = (restart ? 0f : _time) + t;
			_playing = true;
			_paused = true;
			if (withChildren) foreach (ParticleSystem child in Children()) child.Simulate(t, false, restart);
		}
		public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
		public void Simulate(float t) { Simulate(t, true, true); }

		System.Collections.Generic.IEnumerable<ParticleSystem> Children()
		{
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
				if (p != this) yield return p;
		}
	}
}
