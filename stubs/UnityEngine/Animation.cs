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
		/// <summary>
		/// The fade length is ignored and the state switches at once, as Play does, where Unity
		/// fades the weights over fadeLength.
		/// </summary>
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
		public void CrossFade(string animation, float fadeLength) { Play(animation, PlayMode.StopSameLayer); }
		public void CrossFade(string animation) { Play(animation, PlayMode.StopSameLayer); }
		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			AnimationState state = this[animation];
			if (state == null) return;
			// The weight jumps straight to the target, where Unity moves it there over fadeLength.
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

	public class Animator : UnityEngine.Experimental.Director.DirectorPlayer
	{
		readonly Dictionary<int, object> _parameters = new Dictionary<int, object>();
		readonly Dictionary<int, float> _layerWeights = new Dictionary<int, float>();
		readonly Vector3[] _ikPosition = new Vector3[4], _hintPosition = new Vector3[4];
		readonly Quaternion[] _ikRotation = { Quaternion.identity, Quaternion.identity, Quaternion.identity, Quaternion.identity };
		readonly float[] _ikPositionWeight = new float[4], _ikRotationWeight = new float[4], _hintWeight = new float[4];
		int _state;
		float _stateTime;

		// With no avatar or skeleton, root motion, IK, look-at and recording keep what is set and move nothing.
		public bool isOptimizable { get { return false; } }
		/// <summary>
		/// Any avatar counts as human here, where Unity answers from whether the avatar is a
		/// humanoid one.
		/// </summary>
		public bool isHuman { get { return avatar != null; } }
		public bool hasRootMotion { get { return false; } }
		public float humanScale { get { return 1f; } }
		public bool isInitialized { get { return true; } }
		public Vector3 deltaPosition { get { return Vector3.zero; } }
		public Quaternion deltaRotation { get { return Quaternion.identity; } }
		public Vector3 velocity { get { return Vector3.zero; } }
		public Vector3 angularVelocity { get { return Vector3.zero; } }
		public Vector3 rootPosition { get; set; }
		public Quaternion rootRotation { get; set; } = Quaternion.identity;
		public bool applyRootMotion { get; set; }
		public bool linearVelocityBlending { get; set; }
		public AnimatorUpdateMode updateMode { get; set; }
		public bool hasTransformHierarchy { get { return true; } }
		public float gravityWeight { get { return 0f; } }
		public Vector3 bodyPosition { get; set; }
		public Quaternion bodyRotation { get; set; } = Quaternion.identity;
		public bool stabilizeFeet { get; set; }
		/// <summary>
		/// With this fixed at 1 and GetLayerIndex and GetLayerName knowing only Base Layer at index
		/// 0, there is one layer, where Unity reads the layers from the controller; SetLayerWeight
		/// still stores a weight for any index.
		/// </summary>
		public int layerCount { get { return 1; } }
		public AnimatorControllerParameter[] parameters
		{
			get
			{
				// Only parameters that have been set appear, with only their name hash filled,
				// where Unity lists every parameter the controller declares.
				List<AnimatorControllerParameter> list = new List<AnimatorControllerParameter>();
				foreach (int hash in _parameters.Keys) list.Add(new AnimatorControllerParameter { _nameHash = hash });
				return list.ToArray();
			}
		}
		public int parameterCount { get { return _parameters.Count; } }
		public float feetPivotActive { get; set; }
		public float pivotWeight { get { return 0.5f; } }
		public Vector3 pivotPosition { get { return Vector3.zero; } }
		public bool isMatchingTarget { get; private set; }
		public Vector3 targetPosition { get { return Vector3.zero; } }
		public Quaternion targetRotation { get { return Quaternion.identity; } }
		public float playbackTime { get; set; }
		public float recorderStartTime { get; set; }
		public float recorderStopTime { get; set; }
		public AnimatorRecorderMode recorderMode { get; private set; }
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public Avatar avatar { get; set; }
		public bool layersAffectMassCenter { get; set; }
		public float leftFeetBottomHeight { get { return 0f; } }
		public float rightFeetBottomHeight { get { return 0f; } }
		public bool logWarnings { get; set; } = true;
		public bool fireEvents { get; set; } = true;

		public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
		public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
		/// <summary>A state counts as one second long, so a fixed time is its normalized time.</summary>
		public void PlayInFixedTime(string stateName) { Play(StringToHash(stateName), -1, 0f); }
		public void PlayInFixedTime(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void PlayInFixedTime(string stateName, int layer, float fixedTime) { Play(StringToHash(stateName), layer, fixedTime); }
		public void PlayInFixedTime(int stateNameHash) { Play(stateNameHash, -1, 0f); }
		public void PlayInFixedTime(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
		public void PlayInFixedTime(int stateNameHash, int layer, float fixedTime) { Play(stateNameHash, layer, fixedTime); }
		/// <summary>Nothing is blended: a cross-fade enters the target state at once.</summary>
		public void CrossFade(string stateName, float transitionDuration) { Play(StringToHash(stateName), -1, 0f); }
		public void CrossFade(string stateName, float transitionDuration, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void CrossFade(int stateNameHash, float transitionDuration) { Play(stateNameHash, -1, 0f); }
		public void CrossFade(int stateNameHash, float transitionDuration, int layer) { Play(stateNameHash, layer, 0f); }
		public void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime) { Play(stateNameHash, layer, normalizedTime); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration) { Play(StringToHash(stateName), -1, 0f); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer, float fixedTime) { Play(StringToHash(stateName), layer, fixedTime); }
		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration) { Play(stateNameHash, -1, 0f); }
		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer) { Play(stateNameHash, layer, 0f); }
		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer, float fixedTime) { Play(stateNameHash, layer, fixedTime); }
		/// <summary>
		/// True only for the state last played, whatever the layer, where Unity answers whether the
		/// controller has that state.
		/// </summary>
		public bool HasState(int layerIndex, int stateID) { return stateID == _state; }
		public bool IsInTransition(int layerIndex) { return false; }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
		/// <summary>
		/// Empty arrays here, where Unity returns the clips of the current or next state.
		/// </summary>
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
		public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
		/// <summary>Back to the entry state with the parameters unset.</summary>
		public void Rebind() { _parameters.Clear(); _state = 0; _stateTime = 0f; }
		public void ApplyBuiltinRootMotion() { }

		public int GetLayerIndex(string layerName) { return layerName == "Base Layer" ? 0 : -1; }
		public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : null; }
		public float GetLayerWeight(int layerIndex) { return _layerWeights.TryGetValue(layerIndex, out float w) ? w : (layerIndex == 0 ? 1f : 0f); }
		public void SetLayerWeight(int layerIndex, float weight) { _layerWeights[layerIndex] = weight; }
		public AnimatorControllerParameter GetParameter(int index) { return parameters[index]; }
		public bool IsParameterControlledByCurve(int id) { return false; }
		public bool IsParameterControlledByCurve(string name) { return false; }
		/// <summary>
		/// Any id is stored with no check, and a Get whose type differs from the stored value gives
		/// false or 0, where Unity warns that the parameter does not exist.
		/// </summary>
		public void SetBool(int id, bool value) { _parameters[id] = value; }
		public bool GetBool(int id) { return _parameters.TryGetValue(id, out object v) && v is bool b && b; }
		/// <summary>
		/// The trigger stays set until ResetTrigger or Rebind; Unity also clears it when a
		/// transition consumes it.
		/// </summary>
		public void SetTrigger(int id) { _parameters[id] = true; }
		public void ResetTrigger(int id) { _parameters[id] = false; }
		public void SetFloat(int id, float value) { _parameters[id] = value; }
		/// <summary>Moves the value toward the target by deltaTime's share of dampTime.</summary>
		public void SetFloat(int id, float value, float dampTime, float deltaTime)
		{
			float current = GetFloat(id);
			SetFloat(id, dampTime > 0f ? current + (value - current) * Mathf.Min(1f, deltaTime / dampTime) : value);
		}
		public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(StringToHash(name), value, dampTime, deltaTime); }
		public float GetFloat(int id) { return _parameters.TryGetValue(id, out object v) && v is float f ? f : 0f; }
		public void SetInteger(int id, int value) { _parameters[id] = value; }
		public int GetInteger(int id) { return _parameters.TryGetValue(id, out object v) && v is int i ? i : 0; }

		public Vector3 GetIKPosition(AvatarIKGoal goal) { return _ikPosition[(int)goal]; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { _ikPosition[(int)goal] = goalPosition; }
		public float GetIKPositionWeight(AvatarIKGoal goal) { return _ikPositionWeight[(int)goal]; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { _ikPositionWeight[(int)goal] = value; }
		public Quaternion GetIKRotation(AvatarIKGoal goal) { return _ikRotation[(int)goal]; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { _ikRotation[(int)goal] = goalRotation; }
		public float GetIKRotationWeight(AvatarIKGoal goal) { return _ikRotationWeight[(int)goal]; }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { _ikRotationWeight[(int)goal] = value; }
		public Vector3 GetIKHintPosition(AvatarIKHint hint) { return _hintPosition[(int)hint]; }
		public void SetIKHintPosition(AvatarIKHint hint, Vector3 hintPosition) { _hintPosition[(int)hint] = hintPosition; }
		public float GetIKHintPositionWeight(AvatarIKHint hint) { return _hintWeight[(int)hint]; }
		public void SetIKHintPositionWeight(AvatarIKHint hint, float value) { _hintWeight[(int)hint] = value; }
		public void SetLookAtPosition(Vector3 lookAtPosition) { }
		public void SetLookAtWeight(float weight) { }
		public void SetLookAtWeight(float weight, float bodyWeight) { }
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight) { }
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight) { }
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight) { }
		public Transform GetBoneTransform(HumanBodyBones humanBoneId) { return null; }
		public void SetBoneLocalRotation(HumanBodyBones humanBoneId, Quaternion rotation) { }
		public void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime) { }
		/// <summary>
		/// isMatchingTarget stays true until an InterruptMatchTarget call, where Unity clears it
		/// once the match ends.
		/// </summary>
		public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime) { isMatchingTarget = true; }
		public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime) { isMatchingTarget = true; }
		public void InterruptMatchTarget() { isMatchingTarget = false; }
		public void InterruptMatchTarget(bool completeMatch) { isMatchingTarget = false; }
		public void StartPlayback() { recorderMode = AnimatorRecorderMode.Playback; }
		public void StopPlayback() { recorderMode = AnimatorRecorderMode.Offline; }
		public void StartRecording(int frameCount) { recorderMode = AnimatorRecorderMode.Record; }
		public void StopRecording() { recorderMode = AnimatorRecorderMode.Offline; }

		public AnimatorCullingMode cullingMode { get; set; }
		public float speed { get; set; } = 1f;

		public static int StringToHash(string name) { return (int)Crc32(name); }

		public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
		public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			// The layer is ignored and one current state serves all layers, where Unity keeps one
			// per layer.
			_state = stateNameHash;
			_stateTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime;
		}

		/// <summary>Moves the current state's time on by deltaTime (a state counts as one second long).</summary>
		public void Update(float deltaTime) { _stateTime += deltaTime * speed; }

		/// <summary>
		/// The state's time advances only through Update calls, unlike Unity, where an enabled
		/// Animator advances on its own each frame; after Play(hash, 0, 0.25f) and Update(0.5f) at
		/// speed 2 this reports normalizedTime 0.25 + 0.5 * 2 = 1.25.
		/// </summary>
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
		/// <summary>
		/// Fixed values: every state is one second long, untagged, not looping and at speed 1,
		/// where Unity reports the state's own values.
		/// </summary>
		public float length { get { return 1f; } }
		public bool IsName(string name) { return Animator.StringToHash(name) == _hash; }
		/// <summary>
		/// The same as the short hash, where Unity hashes the layer-qualified path of the state.
		/// </summary>
		public int fullPathHash { get { return _hash; } }
		public int tagHash { get { return 0; } }
		public bool IsTag(string tag) { return Animator.StringToHash(tag) == tagHash; }
		public bool loop { get { return false; } }
		public float speed { get { return 1f; } }
		public float speedMultiplier { get { return 1f; } }
	}

	public struct AnimatorTransitionInfo
	{
	}

	public struct AnimatorClipInfo
	{
	}

	public class AnimatorControllerParameter
	{
		internal int _nameHash;
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Avatar : Object
	{
	}

	public struct MatchTargetWeightMask
	{
	}

	public enum AnimatorUpdateMode
	{
		Normal,
		AnimatePhysics,
		UnscaledTime
	}

	public enum AnimatorRecorderMode
	{
		Offline,
		Playback,
		Record
	}

	public enum AvatarIKGoal
	{
		LeftFoot,
		RightFoot,
		LeftHand,
		RightHand
	}

	public enum AvatarIKHint
	{
		LeftKnee,
		RightKnee,
		LeftElbow,
		RightElbow
	}

	public enum AvatarTarget
	{
		Root,
		Body,
		LeftFoot,
		RightFoot,
		LeftHand,
		RightHand
	}

	/// <summary>Bone ids come from scripts as numbers; with no skeleton none is looked up.</summary>
	public enum HumanBodyBones
	{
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
