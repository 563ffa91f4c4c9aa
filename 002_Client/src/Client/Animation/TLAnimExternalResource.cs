/*
 * Wraps a loaded Model so the animation system can show, hide, animate, attach and voice it as an
 * external resource. Each Tick first waits for the model's resource object to exist and caches its
 * particle scalers, then reapplies them whenever the world scale changes. Sounds are posted on a
 * child audio object that is made on first use. Finish detaches the model from any character, then
 * stops and destroys that audio object, while Destroy hands the model back to ModelManager.
 */
using System;
using UnityEngine;
using Anim;
using Unique;
using Unique.Scripts;
using Unique.Cameras;
using Unique.UIEngine;
using Unique.StageUnits;
using Metadata;
using Client.Simulator;
using Unique.Audio;

namespace Client.Animation
{
    public class TLAnimExternalResource : IAnimImplement, IAnimExternalResource
    {
        private Model _model;
        private AnimCharacter _attachCharacter;

        private GameObject _audioObject;

        #region Overrides of IAnimImplement

        /// <summary>
        /// Every external resource reports id 0, whatever model it wraps.
        /// </summary>
        public int ID
        {
            get { return 0; }
        }

        public bool Visible
        {
            get
            {
                return _model != null && _model.Active;
            }
            set
            {
                if (_model != null)
                {
                    _model.Active = value;
                }
            }
        }

        public GameObject UnityGameObject
        {
            get { return _model == null ? null : _model._UnityGameObject; }
        }

        /// <summary>
        /// The audio object is built lazily under the model's object at its local origin, so 3D
        /// sounds follow the model. It yields null while there is no model object, and every sound
        /// call then does nothing.
        /// </summary>
        public GameObject AudioObject
        {
            get
            {
                if (UnityGameObject == null)
                {
                    return null;
                }
                if (_audioObject == null)
                {
                    _audioObject = GameObjectCreator.New("TLAnimResource", "Audio");
                    _audioObject.transform.parent = UnityGameObject.transform;
                    _audioObject.transform.localPosition = Vector3.zero;
                }
                return _audioObject;
            }
        }
        
        public TLAnimExternalResource(Model model)
        {
            _model = model;
        }

        /// <summary>
        /// Stays false until the model's ResourceObject exists, so Tick keeps polling for it every
        /// frame until then.
        /// </summary>
        private bool _valid = false;
        private Unique.Scripts.MBParticleScaler[] _particleScalers;
        private Vector3 _lastLossyScale = Vector3.zero;

        public void Init(StoryBoard storyBoard)
        {
        }

        public void Tick(float deltaTime)
        {
            if (_valid)
            {
                // Reapplying only when lossyScale changes keeps particles in step with the world
                // scale, including scale inherited from a parent after attaching, without doing
                // the work on every frame.
                if (_lastLossyScale != UnityGameObject.transform.lossyScale)
                {
                    _lastLossyScale = UnityGameObject.transform.lossyScale;
                    _ApplyParticleScaler();
                }
            }
            else if (_model != null)
            {
                GameObject ro = _model.ResourceObject;
                if (ro == null)
                {
                    return;
                }
                _valid = true;
                // The true argument includes inactive children, so scalers on objects that are
                // enabled later are also covered.
                _particleScalers = ro.GetComponentsInChildren<MBParticleScaler>(true);
                _ApplyParticleScaler();
            }
        }

        private void _ApplyParticleScaler()
        {
            if (_particleScalers != null)
            {               
                for (int ii = 0; ii < _particleScalers.Length; ++ii)
                {
                    // Entries can be null by the time they are applied, so each one is checked
                    // before its Apply call.
                    if (_particleScalers[ii] != null)
                    {
                        _particleScalers[ii].Apply();
                    }
                }
            }
        }

        public void Destroy()
        {
            if (_model != null)
            {
                // Clearing the field afterwards makes a second Destroy do nothing, and makes
                // Visible report false and UnityGameObject report null.
                ModelManager.Instance.DestroyModel(_model);
                _model = null;
            }
        }

        public void Finish()
        {
            if (_attachCharacter != null)
            {
                // An attachment is undone before the audio is stopped, so the model is lifted off
                // the character's bone.
                DoDetachFromCharacter();
            }
            if (_audioObject != null)
            {
                AudioEngine.PostAnimationEvent("animation_audio_EventId_stop_all_player", AudioObject);
                GameObject.Destroy(_audioObject);
            }
        }

        #endregion

        #region Implementation of IAnimExternalResource

        public void DoPlay3DSound(string sound)
        {
            if (AudioObject != null && !String.IsNullOrEmpty(sound))
            {
                AudioEngine.PostAnimationEvent(sound, AudioObject);
            }
        }

        public void DoStop3DSound(string sound)
        {
            // Goes through DoPlay3DSound and posts the stop-all event, so nothing is posted when
            // there is no audio object.
            DoPlay3DSound("animation_audio_EventId_stop_all_player"); 
        }

        public void DoPlayAction(string actionName, float speed, float startTime, float fadeTime, bool enableGfx)
        {
            // For looping actions, a start time past the clip end is wrapped back into the clip.
            // With clipLen 2 and startTime 5.5, FloorToInt(2.75) is 2, so startTime becomes 5.5 -
            // 4 = 1.5. A start time equal to clipLen, or a zero clip length, is left as it is.
            if (startTime > 0.0f && _model.IsActionLoop(actionName))
            {
                float clipLen = _model.GetActionClipLength(actionName);
                if (startTime > clipLen && clipLen > 0.0f)
                {
                    startTime -= Mathf.FloorToInt(startTime/clipLen)*clipLen;
                }
            }
            // Both branches stop all running actions before the new one starts.
            if (enableGfx)
            {
                _model.PlayGFXAction(actionName, Unique.Relationship.Unknow, speed, fadeTime, PlayMode.StopAll, startTime, false);
            }
            else
            {
                _model.PlayAction(actionName, speed, fadeTime, PlayMode.StopAll, startTime);
            }
        }

        public void DoAttachToCharacter(AnimCharacter character, string bone)
        {
            // Only one character holds the resource at a time, so any earlier attachment is undone
            // first.
            if (_attachCharacter != null)
            {
                DoDetachFromCharacter();
            }
            // The character is remembered only when AttachResource reports success, so Finish
            // later detaches only a resource that really was attached.
            if (character != null && character.AttachResource(UnityGameObject, bone))
            {
                _attachCharacter = character;
            }
        }

        public void DoDetachFromCharacter()
        {
            if (_model != null) _model.SetParent(null);
            _attachCharacter = null;
        }

        private bool shadowVisible = true;
        public bool ShadowVisible
        {
            get { return shadowVisible; }
            set
            {
                // The flag is stored even without a model, so the getter still returns the last
                // value set.
                shadowVisible = value;
                if (_model != null)
                {
                    _model.SetBoneVisible("custom_ShadowDecal", value);
                }
            }
        }

        #endregion
    }
}
