/*
 * Wraps a loaded effect object. Load resolves a LOD path, and _OnRebuild caches the particle
 * systems and scalers of the built GameObject, resets them and points bone linkers at the target
 * model. Play, Stop and Tick drive a two-phase lifetime: _lifeTimer runs while the effect is
 * playing and stops it on expiry, then _disapperTimer counts until IsDisapper reports true. A
 * static budget shared by all GFX instances starts at most two distinct sound events per frame.
 * ChildModelInfo is a plain data record whose Empty value carries neutral defaults.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Unique.Scripts;

namespace Unique {
    public struct ChildModelInfo {
        public string Model;
        public string AttachBone;
        public Vector3 Position;
        public Quaternion Rotation;
        public float Scale;
        public string GFXPath;
        public string GFXAttachBone;
        /// <summary>
        /// Scale 1 and the identity rotation make this a neutral value. default(ChildModelInfo)
        /// would instead have Scale 0 and a zero quaternion.
        /// </summary>
        public static readonly ChildModelInfo Empty = new ChildModelInfo() {
            Model = null,
            AttachBone = null,
            Position = Vector3.zero,
            Rotation = Quaternion.identity,
            Scale = 1.0f,
            GFXPath = null,
            GFXAttachBone = null
        };
    }

    public class GFX : ResourceGameObject {
        /// <summary>
        /// This static state is shared by every GFX instance. It is reset only when Play sees a new
        /// frame.
        /// </summary>
        static GFX() {
            _frame = 0;
            _sfxCounter = 0;
            _sfxFrameNameList = new List<string>(2);
        }

        public GFX() {
            _isPlaying = false;
            // Infinite by default, so a played effect keeps playing until Stop is called or
            // LifeTime is set.
            _lifeTimer = new Counter(Single.PositiveInfinity);
            _disapperTimer = new Counter(0.0f);
            _sfxEvent = null;
            _targetModel = null;
            // Starts hidden. Play makes the effect visible.
            Visible = false;
        }

        /// <summary>
        /// Removes this effect from the manager's delay-load list first. Disapper then marks both
        /// timers exceeded before the references are dropped and the base object is destroyed.
        /// </summary>
        public override void Destroy() {
            GFXManager.Instance.RemoveFromDelayLoadList(this);
            this.Disapper();
            _targetModel = null;
            _objectCreators = null;
            _particleCreators = null;
            _particleSystems = null;
            _particleScalers = null;
            base.Destroy();
        }

        /// <summary>
        /// The creator arrays are fetched on first use, inactive children included, and reused
        /// afterwards. Toggling enabled off and on lets Unity run each creator's OnDisable and
        /// OnEnable callbacks when its object is active.
        /// </summary>
        public void ResetCreator() {
            if (_go != null) {
                if (_objectCreators == null)
                    _objectCreators = _go.GetComponentsInChildren<MBObjectCreator>(true);

                if (_particleCreators == null)
                    _particleCreators = _go.GetComponentsInChildren<MBParticleCreator>(true);
            }

            if (_objectCreators != null) {
                for (int i = 0; i < _objectCreators.Length; ++i) {
                    if (_objectCreators[i] != null) {
                        _objectCreators[i].enabled = false;
                        _objectCreators[i].enabled = true;
                    }
                }
            }
            if (_particleCreators != null) {
                for (int i = 0; i < _particleCreators.Length; ++i) {
                    if (_particleCreators[i] != null) {
                        _particleCreators[i].Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Simulate(0, false, true) restarts each system at time zero without touching its
        /// children, and the playback speed goes back to 1. Play is called only if the effect is
        /// already playing, so a rebuild during playback resumes emission.
        /// </summary>
        public void ResetParticle() {
            if (_particleSystems != null) {
                for (int i = 0; i < _particleSystems.Length; ++i) {
                    if (_particleSystems[i] != null) {
                        _particleSystems[i].Simulate(0.0f, false, true);
                        _particleSystems[i].playbackSpeed = 1.0f;
                        if (this.IsPlaying()) {
                            _particleSystems[i].Play(false);
                        }
                    }
                }
            }
        }

        public void ResetScaler() {
            if (_particleScalers != null) {
                for (int i = 0; i < _particleScalers.Length; ++i) {
                    if (_particleScalers[i] != null) {
                        _particleScalers[i].Apply();
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the resource object is built. The particle and scaler arrays are refetched
        /// here, but the creator arrays are not; ResetCreator fetches those only while they are
        /// null.
        /// </summary>
        protected override void _OnRebuild(GameObject go) {
            _go = go;
            if (_go != null) {
                _particleSystems = _go.GetComponentsInChildren<ParticleSystem>(true);
                _particleScalers = _go.GetComponentsInChildren<MBParticleScaler>(true);
                this.ResetParticle();
                this.ResetScaler();
                ParticleRenderQueueRemapper.Remapping(_go);
                if (_targetModel != null) {
                    MBBoneLinker[] linkers = _go.GetComponentsInChildren<MBBoneLinker>(true);
                    foreach (MBBoneLinker l in linkers) {
                        l.TargetModel = _targetModel;
                    }
                }
                // Writes the current active state back through SetResourceGameObjectActive so that
                // it is applied to the rebuilt object.
                Visible = Visible;
            } else {
                _particleSystems = null;
            }
        }

        public override void Tick(float deltaTime) {
            if (this.IsDestroyed) {
                return;
            }
            // When Increase on _lifeTimer returns true, play ends. If the effect is already
            // hidden, the disappear phase is skipped, so IsDisapper turns true at once.
            if (this.IsPlaying() && _lifeTimer.Increase(deltaTime)) {
                this.Stop();
                if (!Visible) {
                    _disapperTimer.Exceed();
                }
            }
            // Also runs after Stop or Disapper. Once the life phase is over, each tick adds time
            // to the disappear timer until it is exceeded.
            if (_lifeTimer.IsExceed() && !_disapperTimer.IsExceed()) {
                _disapperTimer.Increase(deltaTime);
            }
            base.Tick(deltaTime);
        }

        /// <summary>
        /// Calling this on an effect that is already playing does nothing, so the life timer is not
        /// restarted.
        /// </summary>
        public void Play() {
            if (this.IsDestroyed) {
                return;
            }
            if (!this.IsPlaying()) {
                Visible = true;
                _isPlaying = true;
                _lifeTimer.Reset();
                _disapperTimer.Reset();
                if (_particleSystems != null) {
                    for (int i = 0; i < _particleSystems.Length; ++i) {
                        if (_particleSystems[i] != null) {
                            _particleSystems[i].Play(false);
                        }
                    }
                }
                // The sound budget resets on the first Play of each new frame.
                if (_frame != Time.frameCount) {
                    _frame = Time.frameCount;
                    _sfxCounter = 0;
                    if (_sfxFrameNameList.Count != 0) {
                        _sfxFrameNameList.Clear();
                    }
                }
                // For example, if three effects with distinct events play in one frame, the first
                // two sound and the third is silent. If two effects share the same event, only the
                // first one sounds.
                if (_sfxCounter < 2 && !String.IsNullOrEmpty(_sfxEvent) && !_sfxFrameNameList.Contains(_sfxEvent)) {
                    PlaySFX(_sfxEvent);
                    _sfxIsPlaying = true;
                    _sfxCounter++;
                    _sfxFrameNameList.Add(_sfxEvent);
                }
            }
        }

        /// <summary>
        /// Particles stop emitting without their children being stopped, and Visible is left
        /// unchanged. Resetting _disapperTimer starts the disappear phase.
        /// </summary>
        public void Stop() {
            if (this.IsDestroyed) {
                return;
            }
            if (this.IsPlaying()) {
                _isPlaying = false;
                _lifeTimer.Exceed();
                _disapperTimer.Reset();
                if (_particleSystems != null) {
                    for (int i = 0; i < _particleSystems.Length; ++i) {
                        if (_particleSystems[i] != null) {
                            _particleSystems[i].Stop(false);
                        }
                    }
                }
                // Only stops a sound that this instance started.
                if (_sfxIsPlaying && !String.IsNullOrEmpty(_sfxEvent)) {
                    StopSFX();
                    _sfxIsPlaying = false;
                }
            }
        }

        /// <summary>
        /// Ends both phases at once without stopping particles or sound, so IsDisapper becomes
        /// true.
        /// </summary>
        public void Disapper() {
            if (!this.IsDestroyed) {
                _isPlaying = false;
                _lifeTimer.Exceed();
                _disapperTimer.Exceed();
            }
        }

        /// <summary>
        /// A null or empty path is ignored. Otherwise, the LOD variant of the path is loaded.
        /// </summary>
        public override void Load(string path) {
            if (!String.IsNullOrEmpty(path)) {
                string newPath = GFXPathTools.GetLODPath(path);
                base.Load(newPath);
            }
        }

        /// <summary>
        /// True only when the effect is not destroyed and _isPlaying is set.
        /// </summary>
        public bool IsPlaying() {
            return !(this.IsDestroyed || !_isPlaying);
        }

        /// <summary>
        /// A destroyed effect counts as disappeared.
        /// </summary>
        public bool IsDisapper() {
            if (!this.IsDestroyed) {
                return _lifeTimer.IsExceed() && _disapperTimer.IsExceed();
            }
            return true;
        }

        public bool Visible {
            get {
                return this.IsResourceGameObjectActive();
            }
            set {
                this.SetResourceGameObjectActive(value);
            }
        }

        public Model TargetModel {
            get {
                return _targetModel;
            }
            set {
                _targetModel = value;
            }
        }

        /// <summary>
        /// Reads the total of _lifeTimer and sets it through Redefine.
        /// </summary>
        public float LifeTime {
            get {
                return _lifeTimer.Total;
            }
            set {
                _lifeTimer.Redefine(value);
            }
        }

        public float DisapperTime {
            get {
                return _disapperTimer.Total;
            }
            set {
                _disapperTimer.Redefine(value);
            }
        }

        public string SFXEvent {
            get {
                return _sfxEvent;
            }
            set {
                _sfxEvent = value;
            }
        }

        public string Path {
            get {
                return _path;
            }
            set {
                _path = value;
            }
        }

        public float LoadPriority {
            get; set;
        }

        // other data members
        bool _isPlaying;
        Counter _lifeTimer;
        Counter _disapperTimer;
        string _sfxEvent;
        GameObject _go;
        ParticleSystem[] _particleSystems;
        MBObjectCreator[] _objectCreators;
        MBParticleCreator[] _particleCreators;
        MBParticleScaler[] _particleScalers;
        Model _targetModel;
        string _path;
        bool _sfxIsPlaying;
        /// <summary>
        /// Frame number at which the shared sound budget was last reset.
        /// </summary>
        static int _frame;
        static int _sfxCounter;
        static List<string> _sfxFrameNameList;
    }
}
