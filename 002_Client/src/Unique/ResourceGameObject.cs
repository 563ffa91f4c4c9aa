/*
 * Wraps one prefab instance as a child of this transform node and sends sound events to the node's
 * Unity object. Load(path) spawns at once from an existing PrefabPool for the path, or has
 * PrefabPool.CreatePool fetch it with caching and spawns in the _OnLoaded callback.
 * Load(GameObject) takes a ready object instead. Both routes end in _Rebuild, which attaches the
 * instance, reapplies the stored active flag, sets IsLoaded and calls the _OnRebuild hook. Unload
 * detaches the instance and recycles it under ResourceInstanceKey.
 */
using Unique.Audio;
using Unique.Web;
using UnityEngine;

namespace Unique
{
    public class ResourceGameObject : TransformObject
    {
        private GameObject _resourceGameObject;
        /// <summary>
        /// Applied to each instance attached in _Rebuild. It starts true, but Unload sets it false,
        /// so a reloaded instance comes up inactive unless SetResourceGameObjectActive(true) is
        /// called.
        /// </summary>
        private bool _resourceGameObjectActive;
        private IWebNode _webNode;
        /// <summary>
        /// Set by any call that posts an event, RTPC or switch; StopSFX posts its stop event only
        /// when this is true.
        /// </summary>
        private bool _sfxEnabled;

        public ResourceGameObject() : base(null)
        {
            _resourceGameObjectActive = true;
            _resourceGameObject = null;
            ResourceInstanceKey = null;
            IsLoading = false;
            IsLoaded = false;
        }

        public override void Destroy()
        {
            StopSFX();
            // Unload does nothing once IsDestroyed is true, so it runs before base.Destroy.
            Unload();
            _resourceGameObject = null;
            _webNode = null;

            base.Destroy();
        }

        public bool PlaySFX(string sfx)
        {
            if (_UnityGameObject != null && !string.IsNullOrEmpty(sfx))
            {
                AudioEngine.PostGOEvent(sfx, _UnityGameObject);
                _sfxEnabled = true;
                return true;
            }
            return false;
        }

        public void StopSFX()
        {
            if (_UnityGameObject != null && _sfxEnabled)
            {
                AudioEngine.PostGOEvent(AudioEvent.STOP_ALL_SFX, _UnityGameObject);
            }
        }

        public void SetSFXRTPCValue(string name, double RTPCValue)
        {
            if (_UnityGameObject != null && !string.IsNullOrEmpty(name))
            {
                AudioEngine.SetRTPCValue(name, RTPCValue, _UnityGameObject);
                _sfxEnabled = true;
            }
        }

        public void SetSFXSwitch(string switchGroup, string switchState)
        {
            if (_UnityGameObject != null)
            {
                AudioEngine.SetSwitch(switchGroup, switchState, _UnityGameObject);
                _sfxEnabled = true;
            }
        }
        public virtual void Load(string path)
        {
            // A second Load is ignored while a fetch is in flight or an instance is loaded, until
            // Unload clears the flags.
            if (!IsDestroyed && !IsLoading && !IsLoaded)
            {
                if (!string.IsNullOrEmpty(path))
                {
                    IsLoading = true;
                    // The key is stored before spawning so Unload can return the instance to the
                    // same pool.
                    ResourceInstanceKey = path;

                    PrefabPool pool = PrefabPool.GetPool(path);

                    if (pool != null)
                    {
                        // With an existing pool, spawning and attaching finish inside this call.
                        _OnLoaded(pool);
                    }
                    else
                    {
                        WebArgument argument = new WebArgument()
                        {
                            localPath = path,
                            flags = WebFlags.CACHE_ENABLED
                        };
                        // This node is exposed through WebNode while the fetch runs; _OnLoaded
                        // replaces it with EmptyWebNode.
                        _webNode = PrefabPool.CreatePool(argument, _OnLoaded);
                    }
                }
                else
                {
                    // An empty path counts as loaded with no instance, so IsLoaded is true while
                    // ResourceObject stays null.
                    _webNode = EmptyWebNode.Instance;
                    IsLoaded = true;
                }
            }
        }

        public void Load(GameObject go)
        {
            if (!IsDestroyed && !IsLoading && !IsLoaded)
            {
                _resourceGameObject = go;
                // IsLoaded becomes true only if go is non-null, and ResourceInstanceKey is left
                // unchanged.
                _Rebuild();
            }
        }

        public void Unload()
        {
            if (!IsDestroyed && IsLoaded)
            {
                if (_resourceGameObject != null)
                {
                    DetachChild(_resourceGameObject.transform);
                    PrefabPool.RecycleGameObject(ResourceInstanceKey, _resourceGameObject);
                    _resourceGameObject = null;
                    // With the instance cleared, this only calls _OnRebuild(null), letting
                    // subclasses drop their references.
                    _Rebuild();
                }

                _resourceGameObjectActive = false;
                ResourceInstanceKey = null;
                IsLoading = false;
                IsLoaded = false;
            }
        }

        public void SetResourceGameObjectActive(bool active)
        {
            _resourceGameObjectActive = active;
            if (_resourceGameObject != null)
            {
                _resourceGameObject.SetActive(_resourceGameObjectActive);
            }
        }

        public bool IsResourceGameObjectActive()
        {
            return _resourceGameObjectActive;
        }

        public string ResourceInstanceKey { get; private set; }

        public bool IsLoading { get; private set; }

        public bool IsLoaded { get; private set; }

        public IWebNode WebNode
        {
            get { return _webNode; }
        }

        public GameObject ResourceObject
        {
            get { return _resourceGameObject; }
        }

        protected virtual void _OnRebuild(GameObject go)
        {
        }

        private void _OnLoaded(PrefabPool pool)
        {
            _webNode = EmptyWebNode.Instance;

            // A callback that arrives after the object is destroyed spawns nothing.
            if (!IsDestroyed && IsLoading && !IsLoaded)
            {
                IsLoading = false;
                _resourceGameObject = pool.Spawn(false);
                _Rebuild();
            }
        }

        private void _Rebuild()
        {
            if (!IsDestroyed)
            {
                if (_resourceGameObject != null)
                {
                    AttachChild(_resourceGameObject.transform);
                    // The stored flag is pushed onto the new instance, so visibility set before
                    // loading carries over.
                    SetResourceGameObjectActive(IsResourceGameObjectActive());
                    IsLoaded = true;
                }

                // The hook runs even with a null instance, for example after Unload or when go was
                // null.
                _OnRebuild(_resourceGameObject);
            }
        }
    }
}
