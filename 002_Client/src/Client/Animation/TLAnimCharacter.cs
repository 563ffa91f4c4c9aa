/*
 * Adapts a game character to the animation system's actor interfaces, so that a storyboard can
 * show or hide its model, weapon and shadow, play clips and 3D sounds, attach resources to bones
 * and link the model under another animated character. The constructor forces the model visible,
 * resets its state machine and subscribes to rebuilds. Init captures the transform,
 * ResotreTransform restores parts of it by bit flags, and Finish undoes the visibility changes,
 * stops and destroys the audio child and breaks any character link. Destroy only drops the
 * character reference, so Finish must run first for its cleanup to reach the character.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Unique;
using Client.Character;
using Unique.Audio;
using Unique.Navigation;

namespace Client.Animation
{
    public abstract class TLAnimCharacter : Anim.IAnimImplement,
        Anim.IAnimCharacter
    {
        #region Action Names
        public const string ActionStand = "idle";
        public const string ActionMove = "run";
        public const string ActionDie = "die";
        public const string ActionDamage = "hit";
        public const string ActionWalk = "walk";
        #endregion

        /// <summary>
        /// May be null from construction or after Destroy; members check it before use and fall
        /// back to defaults such as 0, false or null.
        /// </summary>
        protected Character.Character character;

        protected TLAnimCharacter(Character.Character character)
        {
            this.character = character;
            // With a null character nothing is set or subscribed, and Finish later skips the
            // matching cleanup too.
            if (character != null)
            {
                Visible = true;
                WeaponVisible = true;
                ShadowVisible = true;

                character.ResetFSM(false);

                //force model shows.
                character.ModelXRay = Color.clear;

                // After a rebuild the handler sets ModelXRay back to clear; Finish removes this
                // subscription.
                character.OnRebuildCharacterData += Character_OnRebuildCharacterData;
            }
        }

        #region Properties
        public int ID
        {
            get { return (character==null)?0:character.ID; }
        }

        /// <summary>
        /// Kept here because the ShadowVisible getter never reads the model, so it reports the last
        /// value set even if no model existed at that time.
        /// </summary>
        private bool shadowVisible = true;

        public bool Visible
        {
            get
            {
                return character!=null && character.ModelVisible;
            }
            set
            {
                if (character != null)
                {
                    character.ModelVisible = value;
                }
            }
        }

        public bool IsModelReady
        {
            get
            {
                return (character!=null) && character.IsModelReady();
            }
        }

        public GameObject UnityGameObject
        {
            get
            {
                return (character == null) ? null : character._UnityGameObject;
            }
        }

        /// <summary>
        /// Lazily creates one child object at the character's local origin, so sounds posted on it
        /// follow the character; returns null while there is no game object.
        /// </summary>
        public GameObject AudioObject
        {
            get
            {
                if (UnityGameObject == null)
                    return null;

                if (_audioObject == null)
                {
                    _audioObject = GameObjectCreator.New("Audio","3D Sound");
                    _audioObject.transform.parent = UnityGameObject.transform;
                    _audioObject.transform.localPosition = Vector3.zero;
                }

                return _audioObject;
            }
        }
        #endregion

        private void Character_OnRebuildCharacterData(Character.Character obj)
        {
            obj.ModelXRay = Color.clear;
        }

        #region Restore state support
        private Vector3 _restorePosition;
        private Quaternion _restoreRotation;
        private Vector3 _restoreScale;

        private GameObject _audioObject = null;

        private Anim.AnimCharacter _attachCharacter;
        #endregion

        #region IAnimActor Members

        /// <summary>
        /// Only captures when a game object exists; otherwise the restore fields keep their
        /// previous values, which are zero before any capture.
        /// </summary>
        public virtual void Init(Anim.StoryBoard storyBoard)
        {
            if (UnityGameObject != null)
            {
                _restorePosition = UnityGameObject.transform.position;
                _restoreRotation = UnityGameObject.transform.rotation;
                _restoreScale = UnityGameObject.transform.localScale;
            }
        }

        public virtual void Tick(float deltaTime) { }

        /// <summary>
        /// Clearing the reference turns the null-checked members into no-ops, and a later Finish
        /// would then skip unsubscribing and resetting visibility.
        /// </summary>
        public virtual void Destroy()
        {
            character = null;
        }

        public virtual void Finish()
        {
            if (character != null)
            {
                character.OnRebuildCharacterData -= Character_OnRebuildCharacterData;

                Visible = true;
                WeaponVisible = true;
                ShadowVisible = true;

                // Resetting the state machine after the storyboard hands control of the character
                // back to its normal behaviour.
                character.ResetFSM(false);
            }

            if (_audioObject != null)
            {
                // Stop-all is posted before the object is destroyed so sounds still playing on it
                // end with it.
                AudioEngine.PostAnimationEvent(AudioEvent.STOP_ALL_SOUND, AudioObject);
                UnityEngine.Object.Destroy(_audioObject);
            }

            if (_attachCharacter != null)
            {
                DoDetachFromCharacter();
            }
        }

        /// <summary>
        /// Bit 1 restores scale, 2 position, 4 rotation, 8 plays the stand action with a 0.2 fade,
        /// 256 snaps the character with NavUtility.FixPoint; for example flag 6 restores position
        /// and rotation only, and flag 258 restores the captured position before the snap runs.
        /// </summary>
        public virtual void ResotreTransform(int restoreFlag)
        {
            if (UnityGameObject != null)
            {
                if ((1 & restoreFlag) != 0)
                    UnityGameObject.transform.localScale = _restoreScale;

                if ((2 & restoreFlag) != 0)
                    UnityGameObject.transform.position = _restorePosition;

                if ((4 & restoreFlag) != 0)
                    UnityGameObject.transform.rotation = _restoreRotation;

                // Unlike the transform steps this uses character directly, relying on a live game
                // object implying a live character.
                if ((8 & restoreFlag) != 0)
                    character.PlayCommonAction(character.GetCharacterData().StandAction, 0.2f);

                if ((256 & restoreFlag) != 0)
                    character.SetPosition(NavUtility.FixPoint(character.GetPosition(), 0.5f, 2.0f));
            }
        }

        // Hook functions, simple data transformation.
        public virtual void SetAIEnabled(bool enabled) { }

        public virtual void DoTalk(string content) { }

        #endregion

        #region IAnimActor Members

        /// <summary>
        /// Shadow visibility is applied by toggling the model bone named "Shadow".
        /// </summary>
        public bool ShadowVisible
        {
            get
            {
                return shadowVisible;
            }
            set
            {
                shadowVisible = value;

                if (character != null && character.GetModel() != null)
                {
                    character.GetModel().SetBoneVisible("Shadow", value);
                }
            }
        }

        public bool WeaponVisible
        {
            get
            {
                return (character != null) ? character.WeaponVisible : false;
            }
            set
            {
                if (character != null)
                {
                    character.WeaponVisible = value;
                }
            }
        }

        /// <summary>
        /// Get action length.
        /// </summary>
        public float GetActionLength(string actionName)
        {
            // Returns 0 when there is no character or the clip cannot be confirmed loaded.
            if (character!=null && LoadActionIfNeed(actionName))
            {
                return character.GetActionLength(actionName);
            }
            return 0f;
        }

        /// <summary>
        /// Get current model.
        /// </summary>
        public GameObject GetCurrentModel()
        {
            if (character != null)
            {
                Model m = character.GetModel();
                if (m != null)
                {
                    return m._UnityGameObject;
                }
            }

            return null;
        }

        /// <summary>
        /// With builtin true and a character present, the name is first mapped through the
        /// character's common action names; a null result stays null, anything else goes through
        /// the escape-token hook.
        /// </summary>
        public string ParseActionName(string actionName, bool builtin)
        {
            string name = null;
            if (character!=null && builtin!=false)
            {
                name = character.GetCommonActionName(actionName);
            }
            else
            {
                name = actionName;
            }
            return name == null ? null : ParseActionNameWithEscapeToken(name);
        }

        /// <summary>
        /// Subclasses override this to rewrite tokens in action names; the base version returns the
        /// name unchanged.
        /// </summary>
        protected virtual string ParseActionNameWithEscapeToken(string actionName)
        {
            return actionName;
        }

        /// <summary>
        /// Set move destination.
        /// </summary>
        /// <param name="pos"></param>
        public void DoMoveTo(Vector3 pos)
        {
        }

        public void DoStopMove()
        {
        }

        /// <summary>
        /// Stop action.
        /// </summary>
        public void DoStopAction()
        {
            if (character != null)
            {
                character.StopAction();
            }
        }

        /// <summary>
        /// Play action
        /// </summary>
        public void DoPlayAction(string actionName, float speed, float startTime, float fadeTime, bool enableGfx)
        {
            if (character == null || string.IsNullOrEmpty(actionName))
                return;
            if(LoadActionIfNeed(actionName))
            {
                if (character.GetModel() != null)
                {
                    // The GFX path plays the action with its effects using Relationship.Unknow;
                    // both paths stop every other playing action first.
                    if (enableGfx)
                    {
                        character.GetModel().PlayGFXAction(actionName, Relationship.Unknow, speed, fadeTime,
                                                           PlayMode.StopAll, startTime);
                    }
                    else
                    {
                        character.GetModel().PlayAction(actionName, speed, fadeTime,
                                                    PlayMode.StopAll, startTime);
                    }
                }
            }
            else
            {
                // Reached only when LoadActionIfNeed fails, which happens when the character has
                // no model.
                global::Console.Warning.WriteLine("clip not found {0}", actionName);
            }
        }

        /// <summary>
        /// Ensure that action or gfx has been loaded.
        /// </summary>
        private bool LoadActionIfNeed(string actionName)
        {
            // Assumes character is not null; every caller checks that first.
            Model model = character.GetModel();
            if (model == null) return false;

            // LoadAnimationClip always returns true, so whenever a model exists this returns true
            // even if the clip is absent.
            return model.HasActionClip(actionName) || LoadAnimationClip(actionName);
        }

        /// <summary>
        /// Load animation clip resource support anim editor.
        /// </summary>
        /// <param name="actionName"></param>
        /// <returns></returns>
        private bool LoadAnimationClip(string actionName)
        {
            return true;
        }

        private bool SetAnimationClip(AnimationClip clip, string actionName)
        {
            character.GetModel().AddActionClip(clip, actionName);
            return true;
        }

        /// <summary>
        /// Returns true only when the resource, character, model and named bone all exist and the
        /// attach was performed.
        /// </summary>
        public bool DoAttachResource(GameObject res, string bone)
        {
            if (res != null && character != null)
            {
                Model model = character.GetModel();
                if (model != null && 
                    model.HasBone(bone))
                {
                    model.AttachChildToBone(res, bone);
                    return true;
                }
            }
            return false;
        }

        public void DoPlay3DSound(int id, string sound)
        {
            if (AudioObject != null && !String.IsNullOrEmpty(sound))
            {
                AudioEngine.PostAnimationEvent(sound, AudioObject);
            }
        }

        /// <summary>
        /// Posts stop-all on the audio object whatever sound is named, so every sound on this
        /// character stops.
        /// </summary>
        public void DoStop3DSound(int id, string sound)
        {
            DoPlay3DSound(id, AudioEvent.STOP_ALL_SOUND);
        }

        public void DoChangeModel(int modelId)
        { }

        public void DoResetChangeModel()
        {
            if (character != null)
            {
                character.StopTransformation();
            }
        }

        /// <summary>
        /// An iterator, so nothing runs until enumeration; each animation state name is yielded as
        /// both key and value, followed by GFX action names when enableGfx is set.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> GetActionNames(bool enableGfx)
        {
            Model model = character.GetModel();

            GameObject obj = (model!=null)?model._UnityGameObject:null;
            if (obj != null)
            {
                UnityEngine.Animation anim = obj.animation;
                if (anim != null)
                {
                    System.Collections.IEnumerator it = anim.GetEnumerator();

                    if (it != null)
                    {
                        while (it.MoveNext())
                        {
                            AnimationState state = it.Current as AnimationState;
                            if (state != null)
                            {
                                yield return new KeyValuePair<string, string>(
                                    state.name, state.name);
                            }
                        }
                    }
                }
                else
                {
                    Debug.Log("No animation exists!");
                }
            }

            if (enableGfx)
            {
                string name;
                int subId;
                GFXActionDataMap data;

                data = GFXActionDataManager.Instance.GetGFXActionDataMap(null);

                if (data != null)
                {
                    foreach (string s in data.ActionMap.Keys)
                    {
                        // Only keys that ParserName accepts are yielded; the parsed name and sub
                        // id are discarded.
                        if (GameDefine_Result.RESULT_SUCCESSED ==
                            GFXActionDataMap.ParserName(s, out name, out subId))
                        {
                            yield return new KeyValuePair<string, string>(
                                s, s);
                        }
                    }
                }
            }
        }

        #region Character link attach/detach support
        /// <summary>
        /// Any existing link is broken first, and the new link is recorded only when the other
        /// character accepts the resource on that bone, so a failed attach leaves no link.
        /// </summary>
        public void DoAttachToCharacter(Anim.AnimCharacter attachCharacter, string bone)
        {
            if (_attachCharacter != null)
                DoDetachFromCharacter();

            if (attachCharacter != null && attachCharacter.AttachResource(UnityGameObject, bone))
            {
                _attachCharacter = attachCharacter;
            }
        }

        public void DoDetachFromCharacter()
        {
            // Unparents the model to the scene root; the character it was attached to is not told.
            if(UnityGameObject != null && UnityGameObject.transform != null)
                UnityGameObject.transform.SetParent(null);
            
            _attachCharacter = null;
        }
        #endregion

        public bool Moving
        {
            get
            {
                // True for path movement as well as manual movement.
                return (character != null) && (character.IsMoving() || character.IsManuallyMoving());
            }
        }

        public bool IsDead
        {
            get
            {
                // A character that has disappeared also counts as dead.
                return (character != null) && (character.IsDead() || character.IsDisapper());
            }
        }

        #endregion // IAnimActor Members
    }

    /// <summary>
    /// Adds no members, so it behaves exactly like TLAnimResourceFactory under a separate type
    /// name.
    /// </summary>
    public class TLAnimEditorResourceFactory : TLAnimResourceFactory {
    }
}
