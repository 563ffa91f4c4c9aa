// Stand-in for Unity's engine: the legacy Animation component and Animator; nothing is posed, but states and their clocks run on game time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> _states = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public AnimationCullingType cullingType { get; set; } = AnimationCullingType.AlwaysAnimate;
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name] { get { return _states.Find(s => s.name == name); } }

		public bool isPlaying { get { return _states.Exists(s => s.IsRunning); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.IsRunning; }
		public int GetClipCount() { return _states.Count; }

		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			_states.Add(new AnimationState(clip, newName, wrapMode));
		}
		public void RemoveClip(string clipName) { _states.RemoveAll(s => s.name == clipName); }

		public bool Play() { return clip != null && Play(clip.name, PlayMode.StopSameLayer); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		/// <summary>Starts the state (from where its time stands) and stops the others.</summary>
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState other in _states)
				if (other != state && (mode == PlayMode.StopAll || other.layer == state.layer)) other.Halt();
			state.weight = 1f;
			state.enabled = true;
			return true;
		}
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
		public void CrossFade(string animation, float fadeLength) { Play(animation, PlayMode.StopSameLayer); }
		public void CrossFade(string animation) { Play(animation, PlayMode.StopSameLayer); }
		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			AnimationState state = this[animation];
			if (state == null) return;
			state.weight = targetWeight;
			state.enabled = true;
		}

		public void Stop() { foreach (AnimationState s in _states) s.Halt(); }
		public void Stop(string name) { this[name]?.Halt(); }
		public void Rewind() { foreach (AnimationState s in _states) s.time = 0f; }
		public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
		/// <summary>Poses the model at the states' times; there is no model to pose.</summary>
		public void Sample() { }

		public IEnumerator GetEnumerator() { return _states.ToArray().GetEnumerator(); }
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
		public bool legacy { get; set; } = true;
	}

	/// <summary>One clip on an Animation: its time runs at speed while enabled.</summary>
	public sealed class AnimationState
	{
		float _time;
		float _stamp;
		bool _enabled;
		WrapMode _wrapMode;

		internal AnimationState(AnimationClip clip, string name, WrapMode wrapMode)
		{
			this.clip = clip;
			this.name = name;
			_wrapMode = wrapMode != WrapMode.Default ? wrapMode : (clip != null ? clip.wrapMode : WrapMode.Default);
		}

		public AnimationClip clip { get; private set; }
		public string name { get; set; }
		public int layer { get; set; }
		public float weight { get; set; }
		public float speed { get { return _speed; } set { _time = time; _stamp = Time.time; _speed = value; } }
		float _speed = 1f;
		public float length { get { return clip != null ? clip.length : 0f; } }
		public WrapMode wrapMode { get { return _wrapMode; } set { _wrapMode = value; } }
		public bool enabled { get { return _enabled; } set { _time = time; _stamp = Time.time; _enabled = value; } }
		public float time
		{
			get { return _enabled ? _time + (Time.time - _stamp) * _speed : _time; }
			set { _time = value; _stamp = Time.time; }
		}
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }

		internal bool IsRunning
		{
			get
			{
				if (!_enabled) return false;
				if (_wrapMode == WrapMode.Loop || _wrapMode == WrapMode.PingPong || _wrapMode == WrapMode.ClampForever) return true;
				return time < length;
			}
		}

		internal void Halt()
		{
			_enabled = false;
			_time = 0f;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> _parameters = new Dictionary<int, object>();
		int _state;
		float _stateTime;

		public AnimatorCullingMode cullingMode { get; set; }
		public float speed { get; set; } = 1f;

		public static int StringToHash(string name) { return (int)Crc32(name); }

		public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
		public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			_state = stateNameHash;
			_stateTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime;
		}

		/// <summary>Moves the current state's time on by deltaTime (a state counts as one second long).</summary>
		public void Update(float deltaTime) { _stateTime += deltaTime * speed; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { _hash = _state, _normalizedTime = _stateTime };
		}

		public void SetBool(string name, bool value) { _parameters[StringToHash(name)] = value; }
		public bool GetBool(string name) { return _parameters.TryGetValue(StringToHash(name), out object v) && v is bool b && b; }
		public void SetTrigger(string name) { _parameters[StringToHash(name)] = true; }
		public void ResetTrigger(string name) { _parameters[StringToHash(name)] = false; }
		public void SetFloat(string name, float value) { _parameters[StringToHash(name)] = value; }
		public float GetFloat(string name) { return _parameters.TryGetValue(StringToHash(name), out object v) && v is float f ? f : 0f; }
		public void SetInteger(string name, int value) { _parameters[StringToHash(name)] = value; }
		public int GetInteger(string name) { return _parameters.TryGetValue(StringToHash(name), out object v) && v is int i ? i : 0; }

		static uint Crc32(string text)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(text))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return ~crc;
		}
	}

	public struct AnimatorStateInfo
	{
		internal int _hash;
		internal float _normalizedTime;

		public int shortNameHash { get { return _hash; } }
		public float normalizedTime { get { return _normalizedTime; } }
		public float length { get { return 1f; } }
		public bool IsName(string name) { return Animator.StringToHash(name) == _hash; }
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public enum AnimationCullingType
	{
		AlwaysAnimate,
		BasedOnRenderers
	}

	public enum AnimatorCullingMode
	{
		AlwaysAnimate,
		CullUpdateTransforms,
		CullCompletely
	}
}
