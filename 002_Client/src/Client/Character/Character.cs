/*
 * Models one game character on the client by joining a physics body to its stat block
 * (CharacterData), a state machine (FSM) and a SkillProcessor, and routes movement, skill casts
 * and incoming skill and status effects between them. The visuals have three layers: a main model,
 * a transformation model that takes precedence while present, and per-slot child models such as
 * hand weapons. Each model is requested by path and swapped in only when a pending load has
 * finished and still matches the requested resource. Health, magic and attribute changes go
 * through typed or string-keyed helpers; health changes are applied only on a character native to
 * this client and raise HpChangedEvent. Tick runs a fixed order: transformation, skill
 * invisibility, model loading, character data, then the FSM, the skill processor, horizontal
 * rotation and the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Unique;
using Unique.Collections;
using Unique.Expression;
using Unique.Navigation;
using Unique.Physics;
using Unique.Skill;
using Unique.StageUnits;
using Unique.Web;
using Client.GameFSM;
using Client.GameEvent;
using Client.StageUnits;
using Metadata;
using UnityEngine;
using Lua;

namespace Client.Character
{
    [Wrappable]
    public partial class Character : PhysicsObject, IVariableProvider, ISkillCaster, ISkillReceiver, ISkillEntityAgent
    {
        /// <summary>
        /// Lazily built bitmask of the DemoCharacter and DemoNPC layers, shared by all characters;
        /// 0 means _GetOverlapLayer has not computed it yet.
        /// </summary>
        private static int _overlapLayer = 0;

        /// <summary>
        /// Indicator model parented to the character; _RebuildCampIndicator creates it and
        /// UnloadCampIndicatorModel destroys it.
        /// </summary>
        private Unique.Model          _campIndicatorModel;
        /// <summary>
        /// Selects the config entry for the indicator; None means _RebuildCampIndicator builds no
        /// model at all.
        /// </summary>
        private CampIndicator         _campIndicatorType              = CampIndicator.None;

        /// <summary>
        /// Indicator configs indexed by (int)CampIndicator. The array is static, so the first
        /// rebuild on any character loads it from ClientConfig and every later character reuses it.
        /// </summary>
        public static ClientConfig.CampIndicatorModelConfig[] _campIndicatorModelConfig = null;

        /// <summary>
        /// Cache for the block sound event name. It stays empty until ClientConfig supplies a
        /// non-empty name, so until then each lookup reads the config again.
        /// </summary>
        private static string        _blockSFXEvent                  = string.Empty;

        /// <summary>
        /// Once ReplaceShaderToWithOutXRay sets this, every main or child model promoted later also
        /// gets the shader swap through ResetModelShaderToWithOutXRay; nothing in this class clears
        /// it.
        /// </summary>
        private bool                 _replaceShaderToWithOutXRay     = false;

        private CharacterData        _data;
        /// <summary>
        /// Set by RebuildCharacterData(false) so that several requests within one frame collapse
        /// into a single rebuild in the next _TickCharacterData.
        /// </summary>
        private bool                 _needRebuildData                = false;

        private FSM                  _FSM;

        private SkillProcessor       _skillProcessor;
        private ISkillAIActor        _aiproxy;

        /// <summary>
        /// The last alpha, emission and x-ray values pushed to materials. They are kept so that
        /// models which finish loading later receive the same values through _UpdateModelAttribute.
        /// </summary>
        private float                _alpha                          = 1f;
        private Color                _emission                       = Color.clear;
        private Color                _xray                           = Color.clear;

        private bool                 _modelVisible                   = true;
        private GenderType           _modelGender;
        /// <summary>
        /// _model is the displayed main model. _loadingModel is a pending replacement, and
        /// _loadingModelPath is the path that was requested for it; the swap happens only when the
        /// two agree.
        /// </summary>
        private Unique.Model                 _model;
        private Unique.Model                 _loadingModel;
        private string               _loadingModelPath;

        /// <summary>
        /// Weapon-only switch; WeaponVisible combines it with _modelVisible, so hiding the whole
        /// model hides weapons too.
        /// </summary>
        private bool                 _weaponVisible                  = true;
        /// <summary>
        /// Parallel arrays indexed by ChildModelIndex. For each slot they hold the active model,
        /// its attached GFX, the pending model, the requested path and the attach settings.
        /// </summary>
        private Unique.Model[]               _childrenModel              = new Unique.Model[(int)ChildModelIndex.TotalCount];
        private Unique.GFX[]                 _childrenModelGFX           = new Unique.GFX[(int)ChildModelIndex.TotalCount];
        private Unique.Model[]               _childrenLoadingModel       = new Unique.Model[(int)ChildModelIndex.TotalCount];
        private string[]             _childrenLoadingModelPath   = new string[(int)ChildModelIndex.TotalCount];
        private ChildModelInfo[]     _childrenModelInfo          = new ChildModelInfo[(int)ChildModelIndex.TotalCount];

        /// <summary>
        /// Target physics layer chosen from the camp by _UpdateLayer. PhysicsLayer is moved to it
        /// only when the character is clear of overlaps, so the two can differ for a while.
        /// </summary>
        private int                  _layer                          = LayerMask.NameToLayer("HitNothing");
        private bool                 _hitWithOthers                  = true;

        private bool                 _manuallyMoving                 = false;
        private Vector3              _manuallyMoveDirection          = Vector3.zero;

        /// <summary>
        /// Current step of the attack combo; _attackTimer resets it to 0 when its 0.5 second window
        /// runs out without a new reset.
        /// </summary>
        private int                  _attackSection                  = 0;
        private Counter              _attackTimer;

        private Counter              _skillInvisibleTimer;
        private bool                 _receiveSkillEffect             = true;
        /// <summary>
        /// Bitmask checked against PassiveCreateSource flags; -1 has every bit set, so by default
        /// passive skills from every source can be created.
        /// </summary>
        private int                  _passiveCreatSourceMask         = -1;
        /// <summary>
        /// ID of the caster behind the latest health change; -1 until the first hit.
        /// </summary>
        private int                  _lastAttackerID                 = -1;
        /// <summary>
        /// Remembered by PlayAttackAction so UpdateAttackActionSpeed can retune the same animation
        /// when attack speed changes.
        /// </summary>
        private string               _lastAttackAction;
        private bool                 _lastAttackActionUseSpeed       = false;

        /// <summary>
        /// Transformation state. _transModelPath and _transTime form a pending request that
        /// _TickTransformation consumes; _transTimer measures the active form and _transCDTimer its
        /// cooldown.
        /// </summary>
        private Unique.Model                 _transModel                     = null;
        private string               _transModelPath                 = null;
        private float                _transTime                      = 0f;
        private Counter              _transTimer                     = null;
        private Counter              _transCDTimer                   = null;
        private int                  _transSkillID                   = 0;
        private int                  _skillInvisibleSkillID          = 0;
        private bool                 _transKeepWeapon                = false;
        /// <summary>
        /// True between creating the transformation model and the tick where it reports loaded;
        /// that tick reattaches hand weapons and reapplies attributes.
        /// </summary>
        private bool                 _loadingTransModel              = false;
        private bool                 _transIgnoreOtherPassiveSkill   = false;

        private Action<Character>    _OnRebuildCharacterData;
        private Action<Character>    _OnSkillInvisibleChanged;

        public Character()
        {
            // Data, FSM and skill processor are built first because the setters below, such as
            // CharacterHeight, work on the physics body and the later Reset calls need them.
            _data                       = new CharacterData();
            _FSM                        = new FSM(this);
            _FSM.Reset();
            _skillProcessor             = new SkillProcessor(this, this);

            // Characters start on HitNothing; a camp assignment through Camp later picks the real
            // target layer.
            PhysicsLayer                    = LayerMask.NameToLayer("HitNothing");
            // These setters also recompute the physics step offset and center, so the default
            // capsule is 4 units tall with a 0.5 radius.
            CharacterHeight                 = 4f;
            CharacterRadius                 = 0.5f;

            _manuallyMoving                 = false;
            _manuallyMoveDirection          = Vector3.zero;
            // Infinity means manual movement has no distance limit until StartManuallyMove sets
            // one.
            MaxManuallyMoveDistance         = float.PositiveInfinity;

            _attackSection                  = 0;
            // The combo window is 0.5 seconds; a section must be continued within that time or
            // _TickCharacterData drops it back to 0.
            _attackTimer                    = new Counter(0.5f);

            _receiveSkillEffect             = true;
            _skillInvisibleTimer            = new Counter(0.0f);

            _transModelPath                 = null;
            _transTime                      = 0f;
            // Both transformation timers are pushed past their end, so a new character is neither
            // transformed nor cooling down.
            _transTimer                     = new Counter(0f);
            _transTimer.Exceed();
            _transCDTimer                   = new Counter(0.5f);
            _transCDTimer.Exceed();
            _transIgnoreOtherPassiveSkill   = false;

            // Every child slot starts as ChildModelInfo.Empty; ref writes straight into the array
            // element, which a copy of the struct would not do.
            for ( int i=0; i<_childrenModelInfo.Length; i++)
            {
                ref ChildModelInfo info   = ref _childrenModelInfo[i];
                info                        = ChildModelInfo.Empty;
            }

            // Health changes and damage records are applied only while this is true, so by default
            // a character owns its own health on this client.
            IsNativeInThisClient            = true;
        }

        public event Action<Character> OnRebuildCharacterData
        {
            // Synchronized locks the instance while subscribing; raising the event in
            // _RebuildCharacterData and the subscribe helpers near the end use the field without
            // that lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnRebuildCharacterData += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnRebuildCharacterData -= value;
            }
        }

        /// <summary>
        /// Raised by _StartSkillInvisible and _StopSkillInvisible after the visual state has been
        /// updated.
        /// </summary>
        public event Action<Character> OnSkillInvisibleChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnSkillInvisibleChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnSkillInvisibleChanged -= value;
            }
        }

        #region Skill AI Actor

        /// <summary>
        /// The Taunt handlers call methods on this proxy without a null check, so it must be set
        /// before a Taunt effect reaches this character.
        /// </summary>
        public void SetSkillAIActor(ISkillAIActor proxy)
        {
            _aiproxy = proxy;
        }

        public ISkillAIActor GetSkillAIActor()
        {
            return _aiproxy;
        }

        /// <summary>
        /// Forwards to the AI proxy and does nothing when no proxy is set.
        /// </summary>
        public void ChangeMainTarget(ISkillAIActor replacedTarget)
        {
            if ( _aiproxy != null )
            {
                _aiproxy.ChangeMainTarget(replacedTarget);
            }
        }

        #endregion

        /// <summary>
        /// Indices outside 0 to TotalCount-1 return ChildModelInfo.Empty instead of throwing, for
        /// example -1 or TotalCount itself.
        /// </summary>
        public ChildModelInfo GetChildModelInfo(int index)
        {
            if ( index < 0 || index >= (int)ChildModelIndex.TotalCount )
            {
                return ChildModelInfo.Empty;
            }

            return _childrenModelInfo[index];
        }

        /// <summary>
        /// Out-of-range indices are ignored. An empty model path drops both the pending and the
        /// current model; a new path only drops the pending load, and a path equal to the pending
        /// one keeps that load running.
        /// </summary>
        public void LoadChildModel(int index, ChildModelInfo childModelInfo)
        {
            if ( index >= 0 && index < (int)ChildModelIndex.TotalCount )
            {
                if ( string.IsNullOrEmpty(childModelInfo.Model) )
                {
                    _UnloadChildLoadingModel(index);
                    _UnloadChildModel(index);
                }
                else if ( childModelInfo.Model != _childrenLoadingModelPath[index] )
                {
                    _UnloadChildLoadingModel(index);
                }
                // Reached in every in-range case; with an empty model path it starts nothing
                // unless a GFX path is set.
                _LoadChildLoadingModel(index, childModelInfo);
            }
        }

        /// <summary>
        /// Drops the pending load before the current model, so a load finishing later cannot
        /// repopulate the slot.
        /// </summary>
        public void UnloadChildModel(int index)
        {
            _UnloadChildLoadingModel(index);
            _UnloadChildModel(index);
        }

        public void UnloadChildrenModel()
        {
            for( int i = 0; i < (int)ChildModelIndex.TotalCount; ++i )
            {
                UnloadChildModel(i);
            }
        }

        /// <summary>
        /// Child models follow the transformation model while it exists and the main model
        /// otherwise. They attach to the configured bone when the parent has it and to the parent's
        /// root otherwise.
        /// </summary>
        private void _AttachChildModel(int index)
        {
            Unique.Model modelToUse = _transModel??_model;

            if ( 0 <= index && (int)ChildModelIndex.TotalCount > index && _childrenModel[index] != null )
            {
                if ( modelToUse != null )
                {
                    if ( modelToUse.HasBone(_childrenModelInfo[index].AttachBone) )
                    {
                        modelToUse.AttachChildToBone(_childrenModel[index], _childrenModelInfo[index].AttachBone);
                    }
                    else
                    {
                        modelToUse.AttachChild(_childrenModel[index]);
                    }
                }
                // The offsets are applied after parenting so they are relative to the new parent;
                // with neither model present they apply to whatever parent the child already has.
                _childrenModel[index].SetPosition(_childrenModelInfo[index].Position, Space.Self);
                _childrenModel[index].SetRotation(_childrenModelInfo[index].Rotation, Space.Self);
                _childrenModel[index].SetScale(_childrenModelInfo[index].Scale, Space.Self);

                // The slot GFX prefers a bone on the child, then the same bone on the parent
                // model, then the child's root. It is reset to an identity local transform with
                // lifetime and disappear time of -1 and restarted.
                if ( _childrenModelGFX[index] != null )
                {
                    Unique.GFX gfx = _childrenModelGFX[index];
                    if ( _childrenModel[index].HasBone(_childrenModelInfo[index].GFXAttachBone) )
                    {
                        _childrenModel[index].AttachChildToBone(gfx, _childrenModelInfo[index].GFXAttachBone);
                    }
                    else if ( modelToUse != null && modelToUse.HasBone(_childrenModelInfo[index].GFXAttachBone) )
                    {
                        modelToUse.AttachChildToBone(gfx, _childrenModelInfo[index].GFXAttachBone);
                    }
                    else
                    {
                        _childrenModel[index].AttachChild(gfx);
                    }
                    gfx.SetPosition(Vector3.zero, Space.Self);
                    gfx.SetRotation(Quaternion.identity, Space.Self);
                    gfx.SetScale(1f, Space.Self);
                    gfx.LifeTime        = -1f;
                    gfx.DisapperTime    = -1f;
                    gfx.Play();
                }
            }
        }

        /// <summary>
        /// Detaching keeps the child and its GFX alive, so _UnloadModel and _UnloadTransModel can
        /// destroy a parent model without destroying the weapons attached to it.
        /// </summary>
        private void _DetachChildModel(int index)
        {
            if ( 0 <= index && (int)ChildModelIndex.TotalCount > index && _childrenModel[index] != null )
            {
                if ( _childrenModelGFX[index] != null )
                {
                    _childrenModelGFX[index].Stop();
                    _childrenModelGFX[index].SetParent(null);
                }
                _childrenModel[index].SetParent(null);
            }
        }

        private void _AttachChildrenModel()
        {
            for ( int i=0; i<(int)ChildModelIndex.TotalCount; ++i )
            {
                _AttachChildModel(i);
            }                
        }

        private void _DetachChildrenModel()
        {
            for ( int i=0; i<(int)ChildModelIndex.TotalCount; ++i )
            {
                _DetachChildModel(i);
            } 
        }

        /// <summary>
        /// The GFX is told to disappear and dropped before the model is destroyed; the slot's
        /// pending load is left untouched.
        /// </summary>
        private void _UnloadChildModel(int index)
        {
            if ( 0 <= index && (int)ChildModelIndex.TotalCount > index && _childrenModel[index] != null )
            {
                _DetachChildModel(index);
                if ( _childrenModelGFX[index] != null )
                {
                    _childrenModelGFX[index].Disapper();
                    _childrenModelGFX[index] = null;
                }
                ModelManager.Instance.DestroyModel(_childrenModel[index]);
                _childrenModel[index] = null;
            }
        }

        /// <summary>
        /// Three cases. If the slot already shows the same resource, only the settings are updated
        /// and it is reattached. If nothing is pending, a load starts when a model or GFX path is
        /// given. If a load is already pending, nothing changes and the new settings are not
        /// stored.
        /// </summary>
        private void _LoadChildLoadingModel(int index, ChildModelInfo childModelInfo)
        {
            if ( 0 <= index && (int)ChildModelIndex.TotalCount > index )
            {
                if ( _childrenModel[index] != null && childModelInfo.Model == _childrenModel[index].ResourceInstanceKey )
                {
                    ref ChildModelInfo info   = ref _childrenModelInfo[index];
                    info                        = childModelInfo;
                    // Clearing the pending path means any pending model for this slot no longer
                    // matches in _TickChildrenModel and will not be promoted.
                    _childrenLoadingModelPath[index]  = null;
                    _AttachChildModel(index);
                }
                else if ( _childrenLoadingModel[index] == null )
                {
                    if(!string.IsNullOrEmpty(childModelInfo.Model) || !string.IsNullOrEmpty(childModelInfo.GFXPath))
                    {
                        // The settings are stored now so _TickChildrenModel can use the bone and
                        // GFX path once the model has loaded.
                        _childrenLoadingModelPath[index]  = childModelInfo.Model;
                        ref ChildModelInfo info   = ref _childrenModelInfo[index];
                        info                        = childModelInfo;
                        _childrenLoadingModel[index]  = ModelManager.Instance.CreateModel(_childrenLoadingModelPath[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the path together with the model keeps the "pending path equals loaded key"
        /// check in _TickChildrenModel from matching stale data.
        /// </summary>
        private void _UnloadChildLoadingModel(int index)
        {
            if ( 0 <= index && (int)ChildModelIndex.TotalCount > index && _childrenLoadingModel[index] != null )
            {
                ModelManager.Instance.DestroyModel(_childrenLoadingModel[index]);
                _childrenLoadingModel[index] = null;
                _childrenLoadingModelPath[index] = null;
            }
        }

        /// <summary>
        /// Promotes each pending child model that has loaded and still matches its requested path.
        /// The old model is destroyed, the shader swap applied, an optional GFX created, the model
        /// attached and its material state refreshed.
        /// </summary>
        private void _TickChildrenModel(float deltaTime)
        {
            for ( int i=0; i<(int)ChildModelIndex.TotalCount; i++)
            {
                // The key comparison rejects a model whose request was replaced or cleared while
                // it was loading.
                if ( _childrenLoadingModel[i] != null && _childrenLoadingModel[i].IsLoaded && _childrenLoadingModelPath[i] == _childrenLoadingModel[i].ResourceInstanceKey )
                {                        
                    _UnloadChildModel(i);
                    _childrenModel[i] = _childrenLoadingModel[i];
                    ResetModelShaderToWithOutXRay(_childrenModel[i]);

                    // A GFX is created only when both a GFX path and a GFX bone are configured;
                    // the bone may still be missing on the model, and then _AttachChildModel falls
                    // back to the child's root.
                    if (_childrenModel[i] != null && string.IsNullOrEmpty(_childrenModelInfo[i].GFXPath) == false
                        && string.IsNullOrEmpty(_childrenModelInfo[i].GFXAttachBone) == false)
                    {
                        Unique.GFX gfx                  = GFXManager.Instance.CreateGFX();
                        gfx.SetPosition(Vector3.zero, Space.Self);
                        gfx.SetRotation(Quaternion.identity, Space.Self);
                        gfx.SetScale(1f, Space.Self);
                        gfx.LifeTime                    = -1f;
                        // _AttachChildModel, called right after, sets this back to -1.
                        gfx.DisapperTime                = 1f;
                        GFXManager.Instance.LoadGFX(gfx, _childrenModelInfo[i].GFXPath);
                        _childrenModelGFX[i]            = gfx;
                    }
                    _AttachChildModel(i);
                    // This does nothing until the main model exists; children that finish first
                    // get their material values later from _UpdateModelAttribute when the main
                    // model is promoted.
                    _UpdateChildrenModelAttribute();
                    _childrenLoadingModel[i]        = null;
                    _childrenLoadingModelPath[i]    = null;
                }
            }
        }

        /// <summary>
        /// Only the main model counts here, so with just a transformation model present the
        /// children are not refreshed by this call.
        /// </summary>
        private void _UpdateChildrenModelAttribute()
        {
            if (_model != null)
            {
                _UpdateChildrenModelXRay();
                _UpdateChildrenModelEmission();
                _UpdateChildrenModelAlpha();
                _UpdateChildrenModelVisible();
            }
        }

        private void _UpdateChildrenModelVisible()
        {
            // While transformed, only the two hand slots can be shown, and only when the
            // transformation keeps weapons and the model is visible; every other slot is hidden.
            if ( _transModel != null )
            {
                for ( int i=0; i<(int)ChildModelIndex.TotalCount; i++)
                {
                    if (_childrenModel[i] != null)
                    {
                        if (i == (int)ChildModelIndex.LeftHand || i == (int)ChildModelIndex.RightHand)
                        {
                            _childrenModel[i].Visible = _transKeepWeapon && _modelVisible;
                        }
                        else
                        {
                            _childrenModel[i].Visible = false;
                        }
                    }
                    if (_childrenModelGFX[i] != null)
                    {
                        if (i == (int)ChildModelIndex.LeftHand || i == (int)ChildModelIndex.RightHand)
                        {
                            _childrenModelGFX[i].Visible = _transKeepWeapon && _modelVisible;
                        }
                        else
                        {
                            _childrenModelGFX[i].Visible = false;
                        }
                    }
                }
            }
            else
            {
                // Without a transformation every child follows ModelVisible; the weapon-only flag
                // is applied afterwards by _UpdateWeaponVisible in the ModelVisible setter.
                for ( int i=0; i<(int)ChildModelIndex.TotalCount; i++)
                {
                    if ( _childrenModel[i] != null )
                    {
                        _childrenModel[i].Visible = ModelVisible;
                    }
                    if (_childrenModelGFX[i] != null)
                    {
                        _childrenModelGFX[i].Visible = ModelVisible;
                    }
                }
            }
        }

        private void _UpdateChildrenModelAlpha()
        {
            for ( int i=0; i<(int)ChildModelIndex.TotalCount; i++)
            {
                if ( _childrenModel[i] != null )
                {
                    // The shader property names are the same across the main, transformation and
                    // child models, so one value drives every part of the character.
                    _childrenModel[i].SetMaterialProperty("_Alpha", ModelAlpha);
                }
            }
        }

        private void _UpdateChildrenModelEmission()
        {
            for ( int i=0; i<(int)ChildModelIndex.TotalCount; i++)
            {
                if ( _childrenModel[i] != null )
                {
                    _childrenModel[i].SetMaterialProperty("_Emission", ModelEmission);
                }
            }
        }

        private void _UpdateChildrenModelXRay()
        {
            for ( int i=0; i<(int)ChildModelIndex.TotalCount; i++)
            {
                if ( _childrenModel[i] != null )
                {
                    _childrenModel[i].SetMaterialProperty("_XRay", ModelXRay);
                }
            }
        }

        #region Value Settings

        /// <summary>
        /// Sent by _UpdateModelSFX as the attack-speed sound parameter; the base class always
        /// returns 1.
        /// </summary>
        public virtual float GetSFXRTPCValue
        {
            get
            { 
                return 1.0f;
            }
        }
    
        /// <summary>
        /// Sets the main element and redefines all three element attributes through Redefine with
        /// the given value and the arguments 1 and 0; MainElementValue later reads the one that
        /// matches the main element.
        /// </summary>
        public void SetElement(ElementType mainElement, float ice, float fire, float thunder)
        {
            GetCharacterData().MainElement          = mainElement;
            GetCharacterData().IceElement.Redefine(ice, 1f, 0f);
            GetCharacterData().FireElement.Redefine(fire, 1f, 0f);
            GetCharacterData().ThunderElement.Redefine(thunder, 1f, 0f);
        }

        /// <summary>
        /// The immediate path rebuilds now, the deferred path on the next _TickCharacterData. Both
        /// push the attack timer past its end, which stops the combo countdown so the current
        /// section is not reset by the timer.
        /// </summary>
        public void RebuildCharacterData(bool rebuildImmediate = false)
        {
            if (rebuildImmediate)
            {
                _RebuildDataImpl();
                ExceedAttackTimer();
            }
            else
            {
                _needRebuildData = true;
                ExceedAttackTimer();
            }
        }

        /// <summary>
        /// Subclasses override this to refill the stats. The base version re-enables receiving
        /// skill effects and then notifies subscribers, so handlers see that flag already set.
        /// </summary>
        protected virtual void _RebuildCharacterData()
        {
            ReceiveSkillEffect      = true;
            if (null != _OnRebuildCharacterData)
            {
                _OnRebuildCharacterData(this);
            }
        }

        public virtual void RebuildCharacterDefaultWeapon()
        {
        }

        public CharacterData GetCharacterData()
        {
            return _data;
        }

        /// <summary>
        /// Height and radius live on the physics body; changing either recomputes the step offset
        /// and the center so the capsule stays consistent.
        /// </summary>
        public float CharacterHeight
        {
            get
            {
                return PhysicsHeight;
            }
            set
            {
                PhysicsHeight = value;
                FixPhysicsStepOffset();
                FixPhysicsCenter();
            }
        }

        public float CharacterRadius
        {
            get
            {
                return PhysicsRadius;
            }
            set
            {
                PhysicsRadius = value;
                FixPhysicsStepOffset();
                FixPhysicsCenter();
            }
        }

        public float DeadTime
        {
            get
            {
                return GetCharacterData().DeadTime;
            }
        }

        public float ReviveTime
        {
            get
            {
                return GetCharacterData().ReviveTime;
            }
        }

        /// <summary>
        /// Only a section with a positive entry in AttackSections is accepted; anything else falls
        /// back to 0. For example, with AttackSections = [3, 0, 2], 2 is kept, while 1, 5, -1 or a
        /// null array give 0.
        /// </summary>
        public int AttackSection
        {
            get
            {
                return _attackSection;
            }
            set
            {
                if (value >= 0 && GetCharacterData().AttackSections != null && value < GetCharacterData().AttackSections.Length
                    && GetCharacterData().AttackSections[value] > 0)
                {
                    _attackSection = value;
                }
                else
                {
                    _attackSection = 0;
                }
            }
        }

        /// <summary>
        /// Restarts the 0.5 second combo window; if it runs out before the next reset,
        /// _TickCharacterData puts the section back to 0.
        /// </summary>
        public void ResetAttackTimer()
        {
            _attackTimer.Reset();
        }

        /// <summary>
        /// Stops the countdown so the combo section is left as it is.
        /// </summary>
        public void ExceedAttackTimer()
        {
            _attackTimer.Exceed();
        }
        #endregion

        #region Element

        public virtual ElementType MainElement
        {
            get
            {
                return GetCharacterData().MainElement;
            }
            set
            {
                GetCharacterData().MainElement = value;
            }
        }

        /// <summary>
        /// Returns the element value selected by MainElement, for example FireElement.Value when
        /// the main element is Fire, and 0 for any other element type.
        /// </summary>
        public virtual float MainElementValue
        {
            get
            {
                switch (MainElement)
                {
                    case ElementType.Ice:
                        return GetCharacterData().IceElement.Value;
                    case ElementType.Fire:
                        return GetCharacterData().FireElement.Value;
                    case ElementType.Thunder:
                        return GetCharacterData().ThunderElement.Value;
                    default:
                        return 0f;
                }
            }
        }
        #endregion

        #region Move

        public float MoveSpeed
        {
            get
            {
                return GetCharacterData().RealMoveSpeed.Value;
            }
        }

        /// <summary>
        /// Ratio of the actual move speed to the speed the animation was authored for, used as the
        /// move animation's playback rate. For example, 6 over 4 gives 1.5; with a model speed of 0
        /// it returns 1 when moving and 0 otherwise, which avoids dividing by zero.
        /// </summary>
        public float MoveSpeedRate
        {
            get
            {
                if (GetCharacterData().ModelMoveSpeed == 0.0f)
                {
                    if (GetCharacterData().RealMoveSpeed.Value > 0.0f)
                    {
                        return 1.0f;
                    }
                    else
                    {
                        return 0.0f;
                    }
                }
                else
                {
                    return GetCharacterData().RealMoveSpeed.Value / GetCharacterData().ModelMoveSpeed;
                }
            }
        }

        public float EscapeSpeedRate
        {
            get
            {
                return GetCharacterData().EscapeSpeedRate.Value;
            }
        }

        #endregion

        /// <summary>
        /// When false, health changes and damage records from this client are skipped for this
        /// character.
        /// </summary>
        public bool IsNativeInThisClient { get; set;}


        /// <summary>
        /// Adds to the relative part of ModelScale and reapplies the combined value to the main and
        /// transformation models.
        /// </summary>
        public void ChangeModelScale(float delta)
        {
            GetCharacterData().ModelScale.Relative += delta;
            _UpdateModelScale();
        }

        #region Attribute Change

        /// <summary>
        /// Lowers health toward a floor. Non-absolute amounts are fractions of max health: with max
        /// 200, reduce 0.1 becomes 20 and minValue 0.25 becomes 50. Nothing happens unless health
        /// is above the floor; the floor is passed to CalculateHPChange together with the negated
        /// amount.
        /// </summary>
        public void ReduceHealthPointValue(ISkillCaster caster, float reduce, bool absolute, float minValue, bool minAbsolute)
        {
            // Characters not native to this client leave their health unchanged here.
            if (!IsNativeInThisClient)
            {
                return;
            }

            if (!absolute)
            {
                reduce *= GetCharacterData().HealthPoint.Max;
            }
            if (!minAbsolute)
            {
                minValue *= GetCharacterData().HealthPoint.Max;
            }
            if (GetCharacterData().HealthPoint.Value > minValue)
            {
                HPChangeInfo hpChangeInfo   = SkillEffecter.CalculateHPChange(caster, this, -reduce, minValue);
                OnHealthPointChanged(hpChangeInfo.Delta);
                _lastAttackerID             = hpChangeInfo.CasterID;
                // The event's flag is true for a positive reduction, so a negative reduce value is
                // reported as not being damage.
                using ( HpChangedEvent evt = HpChangedEvent.Create(ref hpChangeInfo, this, reduce > 0f) )
                {
                    GameEventManager.Instance.FireEvent(evt, GameEventManager.Usage.Immediate);
                }
            }
        }

        /// <summary>
        /// Returns the computed change after applying it through OnHealthPointChanged. Non-absolute
        /// deltas scale by current or max health: at 80 of 200, -0.1 gives -8 with relativeCurrent
        /// and -20 without. The -1 passed as the minimum is CalculateHPChange's argument for this
        /// call.
        /// </summary>
        private HPChangeInfo _ChangeHealthPointValueHelper(ISkillCaster caster, float delta, bool absolute = true, bool relativeCurrent = false)
        {
            HPChangeInfo    hpChangeInfo   = default(HPChangeInfo);
            // Both IDs start at -1, so a non-native character returns an info whose caster is -1.
            hpChangeInfo.CasterID           = hpChangeInfo.ReceiverID     = -1;
            if (!IsNativeInThisClient)
            {
                return hpChangeInfo;
            }

            if (!absolute)
            {
                if (relativeCurrent)
                {
                    delta *= GetCharacterData().HealthPoint.Value;
                }
                else
                {
                    delta *= GetCharacterData().HealthPoint.Max;
                }
            }
            hpChangeInfo    = SkillEffecter.CalculateHPChange(caster, this, delta, -1f);
            OnHealthPointChanged(hpChangeInfo.Delta);
            return hpChangeInfo;
        }

        /// <summary>
        /// Takes a hit: health drops by damageInfo.Damage, the attacker is remembered and an
        /// HpChangedEvent carrying the real change is fired.
        /// </summary>
        public virtual void Damage(DamageInfo damageInfo)
        {
            // Goes through the helper with no caster and then records the attacker from
            // damageInfo. On a non-native character the helper changes nothing, yet the attacker
            // is still recorded and the event still fires with the helper's default info.
            HPChangeInfo    hpChangeInfo   = _ChangeHealthPointValueHelper( null, -damageInfo.Damage );
            _lastAttackerID                = damageInfo.CasterID;
            using ( HpChangedEvent evt = HpChangedEvent.Create(ref damageInfo, hpChangeInfo.RealDelta, this) )
            {
                GameEventManager.Instance.FireEvent(evt, GameEventManager.Usage.Immediate);
            }
        }

        /// <summary>
        /// Applies the change without raising any event or updating the last attacker.
        /// </summary>
        public HPChangeInfo ChangeHealthPointValue(float delta, bool absolute = true, bool relativeCurrent = false)
        {
            return _ChangeHealthPointValueHelper( null, delta, absolute, relativeCurrent );
        }

        /// <summary>
        /// Applies the change, records the caster ID from the result and fires an event flagged as
        /// damage when delta is negative. On a non-native character the recorded ID becomes -1.
        /// </summary>
        public void ChangeHealthPointValue(ISkillCaster caster, float delta, bool absolute = true, bool relativeCurrent = false)
        {
            HPChangeInfo    hpChangeInfo   = _ChangeHealthPointValueHelper( caster, delta, absolute, relativeCurrent );
            _lastAttackerID                = hpChangeInfo.CasterID;
            using ( HpChangedEvent evt = HpChangedEvent.Create(ref hpChangeInfo, this, delta < 0f) )
            {
                GameEventManager.Instance.FireEvent(evt, GameEventManager.Usage.Immediate);
            }
        }

        /// <summary>
        /// Unlike health, magic changes ignore IsNativeInThisClient. OnMagicPointChanged receives
        /// the requested delta, not what the range attribute actually kept: at 30 of 100, -0.5
        /// relative to max asks for -50.
        /// </summary>
        public void ChangeMagicPointValue(float delta, bool absolute = true, bool relativeCurrent = false)
        {
            RangeAttributeVariable magicPoint = _data.MagicPoint;
            if (!absolute)
            {
                if (relativeCurrent)
                {
                    delta *= magicPoint.Value;
                }
                else
                {
                    delta *= magicPoint.Max;
                }
            }
            magicPoint.Value += delta;
            OnMagicPointChanged(delta);
        }

        /// <summary>
        /// Changes the relative part of move speed and retunes the playing move animation so its
        /// pace matches.
        /// </summary>
        public void ChangeMoveSpeed(float delta)
        {
            GetCharacterData().RealMoveSpeed.Relative += delta;
            UpdateMoveActionSpeed(GetCharacterData().MoveAction);
        }

        /// <summary>
        /// Adds to the absolute part of the named attribute. Keys that are not listed, such as
        /// ATTACK_SPEED or CRITICAL_HIT_DAMAGE, fall to default and change nothing;
        /// WEAPON_ATTACK_POINT only logs a warning.
        /// </summary>
        public void ChangeAttributeAbsoluteValue(string key, float delta)
        {
            switch (key)
            {
                case "ATTACK_POINT":
                    GetCharacterData().AttackPoint.Absolute += delta;
                    break;
                case "WEAPON_ATTACK_POINT":
                    Console.Warning.WriteLine("Can not change WEAPON_ATTACK_POINT value!");
                    break;
                case "RESTORE_HEALTH":
                    GetCharacterData().RestoreHealth.Absolute += delta;
                    break;
                case "RESTORE_MAGIC":
                    GetCharacterData().RestoreMagic.Absolute += delta;
                    break;
                case "ATTACK_RESTORE_HEALTH":
                    GetCharacterData().AttackRestoreHealth.Absolute += delta;
                    break;
                case "ATTACK_RESTORE_MAGIC":
                    GetCharacterData().AttackRestoreMagic.Absolute += delta;
                    break;
                case "MAX_HEALTH_POINT":
                    // Health and magic take the change on their maximum rather than on the current
                    // value.
                    GetCharacterData().HealthPoint.MaxAbsolute += delta;
                    break;
                case "MAX_MAGIC_POINT":
                    GetCharacterData().MagicPoint.MaxAbsolute += delta;
                    break;
                case "CRITICAL_HIT_CHANCE":
                    GetCharacterData().CriticalHitChance.Absolute += delta;
                    break;
                case "BLOCK_CHANCE":
                    GetCharacterData().BlockChance.Absolute += delta;
                    break;
                case "MOVE_SPEED":
                    // Move speed is the one absolute key that also retunes the playing move
                    // animation.
                    GetCharacterData().RealMoveSpeed.Absolute += delta;
                    UpdateMoveActionSpeed(GetCharacterData().MoveAction);
                    break;
                case "ARMOR_DAMAGE_REDUCTION":
                    GetCharacterData().ArmorDamageReduction.Absolute += delta;
                    break;
                case "ICE_ELEMENT":
                    GetCharacterData().IceElement.Absolute += delta;
                    break;
                case "FIRE_ELEMENT":
                    GetCharacterData().FireElement.Absolute += delta;
                    break;
                case "THUNDER_ELEMENT":
                    GetCharacterData().ThunderElement.Absolute += delta;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds to the relative part of the named attribute; unlisted keys are ignored. Callers
        /// apply a change and later undo it with the negated value, so each key must behave the
        /// same both ways.
        /// </summary>
        public void ChangeAttributeRelativeValue(string key, float delta)
        {
            switch (key)
            {
                case "ATTACK_POINT":
                    GetCharacterData().AttackPoint.Relative += delta;
                    break;
                case "WEAPON_ATTACK_POINT":
                    Console.Warning.WriteLine("Can not change WEAPON_ATTACK_POINT value!");
                    break;
                case "CRITICAL_HIT_CHANCE":
                    GetCharacterData().CriticalHitChance.Relative += delta;
                    break;
                case "CRITICAL_HIT_DAMAGE":
                    GetCharacterData().CriticalHitDamage.Relative += delta;
                    break;
                case "BLOCK_CHANCE":
                    GetCharacterData().BlockChance.Relative += delta;
                    break;
                case "BLOCK_DAMAGE":
                    GetCharacterData().BlockDamage.Relative += delta;
                    break;
                // SPEED_VALUE_RATE and MOVE_SPEED write the same relative move speed.
                case "SPEED_VALUE_RATE":
                case "MOVE_SPEED":
                    GetCharacterData().RealMoveSpeed.Relative += delta;
                    UpdateMoveActionSpeed(GetCharacterData().MoveAction);
                    break;
                case "ATTACK_SPEED":
                    // Attack speed also retunes the last attack animation that was played with
                    // attack speed.
                    GetCharacterData().AttackSpeed.Relative += delta;
                    UpdateAttackActionSpeed();
                    break;
                case "SKILL_COST_RATE":
                    GetCharacterData().SkillCostRate.Relative += delta;
                    break;
                case "SKILL_COOL_SPEED":
                    GetCharacterData().SkillCoolSpeed.Relative += delta;
                    break;
                case "RESTORE_HEALTH":
                    GetCharacterData().RestoreHealth.Relative += delta;
                    break;
                case "RESTORE_MAGIC":
                    GetCharacterData().RestoreMagic.Relative += delta;
                    break;
                case "ATTACK_RESTORE_HEALTH":
                    GetCharacterData().AttackRestoreHealth.Relative += delta;
                    break;
                case "ATTACK_RESTORE_MAGIC":
                    GetCharacterData().AttackRestoreMagic.Relative += delta;
                    break;
                case "ATTACK_RESTORE_HEALTH_RATE":
                    // This key changes the basic part rather than the relative part, unlike the
                    // other keys here.
                    GetCharacterData().AttackRestoreHealthRate.Basic += delta;
                    break;
                case "MAX_HEALTH_POINT":
                    GetCharacterData().HealthPoint.MaxRelative += delta;
                    break;
                case "MAX_MAGIC_POINT":
                    GetCharacterData().MagicPoint.MaxRelative += delta;
                    break;
                case "ARMOR_DAMAGE_REDUCTION":
                    GetCharacterData().ArmorDamageReduction.Relative += delta;
                    break;
                case "ICE_ELEMENT":
                    GetCharacterData().IceElement.Relative += delta;
                    break;
                case "FIRE_ELEMENT":
                    GetCharacterData().FireElement.Relative += delta;
                    break;
                case "THUNDER_ELEMENT":
                    GetCharacterData().ThunderElement.Relative += delta;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resolves named variables used by skill expressions. An unknown key logs an error and
        /// returns 1 instead of throwing.
        /// </summary>
        public virtual float GetVariableValue(string key)
        {
            switch (key)
            {
                case "HEALTH_POINT":
                    return GetCharacterData().HealthPoint.Value;
                case "MAGIC_POINT":
                    return GetCharacterData().MagicPoint.Value;
                case "ATTACK_POINT":
                    return GetCharacterData().AttackPoint.Value;
                case "WEAPON_ATTACK_POINT":
                    return GetCharacterData().WeaponAttackPoint.Value;
                case "CRITICAL_HIT_CHANCE":
                    return GetCharacterData().CriticalHitChance.Value;
                case "CRITICAL_HIT_DAMAGE":
                    return GetCharacterData().CriticalHitDamage.Value;
                case "BLOCK_CHANCE":
                    return GetCharacterData().BlockChance.Value;
                case "BLOCK_DAMAGE":
                    return GetCharacterData().BlockDamage.Value;
                case "MOVE_SPEED":
                    return MoveSpeed;
                case "SPEED_VALUE_RATE":
                    return MoveSpeedRate;
                case "ATTACK_SPEED":
                    return GetSkillAttackSpeed();
                case "SKILL_COST_RATE":
                    return GetCharacterData().SkillCostRate.Value;
                case "SKILL_COOL_SPEED":
                    return GetCharacterData().SkillCoolSpeed.Value;
                case "RESTORE_HEALTH":
                    return GetCharacterData().RestoreHealth.Value;
                case "RESTORE_MAGIC":
                    return GetCharacterData().RestoreMagic.Value;
                case "ATTACK_RESTORE_HEALTH":
                    return GetCharacterData().AttackRestoreHealth.Value;
                case "ATTACK_RESTORE_MAGIC":
                    return GetCharacterData().AttackRestoreMagic.Value;
                case "ATTACK_RESTORE_HEALTH_RATE":
                    return GetCharacterData().AttackRestoreHealthRate.Value;
                case "DAMAGE_BONUS":
                    // Both bonus values are combined here as Basic times Relative plus Absolute
                    // instead of using the attribute's Value.
                    return GetCharacterData().DamageBonus.Basic * GetCharacterData().DamageBonus.Relative + GetCharacterData().DamageBonus.Absolute;
                case "DAMAGE_REDUCTION":
                    return GetCharacterData().DamageReduction.Basic * GetCharacterData().DamageReduction.Relative + GetCharacterData().DamageReduction.Absolute;
                case "TOTAL_DAMAGE_BONUS":
                    return GetCharacterData().TotalDamageBonus.Value;
                case "TOTAL_DAMAGE_REDUCTION":
                    return GetCharacterData().TotalDamageReduction.Value;
                case "ARMOR_DAMAGE_REDUCTION":
                    // Armor reduction is clamped to the range 0 to 1, so 1.3 reads as 1 and -0.2
                    // reads as 0.
                    return (float)Math.Min(Math.Max(0f, GetCharacterData().ArmorDamageReduction.Value), 1f);
                case "WEAPON_VALUE":
                    return GetCharacterData().WeaponAttackPoint.Value;
                case "WEAPON_MIN_ATTACK_POINT":
                    return GetCharacterData().WeaponAttackPoint.Min;
                case "WEAPON_MAX_ATTACK_POINT":
                    return GetCharacterData().WeaponAttackPoint.Max;
                case "MAX_HEALTH_POINT":
                    return GetCharacterData().HealthPoint.Max;
                case "MAX_MAGIC_POINT":
                    return GetCharacterData().MagicPoint.Max;
                // Weapon damage is added before the relative multiplier. For example, basic 10,
                // weapon 5, relative 1.2 and absolute 3 give (10 + 5) × 1.2 + 3 = 21; MAX_ATTACK
                // uses the weapon maximum instead.
                case "MIN_ATTACK":
                    float minAttack = GetCharacterData().AttackPoint.Basic;
                    minAttack += GetCharacterData().WeaponAttackPoint.Value;
                    minAttack *= GetCharacterData().AttackPoint.Relative;
                    minAttack += GetCharacterData().AttackPoint.Absolute;
                    return minAttack;
                case "MAX_ATTACK":
                    float maxAttack = GetCharacterData().AttackPoint.Basic;
                    maxAttack += GetCharacterData().WeaponAttackPoint.Max;
                    maxAttack *= GetCharacterData().AttackPoint.Relative;
                    maxAttack += GetCharacterData().AttackPoint.Absolute;
                    return maxAttack;
                case "CURRENT_SKILL_ID":
                    return GetSkillProcessor().CurrentSkillID;
                case "MAIN_ELEMENT_VALUE":
                    return MainElementValue;
                case "CURRENT_POSE_ID":
                    return GetCharacterData().PoseIndex;
                default:
                    break;
            }

            Console.Error.WriteLine("Unknown Variable Tag: " + key);
            return 1f;
        }
        #endregion

        #region State

        /// <summary>
        /// Status effects are reference counts; one counts as active while its count is above 0, so
        /// overlapping sources stack and each removal lifts only one of them.
        /// </summary>
        public bool GetStatusEffect(int effectType)
        {
            return GetCharacterData().StatusEffect.ContainsKey(effectType) && GetCharacterData().StatusEffect[effectType] > 0;
        }

        public void AddStatusEffect(int effectType)
        {
            // The first add creates the entry at 0 and then increments it; counts are not clamped,
            // so every add needs one matching remove.
            if (!GetCharacterData().StatusEffect.ContainsKey(effectType))
            {
                GetCharacterData().StatusEffect[effectType] = 0;
            }
            GetCharacterData().StatusEffect[effectType]++;
        }

        public void RemoveStatusEffect(int effectType)
        {
            if (GetCharacterData().StatusEffect.ContainsKey(effectType))
            {
                GetCharacterData().StatusEffect[effectType]--;
            }
        }

        /// <summary>
        /// Resistances use the same counting as status effects; CanReceiveEffect rejects any effect
        /// type whose count is above 0.
        /// </summary>
        public bool GetEffectResistance(int effectType)
        {
            return GetCharacterData().EffectResistances.ContainsKey(effectType) && GetCharacterData().EffectResistances[effectType] > 0;
        }

        public void AddEffectResistance(int effectType)
        {
            if (!GetCharacterData().EffectResistances.ContainsKey(effectType))
            {
                GetCharacterData().EffectResistances[effectType] = 0;
            }
            GetCharacterData().EffectResistances[effectType]++;
        }

        /// <summary>
        /// The ladder's form: its units keep the birth points they are placed on, so they resist
        /// being moved by skills.
        /// </summary>
        public void AddEffectResistance()
        {
            // Adds one ForceMove resistance count, which needs one
            // RemoveEffectResistance((int)EffectType.ForceMove) to lift.
            AddEffectResistance((int)EffectType.ForceMove);
        }

        public void RemoveEffectResistance(int effectType)
        {
            if (GetCharacterData().EffectResistances.ContainsKey(effectType))
            {
                GetCharacterData().EffectResistances[effectType]--;
            }
        }

        /// <summary>
        /// Marks are counted by string key; null or empty keys are ignored by all three mark
        /// methods.
        /// </summary>
        public bool GetMarkStatus(string key)
        {
            return !string.IsNullOrEmpty(key) && GetCharacterData().MarkStatus.ContainsKey(key) && GetCharacterData().MarkStatus[key] > 0;
        }

        public void AddMarkStatus(string key)
        {
            if (!string.IsNullOrEmpty(key))
            {
                if (!GetCharacterData().MarkStatus.ContainsKey(key))
                {
                    GetCharacterData().MarkStatus[key] = 0;
                }
                GetCharacterData().MarkStatus[key]++;
            }
        }

        public void RemoveMarkStatus(string key)
        {
            if (!string.IsNullOrEmpty(key) && GetCharacterData().MarkStatus.ContainsKey(key))
            {
                GetCharacterData().MarkStatus[key]--;
            }
        }
        #endregion

        #region Camp

        public int ID
        {
            get
            {
                return GetCharacterData().ID;
            }
            set
            {
                GetCharacterData().ID = value;
            }
        }

        /// <summary>
        /// Setting the camp also picks the target physics layer and the x-ray color through
        /// _UpdateLayer.
        /// </summary>
        public EffectCampType Camp
        {
            get
            {
                return GetCharacterData().Camp;
            }
            set
            {
                GetCharacterData().Camp = value;
                _UpdateLayer();
            }
        }

        /// <summary>
        /// Turning this off moves the body to HitNothing at once. Turning it on does not change
        /// PhysicsLayer here; _TickCharacterData moves it to the camp layer once the character is
        /// clear of overlaps.
        /// </summary>
        public bool HitWithOthers
        {
            get
            {
                return _hitWithOthers;
            }
            set
            {
                _hitWithOthers = value;
                if (!value)
                {
                    PhysicsLayer = LayerMask.NameToLayer("HitNothing");
                }
            }
        }

        /// <summary>
        /// Cleared by callers to make CanReceiveEffect and DoStatusEffecting ignore skills;
        /// _RebuildCharacterData sets it back to true.
        /// </summary>
        public bool ReceiveSkillEffect
        {
            get
            {
                return _receiveSkillEffect;
            }
            set
            {
                _receiveSkillEffect = value;
            }
        }

        /// <summary>
        /// Black and Red share the DemoCharacter layer, Blue uses DemoNPC, and any other camp gets
        /// HitNothing; each camp also sets its own x-ray color.
        /// </summary>
        private void _UpdateLayer()
        {
            switch (Camp)
            {
                case EffectCampType.Black:
                    _layer = LayerMask.NameToLayer("DemoCharacter");
                    ModelXRay = Color.magenta;
                    break;
                case EffectCampType.Red:
                    _layer = LayerMask.NameToLayer("DemoCharacter");
                    ModelXRay = Color.red;
                    break;
                case EffectCampType.Blue:
                    _layer = LayerMask.NameToLayer("DemoNPC");
                    ModelXRay = new Color(0.0f, 0.5f, 1.0f, 1.0f);
                    break;
                default:
                    _layer = LayerMask.NameToLayer("HitNothing");
                    ModelXRay = Color.yellow;
                    break;
            }
            // Reassigning the property reapplies HitNothing when collisions are off; when they are
            // on, nothing here touches PhysicsLayer.
            HitWithOthers = HitWithOthers;
        }
        #endregion

        private void _RebuildDataImpl()
        {
            // Pending and active transformation requests are cleared before the stats are
            // refilled.
            StopTransformation();
            // The flag is cleared before the handlers run, so a deferred rebuild requested by a
            // handler survives until the next tick.
            _needRebuildData = false;
            ResetSkillProcessor(false);
            _RebuildCharacterData();
        }

        /// <summary>
        /// Runs any deferred rebuild, regenerates health and magic, counts down the combo timer and
        /// brings the physics layer toward its target.
        /// </summary>
        private void _TickCharacterData(float deltaTime)
        {
            if (_needRebuildData)
            {
                _RebuildDataImpl();
            }

            if (IsActive())
            {
                // Regeneration is per second and only while active. For example, RestoreHealth 5
                // with a 0.1 second frame adds 0.5 health.
                GetCharacterData().HealthPoint.Value += GetCharacterData().RestoreHealth.Value * deltaTime;
                GetCharacterData().MagicPoint.Value += GetCharacterData().RestoreMagic.Value * deltaTime;
            }

            if (_attackTimer.IsNotExceed())
            {
                // When the window runs out in this frame, the combo starts again from the first
                // section.
                if (_attackTimer.Increase(deltaTime))
                {
                    _attackSection = 0;
                }
            }

            // Checked only while collisions are wanted and the body is not yet on its camp layer.
            if (HitWithOthers && _layer != PhysicsLayer)
            {
                _TickHitWithOthers();
            }
        }

            /// <summary>
            /// Outside the main city the body switches to its camp layer only when no player, NPC
            /// or pet overlaps it; on the first overlap it stays on its current layer and tries
            /// again next tick.
            /// </summary>
            protected virtual void _TickHitWithOthers()
            {
                if (!_NeedCheckOverlapped())
                {
                    SyncLayerToPhysicsLayer();
                    return;
                }

                PlayerManager playPlayerManager = PlayerManager.Instance;
                if (playPlayerManager != null)
                {
                    SortedTable<int, Character>.ValueList AllPlayers = playPlayerManager.GetAllPlayers();
                    var playerListCount = AllPlayers.Count;
                    for (var i = 0; i < playerListCount; i++)
                    {
                        Character otherCharacter = AllPlayers[i];
                        if (otherCharacter != null)
                        {
                            if (_IsOverlapped(otherCharacter))
                            {
                                return;
                            }
                        }
                    }
                }
                
                NPCManager npcManager = NPCManager.Instance;
                if (npcManager != null)
                {
                    SortedTable<int, Character>.ValueList AllNPCs = npcManager.GetAllNPCs();
                    var npcListCount = AllNPCs.Count;
                    for (var i = 0; i < npcListCount; i++)
                    {
                        Character otherCharacter = AllNPCs[i];
                        if (otherCharacter != null)
                        {
                            if (_IsOverlapped(otherCharacter))
                            {
                                return;
                            }
                        }
                    }
                }
                
                PetManager petManager = PetManager.Instance;
                if (petManager != null)
                {
                    SortedTable<int, Character>.ValueList AllPets = petManager.GetAllPets();
                    var petListCount = AllPets.Count;
                    for (var i = 0; i < petListCount; i++)
                    {
                        Character otherCharacter = AllPets[i];
                        if (otherCharacter != null)
                        {
                            if (_IsOverlapped(otherCharacter))
                            {
                                return;
                            }
                        }
                    }
                }

                SyncLayerToPhysicsLayer();
            }

            /// <summary>
            /// Overlap checks apply when no Game instance exists or the game is in the
            /// OutsideMainCity sub state; anywhere else the layer switches at once.
            /// </summary>
            private bool _NeedCheckOverlapped()
            {
                if (Game.Instance == null)
                {
                    return true;
                }

                if (Game.Instance.InGameSubStateType == GameFSM.InGameSubStateType.OutsideMainCity)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Treats both characters as vertical cylinders. The other character must currently be
            /// on DemoCharacter or DemoNPC, their height spans must meet, and the horizontal
            /// distance must be within both radii plus 0.1.
            /// </summary>
            private bool _IsOverlapped(Character otherCharacter)
            {
                if (this == otherCharacter)
                {
                    return false;
                }
                // Uses the other character's current PhysicsLayer, so characters still on
                // HitNothing never block this one.
                if (((1 << otherCharacter.PhysicsLayer) & _GetOverlapLayer()) == 0)
                {
                    return false;
                }

                Vector3 selfPosition  = GetPosition(Space.World);
                Vector3 otherPosition = otherCharacter.GetPosition(Space.World);
                if (selfPosition.y > otherPosition.y + otherCharacter.PhysicsHeight)
                {
                    return false;
                }
                if (otherPosition.y > selfPosition.y + PhysicsHeight)
                {
                    return false;
                }

                float deltaX = selfPosition.x - otherPosition.x;
                float deltaZ = selfPosition.z - otherPosition.z;
                // For example, radii 0.5 and 0.5 give 1.1; an offset of dx 0.8 and dz 0.6 has
                // squared distance 1.0, below 1.21, so the two overlap.
                float radius = PhysicsRadius + otherCharacter.PhysicsRadius + 0.1f;
                if(deltaX*deltaX+deltaZ*deltaZ>radius*radius)
                {
                    return false;
                }

                return true;
            }

            protected void SyncLayerToPhysicsLayer()
            {
                PhysicsLayer = _layer;
            }

            /// <summary>
            /// The layer mask is built once on first use and cached in the static field.
            /// </summary>
            private static int _GetOverlapLayer()
            {
                if (_overlapLayer == 0)
                {
                    _overlapLayer = (1 << LayerMask.NameToLayer("DemoCharacter")) | (1 << LayerMask.NameToLayer("DemoNPC"));
                }
                return _overlapLayer;
            }

        #region FSM
        /// <summary>
        /// Returns the character to its starting control state. Camp = Camp reapplies the camp
        /// layer and x-ray, and the exceeded timer stops any combo countdown.
        /// </summary>
        public void ResetFSM(bool keepPassiveSkillCoolTime = false)
        {
            _FSM.Reset();
            ResetSkillProcessor(keepPassiveSkillCoolTime);
            AttackSection = 0;
            ModelVisible = true;
            HitWithOthers = true;
            Camp = Camp;
            ExceedAttackTimer();
        }

        /// <summary>
        /// Move and stop events go through the manual movement methods so the direction and
        /// distance limit are recorded; every other event goes straight to the FSM.
        /// </summary>
        public bool InputFSMEvent(FSMEvent e)
        {
            if (e is MoveEvent)
            {
                return StartManuallyMove((e as MoveEvent).Direction, (e as MoveEvent).MaxMoveDistance);
            }
            else if ( e is StopMoveEvent )
            {
                return StopManuallyMove();
            }
            return _InputFSMEvent(e);
        }

        private bool _InputFSMEvent(FSMEvent e)
        {
            return _FSM.Input(e);
        }

        public FSMStateType GetFSMState()
        {
            return _FSM.CurrentStateType;
        }

        /// <summary>
        /// The distance limit is kept in MaxManuallyMoveDistance, while the event itself carries
        /// infinity. The event is disposed right after the FSM has handled it.
        /// </summary>
        public bool StartManuallyMove(Vector3 dir, float maxManuallyMoveDistance = float.PositiveInfinity)
        {
            _manuallyMoving             = true;
            _manuallyMoveDirection      = dir;
            MaxManuallyMoveDistance     = maxManuallyMoveDistance;
            MoveEvent moveEvent = MoveEvent.Create(dir, float.PositiveInfinity);
            bool result = _InputFSMEvent(moveEvent);
            moveEvent.Dispose();
            return result;
        }

        public bool StopManuallyMove()
        {
            _manuallyMoving             = false;
            _manuallyMoveDirection      = Vector3.zero;
            return _InputFSMEvent(StopMoveEvent.Create());
        }

        public bool IsManuallyMoving()
        {
            return _manuallyMoving;
        }

        public Vector3 GetManuallyMoveDirection()
        {
            return _manuallyMoveDirection;
        }

        public bool IsBorn()
        {
            return FSMStateType.Born == _FSM.CurrentStateType;
        }

        public bool IsWaitForEncounter()
        {
            return FSMStateType.WaitForEncounter == _FSM.CurrentStateType;
        }

        public bool IsStand()
        {
            return FSMStateType.Stand == _FSM.CurrentStateType;
        }

        public bool IsMoving()
        {
            return FSMStateType.Move == _FSM.CurrentStateType;
        }

        public bool IsChargingSkill()
        {
            return FSMStateType.ChargeSkill == _FSM.CurrentStateType;
        }

        public bool IsCastingSkill()
        {
            return FSMStateType.CastSkill == _FSM.CurrentStateType;
        }

        public bool IsAttacking()
        {
            return FSMStateType.Attack == _FSM.CurrentStateType;
        }

        public bool IsForceAction()
        {
            return FSMStateType.ForceAction == _FSM.CurrentStateType;
        }

        public bool IsRooted()
        {
            return FSMStateType.Rooted == _FSM.CurrentStateType;
        }

        public bool IsDead()
        {
            return FSMStateType.Dead == _FSM.CurrentStateType;
        }

        public bool IsRevive()
        {
            return FSMStateType.Revive == _FSM.CurrentStateType;
        }

        public bool IsDisapper()
        {
            return FSMStateType.Disapper == _FSM.CurrentStateType;
        }

        /// <summary>
        /// Destroyed characters and those being born, dead, reviving or disappearing count as
        /// inactive; every other FSM state counts as active.
        /// </summary>
        public bool IsActive()
        {
            if (IsDestroyed)
            {
                return false;
            }

            FSMStateType state = GetFSMState();
            switch (state)
            {
                case FSMStateType.Born:
                case FSMStateType.Dead:
                case FSMStateType.Revive:
                case FSMStateType.Disapper:
                    return false;
                default:
                    return true;
            }
        }

        public void Born()
        {
            InputFSMEvent(new BornEvent());
        }

        public void Revive()
        {
            InputFSMEvent(new ReviveEvent());
        }

        public void ForceAction(string action)
        {
            InputFSMEvent(new ForceActionEvent(action));
        }

        public void StopForceAction()
        {
            InputFSMEvent(StopForceActionEvent.Create());
        }

        public void Rooted()
        {
            InputFSMEvent(new RootedEvent());
        }

        public void BeKilled(int id)
        {
            InputFSMEvent(new BeKilledEvent(id));
        }

        /// <summary>
        /// Fishing can start only while standing, moving or already fishing; the event receives the
        /// unnormalized offset from the character to the target.
        /// </summary>
        public bool StartFishingBegin(Vector3 target)
        {
            if (CanFishing())
            {
                Vector3 toTarget = target - GetPosition(Space.World);
                FishingBeginEvent fishingBeginEvent = new FishingBeginEvent(toTarget);
                return InputFSMEvent(fishingBeginEvent);
            }
            return false;
        }

        /// <summary>
        /// Both fishing follow-ups are sent only while the FSM is in the Fishing state.
        /// </summary>
        public bool StartFishingOver()
        {
            if (IsFishing())
            {
                FishingOverEvent fishingOverEvent = new FishingOverEvent();
                return InputFSMEvent(fishingOverEvent);
            }
            return false;
        }

        public bool StartFishingBomb()
        {
            if (IsFishing())
            {
                FishingBombEvent fishingBombEvent = new FishingBombEvent();
                return InputFSMEvent(fishingBombEvent);
            }
            return false;
        }

        public bool IsFishing()
        {
            return GetFSMState() == FSMStateType.Fishing;
        }

        public bool CanFishing()
        {
            if ((IsMoving() || IsStand()) || IsFishing())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the sub state from the current FishingState and reports None in any other FSM
        /// state.
        /// </summary>
        public FishingSubState FishingSubStatus
        {
            get
            {
                if (_FSM.CurrentStateType != FSMStateType.Fishing)
                {
                    return FishingSubState.None;
                }
                FishingState fishingState     = _FSM.CurrentState as FishingState;
                return fishingState.FishingSubStatus;
            }
        }

        #endregion

        #region Camp Indicator

        /// <summary>
        /// Stores the indicator type; passing false defers building the model to a later
        /// _RebuildCampIndicator.
        /// </summary>
        public void SwitchCampIndicator(CampIndicator type, bool rebuildImmediately = true)
        {     
            _campIndicatorType = type;
            if(rebuildImmediately)
                _RebuildCampIndicator();
        }

        /// <summary>
        /// Copies this character's indicator type to every pet of the player unit with this
        /// character's ID; nothing happens when there is no such unit or no pet container.
        /// </summary>
        public void SyncPetsCampIndicator(bool rebuildImmediately = true)
        {
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(GetCharacterData().ID);
            if (playerUnit != null && playerUnit.pit != null)
            {
                playerUnit.pit.IterateAllPets( pu => 
                    pu.ClientCharacter.SwitchCampIndicator(this._campIndicatorType, rebuildImmediately) );
            }
        }

        /// <summary>
        /// Gives this character's camp to its pets and to every living monster whose master is the
        /// player unit with this character's ID.
        /// </summary>
        public void SyncFollowersCamp()
        {
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(GetCharacterData().ID);
            if (playerUnit != null && playerUnit.pit != null)
            {
                playerUnit.pit.IterateAllPets(petUnit => petUnit.ClientCharacter.Camp =this.Camp);
            }

            GameStageUnitManager.Instance.IterateTransformObjects(new List<int>() { ObjectType.Monster }, transformObject =>
            {
                Monster monster = (transformObject as Monster);
                if (monster.ObjectData.objectType ==
                    ObjectType.Monster && monster.ClientCharacter != null &&
                    monster.GetMaster() == playerUnit && !AIHelper.GetCharacter(monster).IsDead())
                {
                    monster.ClientCharacter.Camp = this.Camp;
                }
                return true;
            });
        }

        /// <summary>
        /// Copies this character's indicator type to every living monster mastered by the player
        /// unit with this character's ID; the unit is looked up again for each monster.
        /// </summary>
        public void SyncMonsterCampIndicator( bool rebuildImmediately = true)
        {
            GameStageUnitManager.Instance.IterateTransformObjects(new List<int>() { ObjectType.Monster }, transformObject =>
            {
                PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(GetCharacterData().ID);
                Monster monster = (transformObject as Monster);
                if (monster.ObjectData.objectType ==
                    ObjectType.Monster && monster.ClientCharacter != null &&
                    monster.GetMaster() == playerUnit && !AIHelper.GetCharacter(monster).IsDead())
                {
                    monster.ClientCharacter.SwitchCampIndicator(this._campIndicatorType, rebuildImmediately);
                }
                return true;
            });
        }

        /// <summary>
        /// Any existing indicator is destroyed first. A new one is built only when the type is not
        /// None, and only while the character is alive, not disappearing and not destroyed.
        /// </summary>
        protected void _RebuildCampIndicator()
        {
            if (IsDead() || IsDisapper() || IsDestroyed)
            {
                UnloadCampIndicatorModel();
                return;
            }

            if (null != _campIndicatorModel)
            {
                UnloadCampIndicatorModel();
            }

            if (_campIndicatorType != CampIndicator.None)
            {
                if (_campIndicatorModelConfig == null)
                {
                    // The config is fetched once for all characters; the indicator type indexes
                    // this array directly.
                    _campIndicatorModelConfig = MetadataManager.Instance.GetConfig<ClientConfig>().campIndicators;
                }

                if (null != _campIndicatorModelConfig)
                {
                    var indiaInfo = _campIndicatorModelConfig[(int)_campIndicatorType].modelInfo;
                    _campIndicatorModel = ModelManager.Instance.CreateModel(indiaInfo.model);
                    _campIndicatorModel.SetPosition(indiaInfo.position);
                    _campIndicatorModel.SetRotationH(indiaInfo.rotation);
                    _campIndicatorModel.SetScale(indiaInfo.scale, Space.Self);

                    if (null != _campIndicatorModel)
                    {
                        AttachChild(_campIndicatorModel);
                    }
                    else
                    {
                        Console.Warning.WriteLine("Missing CampIndication Model: " + indiaInfo.model);
                    }
                }
            }

        }

        /// <summary>
        /// Used by the rebuild and by UnloadModel; the current reference is passed on even when no
        /// indicator exists.
        /// </summary>
        public void UnloadCampIndicatorModel()
        {            
            // The reference is cleared after destroying, so calling again does not pass the same object.
            DetachChild(_campIndicatorModel);
            ModelManager.Instance.DestroyModel(_campIndicatorModel);            
            _campIndicatorModel = null;
        }

        /// <summary>
        /// The indicator's visibility follows ModelVisible through _UpdateModelVisible for as long
        /// as it exists.
        /// </summary>
        public CampIndicator CampIndicatorType
        {
            get
            {
                return _campIndicatorType;
            }
        }
        #endregion

        /// <summary>
        /// Returns null for an empty path. With a bone, the GFX attaches to that bone on the
        /// transformation model, else on the main model, else to the character root. Without a bone
        /// it is only placed at the character's pose and is not parented, so it stays where it
        /// spawned.
        /// </summary>
        public GFX PlayEffectGFX(string path, float lifeTime, float disapperTime = 0f, string bone = null, string sfxEvent = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            GFX gfx = GFXManager.Instance.CreateGFX();
            if (!string.IsNullOrEmpty(bone))
            {
                if (_transModel != null)
                {
                    if (_transModel.HasBone(bone))
                    {
                        _transModel.AttachChildToBone(gfx, bone);
                    }
                    else
                    {
                        AttachChild(gfx);
                    }
                }
                else if (_model != null)
                {
                    if (_model.HasBone(bone))
                    {
                        _model.AttachChildToBone(gfx, bone);
                    }
                    else
                    {
                        AttachChild(gfx);
                    }
                }
                else
                {
                    AttachChild(gfx);
                }
            }
            else
            {
                gfx.SetPosition(GetPosition());
                gfx.SetRotation(GetRotation(), Space.World);
                gfx.SetScale(GetScale(Space.Self), Space.Self);
            }
            // Callers keep the returned handle, for example on status effects, so the effect can
            // be tied to that status.
            gfx.LifeTime = lifeTime;
            gfx.DisapperTime = disapperTime;
            gfx.SFXEvent = sfxEvent;
            GFXManager.Instance.LoadGFX(gfx, path);
            gfx.Play();
            return gfx;
        }

        /// <summary>
        /// While a transformation model exists only its bones are searched; a bone it lacks does
        /// not fall back to the main model and returns the character's world position instead.
        /// </summary>
        public Vector3 GetBonePosition(string bone)
        {
            if (!string.IsNullOrEmpty(bone))
            {
                if (_transModel != null)
                {
                    if (_transModel.HasBone(bone))
                    {
                        return _transModel.GetBonePosition(bone);
                    }
                }
                else if (_model != null)
                {
                    if (_model.HasBone(bone))
                    {
                        return _model.GetBonePosition(bone);
                    }
                }
            }
            return GetPosition(Space.World);
        }

        public Quaternion GetBoneRotation(string bone)
        {
            if (!string.IsNullOrEmpty(bone))
            {
                if (_transModel != null)
                {
                    if (_transModel.HasBone(bone))
                    {
                        return _transModel.GetBoneRotation(bone);
                    }
                }
                else if (_model != null)
                {
                    if (_model.HasBone(bone))
                    {
                        return _model.GetBoneRotation(bone);
                    }
                }
            }
            return GetRotation(Space.World);
        }

        /// <summary>
        /// The base class returns the name unchanged; subclasses can map it, and the common and
        /// move play methods call it before playing.
        /// </summary>
        public virtual string GetCommonActionName(string actionName, bool ignoreWeaponVisible = false)
        {
            return actionName;
        }

        public bool IsPlayingAction(string actionName, bool common = false)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            if (common)
            {
                actionName = GetCommonActionName(actionName);
            }

            if (_transModel != null)
            {
                return _transModel.IsPlayingAction(actionName) || _transModel.IsPlayingGFXAction(actionName);
            }
            
            if (_model != null)
            {
                return _model.IsPlayingAction(actionName) || _model.IsPlayingGFXAction(actionName);
            }

            return false;
        }

        /// <summary>
        /// Every play method does nothing while rooted and plays on the transformation model when
        /// there is one, otherwise on the main model.
        /// </summary>
        public bool PlayNormalAction(string actionName, float fadeLength = 0.2f)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            if (!IsRooted())
            {
                if (_transModel != null)
                {
                    return _transModel.PlayGFXAction(actionName, GetRelationship(), 1f, fadeLength, PlayMode.StopAll, 0f, true);
                }
                
                if (_model != null)
                {
                    return _model.PlayGFXAction(actionName, GetRelationship(), 1f, fadeLength, PlayMode.StopAll, 0f, true);
                }
            }
            return false;
        }

        public bool PlayCommonAction(string actionName, float fadeLength = 0.2f)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            if (!IsRooted())
            {
                actionName = GetCommonActionName(actionName);
                if (_transModel != null)
                {
                    return _transModel.PlayGFXAction(actionName, GetRelationship(), 1f, fadeLength, PlayMode.StopAll, 0f, true);
                }
                
                if (_model != null)
                {
                    return _model.PlayGFXAction(actionName, GetRelationship(), 1f, fadeLength, PlayMode.StopAll, 0f, true);
                }
            }
            return false;
        }

        /// <summary>
        /// The animation speed is MoveSpeedRate, so a character moving 1.5 times its authored speed
        /// plays the walk 1.5 times as fast.
        /// </summary>
        public bool PlayMoveAction(string actionName, float fadeLength = 0.2f)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            if (!IsRooted())
            {
                actionName = GetCommonActionName(actionName);
                if (_transModel != null)
                {
                    return _transModel.PlayGFXAction(actionName, GetRelationship(), MoveSpeedRate, fadeLength, PlayMode.StopAll, 0f, true);
                }
                
                if (_model != null)
                {
                    return _model.PlayGFXAction(actionName, GetRelationship(), MoveSpeedRate, fadeLength, PlayMode.StopAll, 0f, true);
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike the play methods, this retunes the action on both models when both exist.
        /// </summary>
        public void UpdateMoveActionSpeed(string actionName)
        {
            if (!IsRooted() && !string.IsNullOrEmpty(actionName))
            {
                actionName = GetCommonActionName(actionName);
                if (_transModel != null)
                {
                    _transModel.SetGFXActionSpeed(actionName, MoveSpeedRate);
                }
                
                if (_model != null)
                {
                    _model.SetGFXActionSpeed(actionName, MoveSpeedRate);
                }
            }
        }

        /// <summary>
        /// The action name is not passed through GetCommonActionName here. The name and the speed
        /// flag are stored even when no model can play, so UpdateAttackActionSpeed can retune the
        /// animation later.
        /// </summary>
        public bool PlayAttackAction(string actionName, bool useAttackSpeed, float fadeLength = 0.2f)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            if (!IsRooted())
            {
                _lastAttackAction       = actionName;
                _lastAttackActionUseSpeed   = useAttackSpeed;
                if (_transModel != null)
                {
                    if (useAttackSpeed)
                    {
                        return _transModel.PlayGFXAction(actionName, GetRelationship(), GetSkillAttackSpeed(), fadeLength, PlayMode.StopAll, 0f, true);
                    }
                    return _transModel.PlayGFXAction(actionName, GetRelationship(), 1f, fadeLength, PlayMode.StopAll, 0f, true);
                }
                
                if (_model != null)
                {
                    if (useAttackSpeed)
                    {
                        return _model.PlayGFXAction(actionName, GetRelationship(), GetSkillAttackSpeed(), fadeLength, PlayMode.StopAll, 0f, true);
                    }
                    return _model.PlayGFXAction(actionName, GetRelationship(), 1f, fadeLength, PlayMode.StopAll, 0f, true);
                }
            }
            return false;
        }

        /// <summary>
        /// Only attack actions started with useAttackSpeed are retuned, on both models.
        /// </summary>
        public void UpdateAttackActionSpeed()
        {
            if (_lastAttackActionUseSpeed && string.IsNullOrEmpty(_lastAttackAction) == false)
            {
                if (_transModel != null)
                {
                    _transModel.SetGFXActionSpeed(_lastAttackAction,  GetSkillAttackSpeed());
                }
                
                if (_model != null)
                {
                    _model.SetGFXActionSpeed(_lastAttackAction, GetSkillAttackSpeed());
                }
            }
        }

        /// <summary>
        /// Blends the mapped action at speed 1 with the given weight instead of replacing the
        /// current action.
        /// </summary>
        public bool PlayBlendAction(string actionName, float weight = 0.5f, float fadeLength = 0.1f)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            if (!IsRooted())
            {
                actionName = GetCommonActionName(actionName);
                if (_transModel != null)
                {
                    return _transModel.BlendAction(actionName, 1f, weight, fadeLength);
                }
                
                if (_model != null)
                {
                    return _model.BlendAction(actionName, 1f, weight, fadeLength);
                }
            }
            return false;
        }

        /// <summary>
        /// Stops actions on both models so none keeps playing after a transformation ends.
        /// </summary>
        public void StopAction()
        {
            if (_transModel != null)
            {
                _transModel.StopGFXAction(null);
            }
            
            if (_model != null)
            {
                _model.StopGFXAction(null);
            }
        }

        /// <summary>
        /// Registers the action on the transformation model if present, otherwise on the main
        /// model, never on both.
        /// </summary>
        public void LoadGFXAction(string actionName, bool common)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return;
            }

            if (common)
            {
                actionName = GetCommonActionName(actionName);
            }

            if (_transModel != null)
            {
                _transModel.AddGFXAction(actionName);
                return;
            }
            
            if (_model != null)
            {
                _model.AddGFXAction(actionName);
                return;
            }
        }

        /// <summary>
        /// Returns 0 for an empty name or when no model exists; the length comes from whichever
        /// model would play the action.
        /// </summary>
        public float GetActionLength(string actionName, bool common = false)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return 0.0f;
            }

            if (common)
            {
                actionName = GetCommonActionName(actionName);
            }

            if (_transModel != null)
            {
                return _transModel.GetGFXActionLength(actionName);
            }
            
            if (_model != null)
            {
                return _model.GetGFXActionLength(actionName);
            }

            return 0f;
        }

        /// <summary>
        /// Plays on one model, preferring the transformation model; StopSFX and the sound settings
        /// below reach both.
        /// </summary>
        public bool PlaySFX(string sfx)
        {
            if (_transModel != null)
            {
                return _transModel.PlaySFX(sfx);
            }
            
            if (_model != null)
            {
                return _model.PlaySFX(sfx);
            }

            return false;
        }

        public void StopSFX()
        {
            if (_transModel != null)
            {
                _transModel.StopSFX();
            }
            
            if (_model != null)
            {
                _model.StopSFX();
            }
        }

        public void SetSFXRTPCValue(string name, double RTPCValue)
        {
            if (_transModel != null)
            {
                _transModel.SetSFXRTPCValue(name, RTPCValue);
            }
            
            if (_model != null)
            {
                _model.SetSFXRTPCValue(name, RTPCValue);
            }
        }

        public void SetSFXSwitch(string switchGroup, string switchState)
        {
            if (_transModel != null)
            {
                _transModel.SetSFXSwitch(switchGroup, switchState);
            }
            
            if (_model != null)
            {
                _model.SetSFXSwitch(switchGroup, switchState);
            }
        }

        /// <summary>
        /// True as soon as either displayable model exists, even when the main model is still
        /// missing.
        /// </summary>
        public bool HasModel()
        {
            return null != _transModel || null != _model;
        }

        /// <summary>
        /// Returns only the main model, never the transformation model.
        /// </summary>
        public Unique.Model GetModel()
        {
            return _model;
        }

        /// <summary>
        /// False only while a load is pending and no main model is shown yet.
        /// </summary>
        public bool IsModelReady()
        {
            return null == _loadingModel || null != _model;
        }

        /// <summary>
        /// An empty path cancels the pending load and starts nothing, leaving the current model
        /// shown. A path equal to the current model's resource starts nothing either. The closing
        /// _TickModel(0) promotes a load that is already complete in this same call.
        /// </summary>
        public void LoadModel(string path)
        {
            if (path != _loadingModelPath)
            {
                _UnloadLoadingModel();
            }

            if (_model == null || path != _model.ResourceInstanceKey)
            {
                if (_loadingModel == null &&!string.IsNullOrEmpty( path ))
                {
                    _loadingModelPath = path;
                    _loadingModel = ModelManager.Instance.CreateModel(_loadingModelPath);
                }
            }
            _TickModel(0f);
        }

        /// <summary>
        /// The main model's children are detached but not destroyed here; UnloadChildrenModel has
        /// to be called for that, as Destroy does.
        /// </summary>
        public void UnloadModel()
        {
            _UnloadLoadingModel();
            _UnloadModel();
            _UnloadTransModel();
            UnloadCampIndicatorModel();
        }

        /// <summary>
        /// Sets the basic part of the scale, while the getter returns the combined value that
        /// ChangeModelScale also adjusts.
        /// </summary>
        public float ModelScale
        {
            get
            {
                return GetCharacterData().ModelScale.Value;
            }
            set
            {
                GetCharacterData().ModelScale.Basic = value;
                _UpdateModelScale();
            }
        }
        public float ModelAlpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                _alpha = value;
                _UpdateModelAlpha();
            }
        }
        public Color ModelEmission
        {
            get
            {
                return _emission;
            }
            set
            {
                _emission = value;
                _UpdateModelEmission();
            }
        }
        public Color ModelXRay
        {
            get
            {
                return _xray;
            }
            set
            {
                _xray = value;
                _UpdateModelXRay();
            }
        }
        /// <summary>
        /// Model visibility is applied before weapon visibility so that the weapon-only flag has
        /// the last word on the hand slots.
        /// </summary>
        public bool ModelVisible
        {
            get
            {
                return _modelVisible;
            }
            set
            {
                _modelVisible = value;
                _UpdateModelVisible();
                _UpdateWeaponVisible();
            }
        }

        /// <summary>
        /// Changing the gender reapplies the sound switch on the loaded models.
        /// </summary>
        public GenderType ModelGender
        {
            get
            {
                return _modelGender;
            }
            set
            {
                _modelGender = value;
                _UpdateModelSFX();
            }
        }

        /// <summary>
        /// Adds only models that are still loading, covering the pending main model and each
        /// pending child model.
        /// </summary>
        public void CollectModelWebNodes(WebNodePreloader preloader)
        {
            if (null != _loadingModel && _loadingModel.IsLoading)
            {
                preloader.Add(_loadingModel.WebNode, null);
            }
            for (int i=0; i<(int)ChildModelIndex.TotalCount; ++i)
            {
                if (null != _childrenLoadingModel[i] && _childrenLoadingModel[i].IsLoading)
                {
                    preloader.Add(_childrenLoadingModel[i].WebNode, null);
                }
            }
        }


        /// <summary>
        /// Preloads skill effects keyed by the current model's resource, else the pending one's,
        /// else an empty key; nothing is added unless loadSkill is true.
        /// </summary>
        public void CollectGfxWebNodes(WebNodePreloader webNodeList, int callDepth, bool loadSkill)
        {
            string modelKey = string.Empty;
            if (null != _model)
            {
                modelKey = _model.ResourceInstanceKey;
            }
            else if(null!=_loadingModel)
            {
                modelKey = _loadingModel.ResourceInstanceKey;
            }

            if (loadSkill)
            {

                SkillProcessor skillProcess = GetSkillProcessor();
                foreach (Skill skill in skillProcess.GetAllSkills())
                {
                    CharacterPreloader.PreloadSkillGFX(modelKey, skill.ID, webNodeList, callDepth);
                }
                foreach (PassiveSkill passiveSkill in skillProcess.GetAllPassiveSkills())
                {
                    CharacterPreloader.PreloadPassiveSkillGFX(passiveSkill.ID, webNodeList, callDepth);
                }
            }
        }

        /// <summary>
        /// Children are detached first so that destroying the main model does not destroy the
        /// weapons attached to it.
        /// </summary>
        private void _UnloadModel()
        {
            if (_model != null)
            {
                _DetachChildrenModel();
                DetachChild(_model);
                ModelManager.Instance.DestroyModel(_model);
                _model = null;
            }
        }

        private void _UnloadLoadingModel()
        {
            if (_loadingModel != null)
            {
                ModelManager.Instance.DestroyModel(_loadingModel);
                _loadingModel = null;
                _loadingModelPath = null;
            }
        }

        /// <summary>
        /// The transformation model is ticked first. A finished pending main model then replaces
        /// the old one, gets the shader swap, is attached, takes back the children, receives every
        /// stored visual setting and starts the stand action with no fade.
        /// </summary>
        private void _TickModel(float deltaTime)
        {
            _TickTransModel(deltaTime);
            // The path check rejects a loaded model whose request was replaced or cleared while it
            // was loading.
            if (_loadingModel != null && _loadingModel.IsLoaded 
                                    && !string.IsNullOrEmpty(_loadingModelPath) && _loadingModelPath == _loadingModel.ResourceInstanceKey)
            {
                _UnloadModel();
                _model = _loadingModel;
                ResetModelShaderToWithOutXRay(_model);
                AttachChild(_model);
                _AttachChildrenModel();
                _UpdateModelAttribute();
                PlayCommonAction(GetCharacterData().StandAction, 0f);
                _loadingModel = null;
                _loadingModelPath = null;
            }
            // Children are ticked after the main model so a child finishing in the same frame
            // attaches to the new main model.
            _TickChildrenModel(deltaTime);
        }

        /// <summary>
        /// Reapplies every stored visual setting to whichever of the main and transformation models
        /// exist.
        /// </summary>
        private void _UpdateModelAttribute()
        {
            if (_model != null || _transModel != null)
            {
                _UpdateModelScale();
                _UpdateModelXRay();
                _UpdateModelEmission();
                _UpdateModelAlpha();
                _UpdateModelVisible();
                _UpdateModelSFX();
                _UpdateModelShader();
            }
        }

        /// <summary>
        /// While transformed the main model is hidden and the transformation model shows
        /// ModelVisible; otherwise the main model shows it.
        /// </summary>
        private void _UpdateModelVisible()
        {
            if (_transModel != null)
            {
                _transModel.Visible = ModelVisible;
            }

            if (_model != null)
            {
                if (_transModel != null)
                {
                    _model.Visible = false;
                }
                else
                {
                    _model.Visible = ModelVisible;
                }
            }

            if (_campIndicatorModel != null)
            {
                _campIndicatorModel.Visible = ModelVisible;
            }

            _UpdateChildrenModelVisible();
        }

        private void _UpdateModelAlpha()
        {
            if (_transModel != null)
            {
                _transModel.SetMaterialProperty("_Alpha", ModelAlpha);
            }
            
            if (_model != null)
            {
                _model.SetMaterialProperty("_Alpha", ModelAlpha);
            }

            _UpdateChildrenModelAlpha();
        }

        private void _UpdateModelEmission()
        {
            if (_transModel != null)
            {
                _transModel.SetMaterialProperty("_Emission", ModelEmission);
            }
            
            if (_model != null)
            {
                _model.SetMaterialProperty("_Emission", ModelEmission);
            }

            _UpdateChildrenModelEmission();
        }

        private void _UpdateModelXRay()
        {
            if (_transModel != null)
            {
                _transModel.SetMaterialProperty("_XRay", ModelXRay);
            }
            
            if (_model != null)
            {
                _model.SetMaterialProperty("_XRay", ModelXRay);
            }

            _UpdateChildrenModelXRay();
        }

        /// <summary>
        /// Children are not scaled here; they inherit scale from the model they are attached to.
        /// </summary>
        private void _UpdateModelScale()
        {
            if (_transModel != null)
            {
                _transModel.SetScale(ModelScale, Space.Self);
            }
            
            if (_model != null)
            {
                _model.SetScale(ModelScale, Space.Self);
            }
        }

        /// <summary>
        /// Only Male and Female set the gender switch; any other value leaves the switch as it was.
        /// The attack-speed parameter is sent every time.
        /// </summary>
        private void _UpdateModelSFX()
        {
            if (GenderType.Male == ModelGender)
            {
                SetSFXSwitch("GENDER", "BOY");
            }
            else if (GenderType.Female == ModelGender)
            {
                SetSFXSwitch("GENDER", "GIRL");
            }
            SetSFXRTPCValue("RTPC_Player_AttackSpeedControl", GetSFXRTPCValue);
        }

        /// <summary>
        /// Only the host player's models switch to the skill-invisible shader, matching
        /// IsSkillInvisible at the time of the call.
        /// </summary>
        private void _UpdateModelShader()
        {
            if (IsHostPlayer())
            {
                ReplaceShaderToSkillInvisible(IsSkillInvisible);
            }
        }

        /// <summary>
        /// A critical hit uses the critical GFX of the damage effect type when one is configured;
        /// otherwise, or for non-critical hits, the effect's normal GFX is used.
        /// </summary>
        private string _GetDamageGFXPath(DamageInfo damage, EffectData effectData)
        {
            if (damage.Critical)
            {
                switch (effectData.EffectType)
                {
                    case EffectType.Damage:
                        DamageEffectData damageEffectData = effectData as DamageEffectData;
                        if (!string.IsNullOrEmpty(damageEffectData.CriticalGFX))
                        {
                            return damageEffectData.CriticalGFX;
                        }
                        break;
                    case EffectType.ChargeDamage:
                        ChargeDamageEffectData chargeDamageEffectData = effectData as ChargeDamageEffectData;
                        if (!string.IsNullOrEmpty(chargeDamageEffectData.CriticalGFX))
                        {
                            return chargeDamageEffectData.CriticalGFX;
                        }
                        break;
                    case EffectType.LoopDamage:
                        LoopDamageEffectData loopDamageEffectData = effectData as LoopDamageEffectData;
                        if (!string.IsNullOrEmpty(loopDamageEffectData.CriticalGFX))
                        {
                            return loopDamageEffectData.CriticalGFX;
                        }
                        break;
                }
            }
            return effectData.GFXPath;
        }

        /// <summary>
        /// A blocked hit always uses the block sound, even when it is also critical; otherwise the
        /// critical rules mirror the GFX lookup.
        /// </summary>
        private string _GetDamageSFXEvent(DamageInfo damage, EffectData effectData)
        {
            if (damage.Block)
            {
                return _GetBlockSFXEvent();
            }
            if (damage.Critical)
            {
                switch (effectData.EffectType)
                {
                    case EffectType.Damage:
                        DamageEffectData damageEffectData = effectData as DamageEffectData;
                        if (!string.IsNullOrEmpty(damageEffectData.CriticalSFX))
                        {
                            return damageEffectData.CriticalSFX;
                        }
                        break;
                    case EffectType.ChargeDamage:
                        ChargeDamageEffectData chargeDamageEffectData = effectData as ChargeDamageEffectData;
                        if (!string.IsNullOrEmpty(chargeDamageEffectData.CriticalSFX))
                        {
                            return chargeDamageEffectData.CriticalSFX;
                        }
                        break;
                    case EffectType.LoopDamage:
                        LoopDamageEffectData loopDamageEffectData = effectData as LoopDamageEffectData;
                        if (!string.IsNullOrEmpty(loopDamageEffectData.CriticalSFX))
                        {
                            return loopDamageEffectData.CriticalSFX;
                        }
                        break;
                }
            }
            return effectData.SFXEvent;
        }

        /// <summary>
        /// Returns the cached name if set; otherwise it reads the config, and the result stays
        /// empty when no config is available.
        /// </summary>
        private static string _GetBlockSFXEvent()
        {
            if (!string.IsNullOrEmpty(_blockSFXEvent))
            {
                return _blockSFXEvent;
            }

            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();

            if(config!=null)
            {
                _blockSFXEvent = config.passiveSFXEvents.blockSFXEvent;
            }

            return _blockSFXEvent;
        }

        #region Visual

        /// <summary>
        /// Applies to the main model and all children but not to the transformation model.
        /// </summary>
        public void ReplaceShaderToSkillInvisible(bool replace)
        {
            if (_model != null )
            {
                _model.ReplaceShaderToSkillInvisible(replace);
            }
            for (int i=0; i<(int)ChildModelIndex.TotalCount; ++i)
            {
                Unique.Model childModel = _childrenModel[i];
                if (childModel != null)
                {
                    childModel.ReplaceShaderToSkillInvisible(replace);
                }
            }
        }

        /// <summary>
        /// Sets the flag first so that models promoted later get the same shader, then swaps the
        /// models that already exist.
        /// </summary>
        public void ReplaceShaderToWithOutXRay()
        {
            _replaceShaderToWithOutXRay = true;
            if (_model != null)
            {
                ResetModelShaderToWithOutXRay(_model);
            }
            for (int i=0; i<(int)ChildModelIndex.TotalCount; ++i)
            {
                Unique.Model childModel = _childrenModel[i];
                if (childModel != null)
                {
                    ResetModelShaderToWithOutXRay(childModel);
                }
            }
        }

        private void ResetModelShaderToWithOutXRay(Unique.Model model)
        {
            if (_replaceShaderToWithOutXRay)
            {
                model.ReplaceShaderToWithOutXRay();
            }
        }

        #endregion
        #region Skill
        public void ClearSkillProcessor()
        {
            GetSkillProcessor().Clear();
        }

        public void ResetSkillProcessor(bool keepPassiveSkillCoolTime = false)
        {
            GetSkillProcessor().Reset(keepPassiveSkillCoolTime);
        }

        /// <summary>
        /// The level is set only when the processor actually returns a skill.
        /// </summary>
        public Skill CreateSkill(int id, int level = 0)
        {
            Skill skill = GetSkillProcessor().CreateSkill(id);
            if (skill != null)
            {
                skill.Level = level;
            }
            return skill;
        }

        /// <summary>
        /// The skill is force-interrupted before it is destroyed so that no charge or effect keeps
        /// running on the FSM.
        /// </summary>
        public void DestroySkill(int id)
        {
            InterruptSkill(id, true);
            GetSkillProcessor().DestroySkill(id);
        }

        /// <summary>
        /// The skill is created only when its source passes the mask, and the level is set only
        /// when creation succeeds.
        /// </summary>
        public void CreatePassiveSkill(int id, PassiveCreateSource createSource, int level = 0)
        {
            if(_CheckPassiveCreatSourceMask(createSource))
            {
                PassiveSkill passiveSkill = GetSkillProcessor().CreatePassiveSkill(id, createSource);
                if (passiveSkill != null)
                {
                    passiveSkill.Level = level;
                }
            }
        }

        /// <summary>
        /// Same as the overload above, with additionalValue also stored as the skill's
        /// AdditionalLevel.
        /// </summary>
        public void CreatePassiveSkill(int id, float additionalValue, PassiveCreateSource createSource, int level = 0)
        {
            if(_CheckPassiveCreatSourceMask(createSource))
            {
                PassiveSkill passiveSkill = GetSkillProcessor().CreatePassiveSkill(id, createSource);
                if (passiveSkill != null)
                {
                    passiveSkill.Level = level;
                    passiveSkill.AdditionalLevel = additionalValue;
                }
            }
        }

        public void SetPassiveCreatSourceMask(int mask)
        {
            _passiveCreatSourceMask = mask;
        }

        /// <summary>
        /// Tests the source flag against the mask; the default -1 passes every source, and a mask
        /// of 0 blocks them all.
        /// </summary>
        private bool _CheckPassiveCreatSourceMask(PassiveCreateSource createSource)
        {
            return (_passiveCreatSourceMask & (int)createSource) != 0;
        }

        public void DestroyPassiveSkill(int id)
        {
            GetSkillProcessor().DestroyPassiveSkill(id);
        }

        /// <summary>
        /// With replacement on, the ID is mapped through SkillSwitchUtility and the result comes
        /// from CreateSkill with the level of the original skill, or level 0 when that skill does
        /// not exist. Skill editor mode always turns replacement off.
        /// </summary>
        public Skill GetSkill(int id, bool applyReplace = true)
        {
            if (Game.IsSkillEditorMode())
            {
                applyReplace = false;
            }

            if (applyReplace)
            {
                int replacedSkillID = SkillSwitchUtility.GetSkillSwitchID(id, this);
                int skillLevel = 0;
                Skill skill = GetSkillProcessor().GetSkill(id);
                if (skill != null)
                {
                    skillLevel = skill.Level;
                }
                return CreateSkill(replacedSkillID, skillLevel);
            }
            return GetSkillProcessor().GetSkill(id);
        }

        /// <summary>
        /// Skills flagged as immediate cast at once; all others are handed to the FSM as a
        /// CastSkillEvent, and a refused event gives Faild.
        /// </summary>
        public CastSkillResult CastSkill(int id)
        {
            Skill skill = GetSkill(id);
            if (null != skill && skill.CanCast())
            {
                if (skill.IsImmediately)
                {
                    if (skill.Cast())
                    {
                        return CastSkillResult.Cast;
                    }
                }
                else if(InputFSMEvent(new CastSkillEvent(skill.ID)))
                {
                    return CastSkillResult.Cast;
                }
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// 主要是用于在编辑器种直接播放技能效果
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CastSkillResult CastSkillDirectly(int id)
        {
            Skill skill = GetSkill(id);
            if (null != skill)
            {
                if (skill.IsImmediately)
                {
                    if (skill.CastDirectly())
                    {
                        return CastSkillResult.Cast;
                    }
                }
                else
                {
                    Console.Error.WriteLine("CastSkillDirectly 技能编辑器不支持瞬发之外的效果 " + skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// A charging skill stops its charge and the sound; an effecting skill is interrupted
        /// through the FSM. The result is Interrupt even when the skill was in neither state or
        /// does not exist.
        /// </summary>
        public CastSkillResult InterruptSkill(int id, bool force = false)
        {
            Skill skill = GetSkill(id);
            if(null != skill)
            {
                if (skill.IsCharging)
                {
                    StopSFX();
                    skill.StopCharge();
                    return CastSkillResult.StopCharging;
                }

                if (skill.IsEffecting)
                {
                    InputFSMEvent(new InterruptSkillEvent(skill.ID, force));
                    return CastSkillResult.Interrupt;
                }
            }

            return CastSkillResult.Interrupt;
        }

        /// <summary>
        /// Sends the stop event only for loop skills but always reports StopLoop.
        /// </summary>
        public CastSkillResult StopLoopSkill(int id)
        {
            Skill skill = GetSkill(id);
            if (null != skill && skill.IsLoop)
            {
                InputFSMEvent(new StopLoopSkillEvent(skill.ID));
            }
            return CastSkillResult.StopLoop;
        }

        /// <summary>
        /// A pre-charge skill charges in place with its charge GFX stored on the skill; other
        /// charge skills enter the FSM's charge state. When charging is not allowed but full-charge
        /// auto cast is, the skill is cast at once instead.
        /// </summary>
        public CastSkillResult StartChargeSkill(int id)
        {
            Skill skill = GetSkill(id);
            if (null != skill && skill.IsCharge)
            {
                if (skill.CanCharge())
                {
                    if (skill.IsPreCharge)
                    {
                        if (skill.Charge())
                        {
                            skill.ChargeGFX = PlayEffectGFX(skill.ChargeGFXPath, -1f, 0f, skill.ChargeGFXAttachBone, skill.ChargeSFXEvent);
                            return CastSkillResult.Charging;
                        }
                    }
                    else if(InputFSMEvent(new ChargeSkillEvent(skill.ID)))
                    {
                        return CastSkillResult.Charging;
                    }
                }
                else if (skill.CanFullChargeAutoCast())
                {
                    StopSFX();
                    if (InputFSMEvent(new CastSkillEvent(skill.ID)))
                    {
                        return CastSkillResult.Cast;
                    }
                }
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// Releasing a charge casts the skill when it can be cast; if the FSM refuses the cast, or
        /// it cannot be cast, the charge is stopped. The default result is StopCharging.
        /// </summary>
        public CastSkillResult StopChargeSkill(int id)
        {
            Skill skill = GetSkill(id);
            if (null != skill && skill.IsCharge && skill.IsCharging)
            {
                StopSFX();
                if (skill.CanCast())
                {
                    if (!InputFSMEvent(new CastSkillEvent(skill.ID)))
                    {
                        skill.StopCharge();
                        return CastSkillResult.StopCharging;
                    }
                    return CastSkillResult.Cast;
                }
                else
                {
                    skill.StopCharge();
                    return CastSkillResult.StopCharging;
                }
            }
            return CastSkillResult.StopCharging;
        }

        public void StartPassiveSkill(int id)
        {
            PassiveSkill passiveSkill = GetSkillProcessor().GetPassiveSkill(id);
            if (null != passiveSkill)
            {
                passiveSkill.Start();
            }
        }

        public void StopPassiveSkill(int id)
        {
            PassiveSkill passiveSkill = GetSkillProcessor().GetPassiveSkill(id);
            if (null != passiveSkill)
            {
                passiveSkill.Stop();
            }
        }

        public bool IsPassiveSkillSatisfy(int id)
        {
            return IsPassiveSkillSatisfy(id, GetSkillProcessor());
        }

        /// <summary>
        /// A null processor counts as not satisfied, which is how the null receiver case in
        /// DoCastSkillEffecting ends.
        /// </summary>
        public bool IsPassiveSkillSatisfy(int id, SkillProcessor skillProcessor)
        {
            if (skillProcessor == null)
            {
                return false;
            }
            PassiveSkill passiveSkill = skillProcessor.GetPassiveSkill(id);
            return null != passiveSkill && passiveSkill.IsSatisfy;
        }


        public SkillProcessor GetSkillProcessor()
        {
            return _skillProcessor;
        }

        public virtual int GetSkillParticipantID()
        {
            return GetCharacterData().ID;
        }

        /// <summary>
        /// The base participant type is 0; subclasses return their own object type, which
        /// _OnReceiveSkillDamage compares against ObjectType.SkillSubCaster.
        /// </summary>
        public virtual int GetSkillParticipantType()
        {
            return 0;
        }

        public virtual EffectCampType GetSkillParticipantCampType()
        {
            return Camp;
        }

        public virtual Vector3 GetSkillParticipantPosition()
        {
            return GetPosition();
        }

        public virtual Quaternion GetSkillParticipantRotation()
        {
            return GetRotation();
        }

        public virtual float GetSkillParticipantHeight()
        {
            return CharacterHeight;
        }

        public virtual float GetSkillParticipantRadius()
        {
            return CharacterRadius;
        }

        public virtual float GetSkillAttackSpeed()
        {
            return GetCharacterData().AttackSpeed.Value;
        }

        public virtual float GetSkillCoolSpeed()
        {
            return GetCharacterData().SkillCoolSpeed.Value;
        }

        public virtual void SkillReceiverCollection(int targetType, EffectAreaType areaType, float radius, float range, float height, ICollection<ISkillReceiver> receivers)
        {
            SkillReceiverCollector.Collect(this, targetType, areaType, radius, range, height, receivers, null);
        }

        /// <summary>
        /// Only the CastSkill, Attack and ChargeSkill states carry a skill; only CastSkill reports
        /// whether its loop ended. Any other state returns false with a null skill.
        /// </summary>
        public bool GetEffectingSkill(out Skill skill, out bool isLoopEnd)
        {
            skill = null;
            isLoopEnd = false;
            FSMStateType state = GetFSMState();
            switch (state)
            {
                case FSMStateType.CastSkill:
                    {
                        CastSkillState castSkillState = _FSM.CurrentState as CastSkillState;
                        skill = castSkillState.GetSkill();
                        isLoopEnd = castSkillState.IsLoopEnd();
                    }
                    break;
                case FSMStateType.Attack:
                    {
                        AttackState attackState = _FSM.CurrentState as AttackState;
                        skill = attackState.GetSkill();
                    }
                    break;
                case FSMStateType.ChargeSkill:
                    {
                        ChargeSkillState chargeSkillState = _FSM.CurrentState as ChargeSkillState;
                        skill = chargeSkillState.GetSkill();
                    }
                    break;
            }
            return null != skill;
        }

        public virtual int CastSkillRequirement(Skill skill)
        {
            if (skill != null)
            {
                return CastSkillRequirement(skill.Data);
            }
            return 0;
        }

        public virtual float GetMoveSpeed()
        {
            return MoveSpeed;
        }

        /// <summary>
        /// Codes are checked in order: 1 for too little magic, 2 during a forced action, 3 when
        /// rooted, and 0 when casting is allowed. For example, MP 10 against a cost of 15 while
        /// rooted returns 1.
        /// </summary>
        public virtual int CastSkillRequirement(SkillData skillData)
        {
            if (GetCharacterData().MagicPoint.Value < SkillEffecter.CalculateMagicCost(this, skillData))
            {
                return 1;
            }
            if (IsForceAction())
            {
                return 2;
            }
            if (IsRooted())
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Records the running skill, pays its magic cost and fires the Cast passive trigger with a
        /// zeroed damage record that carries only caster, skill and level.
        /// </summary>
        public virtual void OnSkillCast(Skill skill)
        {
            GetSkillProcessor().CurrentSkillID = skill.ID;
            ChangeMagicPointValue(-SkillEffecter.CalculateMagicCost(this, skill), true, false);
            DamageInfo damage = new DamageInfo();
            damage.CasterID = GetSkillParticipantID();
            damage.ReceiverID = 0;
            damage.SkillCastType = SkillCastType.SkillCast;
            damage.SkillID = skill.ID;
            damage.SkillLevel = skill.Level;
            damage.AttackPoint = 0f;
            damage.SkillRate = 0f;
            damage.SkillAdditional = 0f;
            damage.Damage = 0f;
            damage.Critical = false;
            damage.Block = false;
            DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.Cast, damage);
            GameBattleStatistics.AddSkillCastRecord(GetSkillParticipantID(), skill.ID, skill.Level);
        }

        /// <summary>
        /// With no receiver, the effect belongs to the caster side and is applied or spawned here.
        /// With a receiver, only a Damage effect matters, and it gives the caster its on-hit health
        /// and magic restore.
        /// </summary>
        public virtual void DoCastSkillEffecting(Skill skill, ISkillReceiver receiver, EffectData data)
        {
            if (receiver == null)
            {
                switch (data.EffectType)
                {
                    case EffectType.SubCaster:
                        SubCasterEffectData subCasterEffectData = data as SubCasterEffectData;
                        if (subCasterEffectData.RequirePassiveSkill > 0)
                        {
                            ISkillParticipant requireObj;
                            if (subCasterEffectData.RequireReceiverSkill)
                            {
                                // With a null receiver this selects null, and the requirement
                                // is then treated as not satisfied.
                                requireObj = receiver;
                            }
                            else
                            {
                                requireObj = this;
                            }
                            if (subCasterEffectData.ExceptRequire)
                            {
                                if (IsPassiveSkillSatisfy(subCasterEffectData.RequirePassiveSkill, requireObj != null ? requireObj.GetSkillProcessor() : null))
                                {
                                    break;
                                }
                            }
                            else if (!IsPassiveSkillSatisfy(subCasterEffectData.RequirePassiveSkill, requireObj != null ? requireObj.GetSkillProcessor() : null))
                            {
                                break;
                            }
                        }
                        SkillEffecter.CreateSkillSubCaster(this, subCasterEffectData, SkillCastType.SkillCast, skill.ID, skill.Level, skill.Identity, null);
                        break;
                    case EffectType.Summon:
                        SkillEffecter.CreateSkillSummon(this, data as SummonEffectData, SkillCastType.SkillCast, skill.ID, skill.Level, skill.Identity);
                        break;
                    case EffectType.CameraDamping:
                        SkillEffecter.CameraDamping(this, data as CameraDampingEffectData);
                        break;
                    case EffectType.PlayTouchSense:
                        SkillEffecter.TouchSense(this, data as PlayTouchSenseEffectData);
                        break;
                    // These three are ignored when a skill targets its own caster.
                    case EffectType.ForceAction:
                    case EffectType.Root:
                    case EffectType.ForceStun:
                        break;
                    case EffectType.SetPose:
                        GetCharacterData().PoseIndex = (int)(data as SetPoseEffectData).Value;
                        break;
                    default:
                        // Every other effect type is applied to the caster itself, subject to the
                        // same checks and chance roll as any receiver.
                        if (CanReceiveEffect(this, data))
                        {
                            DoReceiveSkillEffecting(skill, this, data, skill.ID, skill.Level);
                        }
                        break;
                }
            }
            else
            {
                switch (data.EffectType)
                {
                    case EffectType.Damage:
                        ChangeHealthPointValue(this, GetCharacterData().AttackRestoreHealth.Value, true, false);
                        ChangeMagicPointValue(GetCharacterData().AttackRestoreMagic.Value, true, false);
                        break;
                }
            }
        }

        public virtual void DoHitSkillEffecting(Skill skill, EffectData data)
        {
        }

        public virtual void OnSkillFinished(Skill skill, bool interrupt)
        {
            GetSkillProcessor().CurrentSkillID = 0;
        }

        /// <summary>
        /// A sub caster is replaced by the character that spawned it, so passive skills trigger on
        /// the real attacker; without one, only this character's triggers run.
        /// </summary>
        private void _OnReceiveSkillDamage(ISkillCaster caster, DamageInfo damageInfo)
        {
            ISkillCaster realCaster     = caster;
            if ( caster.GetSkillParticipantType() == ObjectType.SkillSubCaster )
            {
                Client.SkillSubCaster.SkillSubCaster subCaster    = caster as Client.SkillSubCaster.SkillSubCaster;
                if ( subCaster != null )
                {
                    realCaster              = subCaster.GetCharacterCaster();
                }
            }

            // This character's Damage passives always trigger and its Block passives trigger on
            // blocked hits; the attacker then gets Attack and, on criticals, Critical triggers
            // with this character as the participant.
            DoTriggerPassiveSkill(realCaster, PassiveSkillTriggerTiming.Damage, damageInfo);
            if (damageInfo.Block)
            {
                DoTriggerPassiveSkill(realCaster, PassiveSkillTriggerTiming.Block, damageInfo);
            }

            if ( realCaster != null )
            {
                realCaster.DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.Attack, damageInfo);
                if ( damageInfo.Critical )
                {
                    realCaster.DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.Critical, damageInfo);
                }
            }
        }

        /// <summary>
        /// After the processor handles the trigger, an Attack trigger heals by
        /// AttackRestoreHealthRate times the damage. For example, rate 0.1 and damage 200 heal 20,
        /// with the participant passed as the caster of that heal.
        /// </summary>
        public virtual void DoTriggerPassiveSkill(ISkillParticipant participant, PassiveSkillTriggerTiming triggerTiming, DamageInfo damage)
        {
            SkillProcessor skillProcessor = GetSkillProcessor();
            skillProcessor.TriggerPassiveSkill(participant, triggerTiming, damage);
            if(triggerTiming == PassiveSkillTriggerTiming.Attack)
            {
                ChangeHealthPointValue(participant as ISkillCaster, GetCharacterData().AttackRestoreHealthRate.Value * damage.Damage, true, false);
            }
        }

        public virtual void OnPassiveSkillStarted(PassiveSkill skill)
        {
        }

        public virtual void OnPassiveSkillCast(PassiveSkill skill)
        {
            GameBattleStatistics.AddPassiveSkillCastRecord(GetSkillParticipantID(), skill.ID, skill.Level); 
        }

        /// <summary>
        /// Applies a passive skill's effect to this character itself. Lasting effects are started
        /// on the passive skill and not on the skill processor, and they are created with the
        /// dispersable argument false.
        /// </summary>
        public virtual void DoPassiveSkillEffecting(PassiveSkill skill, EffectData data, int id, int level)
        {
            SkillProcessor skillProcessor = GetSkillProcessor();
            if (CanReceiveEffect(this, data))
            {
                switch (data.EffectType)
                {
                    case EffectType.Resistance:
                        if (!data.IsImmediately)
                        {
                            StatusEffect resistance = StatusEffectFactory.Create(data, this, false);
                            resistance.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(resistance);
                        }
                        break;
                    case EffectType.Disperse:
                        {
                            DisperseEffectData disperse  = data as DisperseEffectData;
                            skillProcessor.DisperseStatusEffects(disperse.EffectTypes);
                            PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        }
                        break;
                    case EffectType.DisperseEnhancement:
                        {
                            DisperseEnhancementEffectData disperse  = data as DisperseEnhancementEffectData;
                            skillProcessor.DisperseEnhancementStatusEffects(disperse.Key);
                            PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        }
                        break;
                    case EffectType.DisperseAilment:
                        {
                            DisperseAilmentEffectData disperse    = data as DisperseAilmentEffectData;
                            skillProcessor.DisperseAilmentStatusEffects(disperse.Key);
                            PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        }
                        break;
                    case EffectType.Damage:
                    case EffectType.ChargeDamage:
                    case EffectType.LoopDamage:
                        {
                            // The character is both caster and receiver of passive damage.
                            DamageInfo damage   = SkillEffecter.CalculateDamage(this, this, data, SkillCastType.PassiveSkillCast, id, level);
                            Damage(damage);
                            PlayEffectGFX(_GetDamageGFXPath(damage, data), data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, _GetDamageSFXEvent(damage, data));
                        }
                        break;
                    case EffectType.BuffSubCaster:
                        {
                            // The skill instance ID falls back to 0 when no passive skill is
                            // given.
                            long skillInstanceId = 0L;
                            if (skill != null)
                            {
                                skillInstanceId = skill.Identity;
                            }

                            SubCasterEffectData subCaster   = data as SubCasterEffectData;
                            if (subCaster.RequirePassiveSkill > 0)
                            {
                                if (subCaster.ExceptRequire)
                                {
                                    if (IsPassiveSkillSatisfy(subCaster.RequirePassiveSkill))
                                    {
                                        break;
                                    }
                                }
                                else if (!IsPassiveSkillSatisfy(subCaster.RequirePassiveSkill))
                                {
                                    break;
                                }
                            }

                            SkillEffecter.CreateSkillSubCaster(this, subCaster, SkillCastType.PassiveSkillCast, id, level, skillInstanceId, this);
                        }
                        break;
                    case EffectType.Blood:
                        if (data.IsImmediately)
                        {
                            DamageInfo damage   = SkillEffecter.CalculateDamage(this, this, data, SkillCastType.PassiveSkillCast, id, level);
                            Damage(damage);
                        }
                        else
                        {
                            BloodStatusEffect status    = StatusEffectFactory.Create(data, this, false) as BloodStatusEffect;
                            status.EffectGFX            = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            status.DamageInfo           = SkillEffecter.CalculateDamage(this, this, data, SkillCastType.PassiveSkillCast, id, level);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.ReduceHealthPoint:
                        if (data.IsImmediately)
                        {
                            ReduceHealthPointEffectData reduceHp    = (data as ReduceHealthPointEffectData);
                            ReduceHealthPointValue(this, (float)reduceHp.Value, reduceHp.Absolute, (float)reduceHp.MinValue, reduceHp.MinAbsolute);
                        }
                        else
                        {
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.ChangeHealthPoint:
                        if (data.IsImmediately)
                        {
                            ChangeHealthPointEffectData changeHp    = (data as ChangeHealthPointEffectData);
                            ChangeHealthPointValue(this, (float)changeHp.Value, changeHp.Absolute, changeHp.RelativeCurrent);
                        }
                        else
                        {
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.ChangeMagicPoint:
                        if (data.IsImmediately)
                        {
                            ChangeMagicPointEffectData changeMp = (data as ChangeMagicPointEffectData);
                            ChangeMagicPointValue((float)changeMp.Value, changeMp.Absolute, changeMp.RelativeCurrent);
                        }
                        else
                        {
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.ForceMove:
                        {
                            // A passive force move pushes the character backwards along its
                            // horizontal facing by the full distance at once.
                            Vector3 direction   = -GetForward();
                            direction.y         = 0f;
                            direction.Normalize();
                            ForceMoveEffectData forceMove   = (data as ForceMoveEffectData);
                            PhysicsMove(direction*(float)forceMove.Distance);
                            // Moves longer than 3 units that end on the navigation mesh are then
                            // snapped through NavUtility to a nearby valid point.
                            if ((float)forceMove.Distance > 3f && NavUtility.PointOnMesh(GetPosition()))
                            {
                                Vector3 fixedPosition   = NavUtility.FixPoint(GetPosition(), 0.5f, 2f);
                                SetPosition(fixedPosition);
                            }
                        }
                        break;
                    case EffectType.EnhancementAttribute:
                        if (!data.IsImmediately)
                        {
                            EnhancementAttributeEffect status   = StatusEffectFactory.Create(data, this, false) as EnhancementAttributeEffect;
                            status.EffectGFX                    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            // The stat change grows with level: for example, Value 10, LevelValue
                            // 2 and level 3 give 10 + 2 × 3 = 16.
                            status.TotalValue                   = status.Value + status.LevelValue*level;
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.AilmentAttribute:
                        if (!data.IsImmediately)
                        {
                            AilmentAttributeEffect status   = StatusEffectFactory.Create(data, this, false) as AilmentAttributeEffect;
                            status.EffectGFX                = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            status.TotalValue               = status.Value + status.LevelValue*level;
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.Mark:
                        if (!data.IsImmediately)
                        {
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.ChangeMoveSpeed:
                        if (!data.IsImmediately)
                        {
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    // Root, forced actions and stuns replace each other: any running forced action
                    // or stun is dispersed before the new status starts.
                    case EffectType.Root:
                        if (!data.IsImmediately)
                        {
                            skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                            skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.ForceAction:
                    case EffectType.ForceStun:
                        if (!data.IsImmediately)
                        {
                            skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                            skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                            StatusEffect status = StatusEffectFactory.Create(data, this, false);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.TriggerHealthPoint:
                        {
                            TriggerHealthPointEffectData triggerHp  = data as TriggerHealthPointEffectData;
                            // The trigger argument supplied by the passive skill scales the
                            // configured amount.
                            ChangeHealthPointValue(this, skill.TriggerArg*(float)triggerHp.Value);
                        }
                        break;
                    case EffectType.TriggerMagicPoint:
                        {
                            TriggerMagicPointEffectData triggerMp   = data as TriggerMagicPointEffectData;
                            ChangeMagicPointValue(skill.TriggerArg*(float)triggerMp.Value);
                        }
                        break;
                    case EffectType.Passive:
                        {
                            PassiveEffectData passiveSkillEffectData = (data as PassiveEffectData);
                            // A Passive effect is skipped while the target passive skill is
                            // already running, so the same passive is not started twice.
                            PassiveSkill targetPassiveSkill         = skillProcessor.GetPassiveSkill(passiveSkillEffectData.PassiveSkillID);
                            if (targetPassiveSkill != null && targetPassiveSkill.IsEffecting)
                            {
                                break;
                            }

                            StatusEffect status = StatusEffectFactory.Create(data, this, passiveSkillEffectData.CanDisperse);
                            status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            skill.StartStatusEffect(status);
                        }
                        break;
                    case EffectType.SetPose:
                        GetCharacterData().PoseIndex = (int)(data as SetPoseEffectData).Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors DoCastSkillEffecting for passive skills; a non-null receiver leads to no action
        /// at all.
        /// </summary>
        public virtual void DoCastPassiveSkillEffecting(PassiveSkill skill, ISkillReceiver receiver, EffectData data)
        {
            if (receiver == null)
            {
                switch (data.EffectType)
                {
                    case EffectType.SubCaster:
                        SubCasterEffectData subCasterEffectData = data as SubCasterEffectData;
                        if (subCasterEffectData.RequirePassiveSkill > 0)
                        {
                            ISkillParticipant requireObj;
                            if (subCasterEffectData.RequireReceiverSkill)
                            {
                                requireObj = receiver;
                            }
                            else
                            {
                                requireObj = this;
                            }
                            if (subCasterEffectData.ExceptRequire)
                            {
                                if (IsPassiveSkillSatisfy(subCasterEffectData.RequirePassiveSkill, requireObj != null ? requireObj.GetSkillProcessor() : null))
                                {
                                    break;
                                }
                            }
                            else if (!IsPassiveSkillSatisfy(subCasterEffectData.RequirePassiveSkill, requireObj != null ? requireObj.GetSkillProcessor() : null))
                            {
                                break;
                            }
                        }
                        SkillEffecter.CreateSkillSubCaster(this, subCasterEffectData, SkillCastType.PassiveSkillCast, skill.ID, skill.Level, skill.Identity, null);
                        break;
                    case EffectType.Summon:
                        SkillEffecter.CreateSkillSummon(this, data as SummonEffectData, SkillCastType.PassiveSkillCast, skill.ID, skill.Level, skill.Identity);
                        break;
                    case EffectType.CameraDamping:
                        SkillEffecter.CameraDamping(this, data as CameraDampingEffectData);
                        break;
                    case EffectType.PlayTouchSense:
                        SkillEffecter.TouchSense(this, data as PlayTouchSenseEffectData);
                        break;
                    case EffectType.ForceAction:
                    case EffectType.Root:
                    case EffectType.ForceStun:
                        break;
                    case EffectType.SetPose:
                        GetCharacterData().PoseIndex = (int)(data as SetPoseEffectData).Value;
                        break;
                    default:
                        if (CanReceiveEffect(this, data))
                        {
                            DoReceivePassiveSkillEffecting(skill, this, data, skill.ID, skill.Level);
                        }
                        break;
                }
            }
        }

        public virtual void OnPassiveSkillFinished(PassiveSkill skill)
        {
        }

        /// <summary>
        /// An effect is rejected when the character is inactive, has skill effects turned off or
        /// resists the type; otherwise the configured chance is rolled. Forced actions and stuns
        /// are also rejected while the Dizzy status is active.
        /// </summary>
        public virtual bool CanReceiveEffect(ISkillCaster caster, EffectData data)
        {
            if (IsActive() && ReceiveSkillEffect)
            {
                if (GetEffectResistance((int)data.EffectType))
                {
                    return false;
                }
                if (!SkillEffecter.RandomChance(data.Chance))
                {
                    return false;
                }
                switch (data.EffectType)
                {
                    case EffectType.ForceAction:
                    case EffectType.ForceStun:
                        return !GetStatusEffect((int)StateType.Dizzy);
                    default:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies an active skill's effect cast by caster. Lasting effects go into this
        /// character's processor and are created as dispersable.
        /// </summary>
        public void DoReceiveSkillEffecting(Skill skill, ISkillCaster caster, EffectData data, int id, int level)
        {
            SkillProcessor skillProcessor = GetSkillProcessor();
            switch (data.EffectType)
            {
                case EffectType.Resistance:
                    if (!data.IsImmediately)
                    {
                        StatusEffect resistance = StatusEffectFactory.Create(data, this, true);
                        resistance.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(resistance);
                    }
                    break;
                case EffectType.Disperse:
                    {
                        DisperseEffectData disperse    = data as DisperseEffectData;
                        skillProcessor.DisperseStatusEffects(disperse.EffectTypes);
                        PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                    }
                    break;
                case EffectType.DisperseEnhancement:
                    {
                        DisperseEnhancementEffectData disperse  = data as DisperseEnhancementEffectData;
                        skillProcessor.DisperseEnhancementStatusEffects(disperse.Key);
                        PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                    }
                    break;
                case EffectType.DisperseAilment:
                    {
                        DisperseAilmentEffectData disperse  = data as DisperseAilmentEffectData;
                        skillProcessor.DisperseAilmentStatusEffects(disperse.Key);
                        PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                    }
                    break;
                case EffectType.Damage:
                case EffectType.ChargeDamage:
                case EffectType.LoopDamage:
                    {
                        DamageInfo damage   = SkillEffecter.CalculateDamage(caster, this, data, SkillCastType.SkillCast, id, level);
                        // Charge damage from a charged skill is multiplied by its charge argument;
                        // for example, 100 damage at ChargeArg 1.5 becomes 150.
                        if (null != skill && skill.IsCharge && data.EffectType == EffectType.ChargeDamage)
                        {
                            damage.Damage *= skill.ChargeArg;
                        }
                        Damage(damage);
                        PlayEffectGFX(_GetDamageGFXPath(damage, data), data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, _GetDamageSFXEvent(damage, data));
                        // Passive triggers run after the health change, so they see the damage
                        // already applied.
                        _OnReceiveSkillDamage(caster, damage);
                    }
                    break;
                case EffectType.BuffSubCaster:
                    {
                        SubCasterEffectData subCaster   = data as SubCasterEffectData;
                        if (subCaster.RequirePassiveSkill > 0)
                        {
                            ISkillParticipant requireObj;
                            // RequireReceiverSkill checks this character's passive skill;
                            // otherwise the caster's passive skill is checked. ExceptRequire
                            // inverts the test.
                            if (subCaster.RequireReceiverSkill)
                            {
                                requireObj = this;
                            }
                            else
                            {
                                requireObj = caster;
                            }
                            if (subCaster.ExceptRequire)
                            {
                                if (IsPassiveSkillSatisfy(subCaster.RequirePassiveSkill, requireObj.GetSkillProcessor()))
                                {
                                    break;
                                }
                            }
                            else if (!IsPassiveSkillSatisfy(subCaster.RequirePassiveSkill, requireObj.GetSkillProcessor()))
                            {
                                break;
                            }
                        }
                        // The sub caster belongs to the caster, with this character given as the
                        // final argument.
                        SkillEffecter.CreateSkillSubCaster(caster, subCaster, SkillCastType.SkillCast, id, level, 0L, this);
                    }
                    break;
                case EffectType.Blood:
                    if (data.IsImmediately)
                    {
                        DamageInfo damage = SkillEffecter.CalculateDamage(caster, this, data, SkillCastType.SkillCast, id, level);
                        Damage(damage);
                    }
                    else
                    {
                        BloodStatusEffect status    = StatusEffectFactory.Create(data, this, true) as BloodStatusEffect;
                        status.EffectGFX            = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        status.DamageInfo           = SkillEffecter.CalculateDamage(caster, this, data, SkillCastType.SkillCast, id, level);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ReduceHealthPoint:
                    if (data.IsImmediately)
                    {
                        ReduceHealthPointEffectData reduceHp   = (data as ReduceHealthPointEffectData);
                        ReduceHealthPointValue(caster, (float)reduceHp.Value, reduceHp.Absolute, (float)reduceHp.MinValue, reduceHp.MinAbsolute);
                    }
                    else
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ChangeHealthPoint:
                    if (data.IsImmediately)
                    {
                        ChangeHealthPointEffectData changeHp   = (data as ChangeHealthPointEffectData);
                        ChangeHealthPointValue(caster, (float)changeHp.Value, changeHp.Absolute, changeHp.RelativeCurrent);
                    }
                    else
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ChangeMagicPoint:
                    if (data.IsImmediately)
                    {
                        ChangeMagicPointEffectData changeMp    = (data as ChangeMagicPointEffectData);
                        ChangeMagicPointValue((float)changeMp.Value, changeMp.Absolute, changeMp.RelativeCurrent);
                    }
                    else
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ForceMove:
                    {
                        // A new push replaces any running ForceMove status.
                        skillProcessor.DisperseStatusEffects(data.EffectType);
                        Vector3 direction   = GetPosition()-caster.GetSkillParticipantPosition();
                        direction.y         = 0f;
                        // When the caster stands at nearly the same point, with a horizontal
                        // offset under 0.01 units, the character is pushed backwards along its own
                        // facing instead.
                        if (direction.sqrMagnitude < 0.0001f)
                        {
                            direction   = -GetForward();
                            direction.y = 0f;
                        }
                        direction.Normalize();
                        if (data.IsImmediately)
                        {
                            ForceMoveEffectData forceMove   = (data as ForceMoveEffectData);
                            PhysicsMove(direction*(float)forceMove.Distance);
                            if ((float)forceMove.Distance > 3f && NavUtility.PointOnMesh(GetPosition()))
                            {
                                Vector3 fixedPosition   = NavUtility.FixPoint(GetPosition(), 0.5f, 2f);
                                SetPosition(fixedPosition);
                            }
                        }
                        else
                        {
                            // A timed push stores the direction on the status and spreads the
                            // distance over later DoStatusEffecting calls.
                            ForceMoveStatusEffect status    = StatusEffectFactory.Create(data, this, true) as ForceMoveStatusEffect;
                            status.EffectGFX                = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            status.Direction                = direction;
                            skillProcessor.StartStatusEffect(status);
                        }
                        // ForceMove passives trigger whether the push was immediate or timed.
                        DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.ForceMove, default(DamageInfo));
                    }
                    break;
                case EffectType.Root:
                    if (!data.IsImmediately)
                    {
                        skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                        skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                        // Root triggers both the Root passives and the shared RootOrForceStun
                        // passives.
                        DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.Root, default(DamageInfo));
                        DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.RootOrForceStun, default(DamageInfo));
                    }
                    break;
                case EffectType.EnhancementAttribute:
                    if (!data.IsImmediately)
                    {
                        EnhancementAttributeEffect status   = StatusEffectFactory.Create(data, this, true) as EnhancementAttributeEffect;
                        status.EffectGFX                    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        status.TotalValue                   = status.Value + status.LevelValue*level;
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.AilmentAttribute:
                    if (!data.IsImmediately)
                    {
                        AilmentAttributeEffect status   = StatusEffectFactory.Create(data, this, true) as AilmentAttributeEffect;
                        status.EffectGFX                = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        status.TotalValue               = status.Value + status.LevelValue*level;
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.Mark:
                    if (!data.IsImmediately)
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ChangeMoveSpeed:
                    if (!data.IsImmediately)
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ForceAction:
                    if (!data.IsImmediately)
                    {
                        skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                        skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                        StatusEffect status     = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX        = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ForceStun:
                    if (!data.IsImmediately)
                    {
                        skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                        skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                        StatusEffect status     = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX        = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                        // Unlike ForceAction, a stun triggers the ForceStun and RootOrForceStun
                        // passives.
                        DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.ForceStun, default(DamageInfo));
                        DoTriggerPassiveSkill(this, PassiveSkillTriggerTiming.RootOrForceStun, default(DamageInfo));
                    }
                    break;
                case EffectType.Passive:
                    if (!data.IsImmediately)
                    {
                        PassiveEffectData passiveSkillEffectData    = data as PassiveEffectData;
                        PassiveSkill targetPassiveSkill             = skillProcessor.GetPassiveSkill(passiveSkillEffectData.PassiveSkillID);
                        if (targetPassiveSkill != null && targetPassiveSkill.IsEffecting)
                        {
                            break;
                        }

                        StatusEffect status     = StatusEffectFactory.Create(data, this, passiveSkillEffectData.CanDisperse);
                        status.EffectGFX        = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.Taunt:
                    if (!data.IsImmediately)
                    {
                        // A new taunt replaces the old one and points this character's AI at the
                        // caster's AI.
                        skillProcessor.DisperseStatusEffects(EffectType.Taunt);
                        GetSkillAIActor().ChangeMainTarget(caster.GetSkillAIActor());
                        StatusEffect status     = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX        = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
            }
        }

        /// <summary>
        /// Same as DoReceiveSkillEffecting for passive skills, except that charge damage is not
        /// scaled, no passive triggers follow damage, pushes, roots or stuns, and there is no
        /// Passive case, so such effects do nothing here.
        /// </summary>
        public virtual void DoReceivePassiveSkillEffecting(PassiveSkill skill, ISkillCaster caster, EffectData data, int id, int level)
        {
            SkillProcessor skillProcessor = GetSkillProcessor();
            switch (data.EffectType)
            {
                case EffectType.Resistance:
                    if (!data.IsImmediately)
                    {
                        StatusEffect resistance = StatusEffectFactory.Create(data, this, true);
                        resistance.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(resistance);
                    }
                    break;
                case EffectType.Disperse:
                    {
                        DisperseEffectData disperse  = data as DisperseEffectData;
                        skillProcessor.DisperseStatusEffects(disperse.EffectTypes);
                        PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                    }
                    break;
                case EffectType.DisperseEnhancement:
                    {
                        DisperseEnhancementEffectData disperse  = data as DisperseEnhancementEffectData;
                        skillProcessor.DisperseEnhancementStatusEffects(disperse.Key);
                        PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                    }
                    break;
                case EffectType.DisperseAilment:
                    {
                        DisperseAilmentEffectData disperse    = data as DisperseAilmentEffectData;
                        skillProcessor.DisperseAilmentStatusEffects(disperse.Key);
                        PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                    }
                    break;
                case EffectType.Damage:
                case EffectType.ChargeDamage:
                case EffectType.LoopDamage:
                    {
                        DamageInfo damage = SkillEffecter.CalculateDamage(caster, this, data, SkillCastType.PassiveSkillCast, id, level);
                        Damage(damage);
                        PlayEffectGFX(_GetDamageGFXPath(damage, data), data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, _GetDamageSFXEvent(damage, data));
                    }
                    break;
                case EffectType.BuffSubCaster:
                    {
                        SubCasterEffectData subCaster = data as SubCasterEffectData;
                        if (subCaster.RequirePassiveSkill > 0)
                        {
                            ISkillParticipant requireObj;
                            if (subCaster.RequireReceiverSkill)
                            {
                                requireObj = this;
                            }
                            else
                            {
                                requireObj = caster;
                            }
                            if (subCaster.ExceptRequire)
                            {
                                if (IsPassiveSkillSatisfy(subCaster.RequirePassiveSkill, requireObj.GetSkillProcessor()))
                                {
                                    break;
                                }
                            }
                            else if (!IsPassiveSkillSatisfy(subCaster.RequirePassiveSkill, requireObj.GetSkillProcessor()))
                            {
                                break;
                            }
                        }
                        SkillEffecter.CreateSkillSubCaster(caster, subCaster, SkillCastType.PassiveSkillCast, id, level, 0L, this);
                    }
                    break;
                case EffectType.Blood:
                    if (data.IsImmediately)
                    {
                        DamageInfo damage = SkillEffecter.CalculateDamage(caster, this, data, SkillCastType.PassiveSkillCast, id, level);
                        Damage(damage);
                    }
                    else
                    {
                        BloodStatusEffect status    = StatusEffectFactory.Create(data, this, true) as BloodStatusEffect;
                        status.EffectGFX            = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        status.DamageInfo           = SkillEffecter.CalculateDamage(caster, this, data, SkillCastType.PassiveSkillCast, id, level);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ReduceHealthPoint:
                    if (data.IsImmediately)
                    {
                        ReduceHealthPointEffectData reduceHp    = (data as ReduceHealthPointEffectData);
                        ReduceHealthPointValue(caster, (float)reduceHp.Value, reduceHp.Absolute, (float)reduceHp.MinValue, reduceHp.MinAbsolute);
                    }
                    else
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ChangeHealthPoint:
                    if (data.IsImmediately)
                    {
                        ChangeHealthPointEffectData changeHp   = (data as ChangeHealthPointEffectData);
                        ChangeHealthPointValue(caster, (float)changeHp.Value, changeHp.Absolute, changeHp.RelativeCurrent);
                    }
                    else
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ChangeMagicPoint:
                    if (data.IsImmediately)
                    {
                        ChangeMagicPointEffectData changeMp    = (data as ChangeMagicPointEffectData);
                        ChangeMagicPointValue((float)changeMp.Value, changeMp.Absolute, changeMp.RelativeCurrent);
                    }
                    else
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ForceMove:
                    {
                        skillProcessor.DisperseStatusEffects(data.EffectType);
                        Vector3 direction   = GetPosition()-caster.GetSkillParticipantPosition();
                        direction.y         = 0f;
                        if (direction.sqrMagnitude < 0.0001f)
                        {
                            direction   = -GetForward();
                            direction.y = 0f;
                        }
                        direction.Normalize();
                        if (data.IsImmediately)
                        {
                            ForceMoveEffectData forceMove   = (data as ForceMoveEffectData);
                            PhysicsMove(direction*(float)forceMove.Distance);
                            if ((float)forceMove.Distance > 3f && NavUtility.PointOnMesh(GetPosition()))
                            {
                                Vector3 fixedPosition   = NavUtility.FixPoint(GetPosition(), 0.5f, 2f);
                                SetPosition(fixedPosition);
                            }
                        }
                        else
                        {
                            ForceMoveStatusEffect status    = StatusEffectFactory.Create(data, this, true) as ForceMoveStatusEffect;
                            status.EffectGFX                = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                            status.Direction                = direction;
                            skillProcessor.StartStatusEffect(status);
                        }
                    }
                    break;
                case EffectType.EnhancementAttribute:
                    if (!data.IsImmediately)
                    {
                        EnhancementAttributeEffect status   = StatusEffectFactory.Create(data, this, true) as EnhancementAttributeEffect;
                        status.EffectGFX                    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        status.TotalValue                   = status.Value + status.LevelValue*level;
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.AilmentAttribute:
                    if (!data.IsImmediately)
                    {
                        AilmentAttributeEffect status   = StatusEffectFactory.Create(data, this, true) as AilmentAttributeEffect;
                        status.EffectGFX                = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        status.TotalValue               = status.Value + status.LevelValue*level;
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.Mark:
                    if (!data.IsImmediately)
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ChangeMoveSpeed:
                    if (!data.IsImmediately)
                    {
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.Root:
                    if (!data.IsImmediately)
                    {
                        skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                        skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                        StatusEffect status = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX    = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.ForceAction:
                case EffectType.ForceStun:
                    if (!data.IsImmediately)
                    {
                        skillProcessor.DisperseStatusEffects(EffectType.ForceAction);
                        skillProcessor.DisperseStatusEffects(EffectType.ForceStun);
                        StatusEffect status     = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX        = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
                case EffectType.Taunt:
                    if (!data.IsImmediately)
                    {
                        skillProcessor.DisperseStatusEffects(EffectType.Taunt);
                        GetSkillAIActor().ChangeMainTarget(caster.GetSkillAIActor());
                        StatusEffect status     = StatusEffectFactory.Create(data, this, true);
                        status.EffectGFX        = PlayEffectGFX(data.GFXPath, data.GFXTime, data.GFXTimeToDisapper, data.GFXAttachBone, data.SFXEvent);
                        skillProcessor.StartStatusEffect(status);
                    }
                    break;
            }
        }

        /// <summary>
        /// Each case here has a reverse in OnStatusFinished, so starting and finishing the same
        /// status leaves counts and stats as they were.
        /// </summary>
        public virtual void OnStatusStarted(StatusEffect status)
        {
            switch (status.EffectType)
            {
                case EffectType.Resistance:
                    {
                        ResistanceEffectData effect = status.Data as ResistanceEffectData;
                        // Adds one resistance count per listed type; OnStatusFinished removes one
                        // per type.
                        for (int i = 0; i < effect.EffectTypes.Count; i++)
                        {
                            AddEffectResistance((int)effect.EffectTypes[i]);
                        }
                    }
                    break;
                case EffectType.Root:
                    // The Root count is raised before entering the Rooted FSM state.
                    AddStatusEffect((int)status.EffectType);
                    Rooted();
                    break;
                case EffectType.EnhancementAttribute:
                    {
                        EnhancementAttributeEffect effect  = status as EnhancementAttributeEffect;
                        if (effect.Absolute)
                        {
                            ChangeAttributeAbsoluteValue(effect.Key, effect.TotalValue);
                        }
                        else
                        {
                            // An enhancement adds its total and an ailment subtracts it; the
                            // finish handler applies the opposite sign to restore the stat.
                            ChangeAttributeRelativeValue(effect.Key, effect.TotalValue);
                        }
                    }
                    break;
                case EffectType.AilmentAttribute:
                    {
                        AilmentAttributeEffect effect  = status as AilmentAttributeEffect;
                        if (effect.Absolute)
                        {
                            ChangeAttributeAbsoluteValue(effect.Key, -effect.TotalValue);
                        }
                        else
                        {
                            ChangeAttributeRelativeValue(effect.Key, -effect.TotalValue);
                        }
                    }
                    break;
                case EffectType.Mark:
                    {
                        MarkEffectData effect      = status.Data as MarkEffectData;
                        AddMarkStatus(effect.Key);
                    }
                    break;
                case EffectType.ForceAction:
                    {
                        ForceActionEffectData effect   = status.Data as ForceActionEffectData;
                        ForceAction(effect.Action);
                    }
                    break;
                case EffectType.ForceStun:
                    {
                        ForceStunEffectData effect     = status.Data as ForceStunEffectData;
                        ForceAction(effect.Action);
                    }
                    break;
                case EffectType.ChangeMoveSpeed:
                    {
                        ChangeMoveSpeedEffectData effect   = status.Data as ChangeMoveSpeedEffectData;
                        ChangeMoveSpeed((float)effect.Value);
                    }
                    break;
                case EffectType.Passive:
                    {
                        PassiveEffectData effect = status.Data as PassiveEffectData;
                        // The passive is created with the Effect source, so the mask can block it;
                        // StartPassiveSkill then does nothing if creation was refused.
                        CreatePassiveSkill(effect.PassiveSkillID, PassiveCreateSource.Effect);
                        StartPassiveSkill(effect.PassiveSkillID);
                    }
                    break;
                case EffectType.Taunt:
                    {
                        TauntEffectData effect     = status.Data as TauntEffectData;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs only while the character is active and receiving skill effects. Each Blood call
        /// applies the full stored damage, and the other cases reapply their configured amount.
        /// </summary>
        public virtual void DoStatusEffecting(StatusEffect status, float deltaTime)
        {
            if (IsActive() && ReceiveSkillEffect)
            {
                switch (status.EffectType)
                {
                    case EffectType.Blood:
                        {
                            BloodStatusEffect bleed = status as BloodStatusEffect;
                            Damage(bleed.DamageInfo);
                        }
                        break;
                    case EffectType.ReduceHealthPoint:
                        {
                            ReduceHealthPointEffectData reduceHp   = status.Data as ReduceHealthPointEffectData;
                            ReduceHealthPointValue(this, (float)reduceHp.Value, reduceHp.Absolute, (float)reduceHp.MinValue, reduceHp.MinAbsolute);
                        }
                        break;
                    case EffectType.ChangeHealthPoint:
                        {
                            ChangeHealthPointEffectData changeHp   = status.Data as ChangeHealthPointEffectData;
                            ChangeHealthPointValue(this, (float)changeHp.Value, changeHp.Absolute, changeHp.RelativeCurrent);
                        }
                        break;
                    case EffectType.ChangeMagicPoint:
                        {
                            ChangeMagicPointEffectData changeMp    = status.Data as ChangeMagicPointEffectData;
                            ChangeMagicPointValue((float)changeMp.Value, changeMp.Absolute, changeMp.RelativeCurrent);
                        }
                        break;
                    case EffectType.ForceMove:
                        {
                            ForceMoveStatusEffect forceMove = status as ForceMoveStatusEffect;
                            // The push slows down linearly. Each step is (2R − d) × D × d / T²,
                            // with R the remaining time, d the step and T the effective time. For
                            // T = 1, D = 4 and two 0.5 s steps at R = 1 then R = 0.5, the steps
                            // are 3 and then 1, total 4.
                            float halfTimeSquare            = forceMove.EffectiveTime*forceMove.EffectiveTime;
                            float realDeltaTime             = Math.Min(deltaTime, forceMove.RemainTime);
                            float speedBaseValue            = 2f*forceMove.RemainTime-realDeltaTime;
                            float distance                  = speedBaseValue*forceMove.Distance*realDeltaTime/halfTimeSquare;
                            PhysicsMove(forceMove.Direction*distance);
                            // Only steps longer than 3 units are snapped back onto the navigation
                            // mesh.
                            if (distance > 3f && NavUtility.PointOnMesh(GetPosition()))
                            {
                                Vector3 fixedPosition   = NavUtility.FixPoint(GetPosition(), 0.5f, 2f);
                                SetPosition(fixedPosition);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reverses what OnStatusStarted did for the same status.
        /// </summary>
        public virtual void OnStatusFinished(StatusEffect status, bool interrupt)
        {
            switch (status.EffectType)
            {
                case EffectType.Resistance:
                    {
                        ResistanceEffectData resistance = status.Data as ResistanceEffectData;
                        for (int i = 0; i < resistance.EffectTypes.Count; i++)
                        {
                            RemoveEffectResistance((int)resistance.EffectTypes[i]);
                        }
                    }
                    break;
                case EffectType.Root:
                    // Ending a root only lowers its count; no FSM event is sent here.
                    RemoveStatusEffect((int)status.EffectType);
                    break;
                case EffectType.EnhancementAttribute:
                    {
                        EnhancementAttributeEffect effect  = status as EnhancementAttributeEffect;
                        if (effect.Absolute)
                        {
                            ChangeAttributeAbsoluteValue(effect.Key, -effect.TotalValue);
                        }
                        else
                        {
                            ChangeAttributeRelativeValue(effect.Key, -effect.TotalValue);
                        }
                    }
                    break;
                case EffectType.AilmentAttribute:
                    {
                        AilmentAttributeEffect effect  = status as AilmentAttributeEffect;
                        if (effect.Absolute)
                        {
                            ChangeAttributeAbsoluteValue(effect.Key, effect.TotalValue);
                        }
                        else
                        {
                            ChangeAttributeRelativeValue(effect.Key, effect.TotalValue);
                        }
                    }
                    break;
                case EffectType.Mark:
                    {
                        MarkEffectData effect  = status.Data as MarkEffectData;

                        RemoveMarkStatus(effect.Key);
                    }
                    break;
                case EffectType.ForceAction:
                case EffectType.ForceStun:
                    StopForceAction();
                    break;
                case EffectType.ChangeMoveSpeed:
                    {
                        ChangeMoveSpeedEffectData effect   = status.Data as ChangeMoveSpeedEffectData;
                        ChangeMoveSpeed(-(float)effect.Value);
                    }
                    break;
                case EffectType.Passive:
                    {
                        PassiveEffectData effect = status.Data as PassiveEffectData;
                        StopPassiveSkill(effect.PassiveSkillID);
                        DestroyPassiveSkill(effect.PassiveSkillID);
                    }
                    break;
                case EffectType.Taunt:
                    {
                        TauntEffectData effect     = status.Data as TauntEffectData;
                        // Ending a taunt clears the AI's main target.
                        GetSkillAIActor().ChangeMainTarget(null);
                    }
                    break;
            }
        }

        #endregion

        #region Skill Invisible

        /// <summary>
        /// Ends invisibility when the timer reaches its end during this tick.
        /// </summary>
        private void _TickSkillInvisible(float deltaTime)
        {
            if (IsSkillInvisible && _skillInvisibleTimer.Increase(deltaTime))
            {
                _StopSkillInvisible();
            }
        }

        /// <summary>
        /// Invisibility lasts exactly as long as its timer has not run out.
        /// </summary>
        public bool IsSkillInvisible
        {
            get
            {
                return _skillInvisibleTimer.IsNotExceed();
            }
        }

        public int GetSkillInvisibleSkillID()
        {
            return _skillInvisibleSkillID;
        }

        public void StartSkillInvisible(float duration, int skillID, int level)
        {
            _skillInvisibleSkillID  = skillID;
            _StartSkillInvisible(duration);
        }

        public void StopSkillInvisible()
        {
            if (_skillInvisibleTimer.IsNotExceed())
            {
                _StopSkillInvisible();
            }
        }

        /// <summary>
        /// The timer is set before anything else so that _UpdateModelShader sees IsSkillInvisible
        /// as true. Allies of the host player's camp see the character at half alpha, while others
        /// see nothing; collisions are turned off meanwhile.
        /// </summary>
        private void _StartSkillInvisible(float duration)
        {
            _skillInvisibleTimer.Redefine(duration);
            HitWithOthers = false;
            // The host player must exist for this camp comparison.
            if (EffectData.IsPartner(PlayerManager.Instance.GetHostPlayer().Camp, Camp))
            {
                ModelAlpha = 0.5f;
            }
            else
            {
                ModelVisible = false;
            }
            _UpdateModelShader();

            if ( _OnSkillInvisibleChanged != null )
            {
                _OnSkillInvisibleChanged(this);
            }
        }

        /// <summary>
        /// The timer is exceeded first so the shader update sees the invisibility as over; alpha,
        /// visibility and collisions are then restored and the skill ID cleared.
        /// </summary>
        private void _StopSkillInvisible()
        {
            _skillInvisibleTimer.Exceed();
            _UpdateModelShader();
            HitWithOthers = true;
            ModelAlpha = 1f;
            ModelVisible = true;
            _skillInvisibleSkillID = 0;

            if ( _OnSkillInvisibleChanged != null )
            {
                _OnSkillInvisibleChanged(this);
            }
        }
        #endregion

        #region Transformation

        /// <summary>
        /// Only stores the request. Pushing the timer past its end routes the next
        /// _TickTransformation into its end-of-timer branch, which ends any current form and then
        /// starts this one.
        /// </summary>
        public void Transformation(string path, float effectTime, bool ignore, int transSkillID, bool keepWeapon)
        {
            _transModelPath               = path;
            _transTime                    = effectTime;
            _transTimer.Exceed();
            _transIgnoreOtherPassiveSkill = ignore;
            _transSkillID                 = transSkillID;
            _transKeepWeapon              = keepWeapon;
        }

        /// <summary>
        /// Clears any pending request and pushes the timer past its end, so the next tick ends an
        /// active form without starting a new one.
        /// </summary>
        public void StopTransformation()
        {
            _transModelPath               = null;
            _transTime                    = 0f;
            _transTimer.Exceed();
            _transIgnoreOtherPassiveSkill = false;
            _transSkillID                 = 0;
        }

        public bool IsTransformating()
        {
            return _transTimer.IsNotExceed();
        }

        public bool IsTransCooling()
        {
            return _transCDTimer.IsNotExceed();
        }

        /// <summary>
        /// Progress values are normalized by the timers, running from start to end of the cooldown
        /// or the form.
        /// </summary>
        public float CurrentTransCoolTime()
        {
            return _transCDTimer.CurrentNormalized;
        }

        public float CurrentTransTime()
        {
            return _transTimer.CurrentNormalized;
        }

        public float CurrentTransTotalTime()
        {
            return _transTimer.Total;
        }

        public int GetTransSkillID()
        {
            return _transSkillID;
        }

        public bool TransIgnoreOtherPassiveSkill()
        {
            return _transIgnoreOtherPassiveSkill;
        }

        /// <summary>
        /// Creates and attaches the form only when none exists, then reapplies visual settings,
        /// which hides the main model.
        /// </summary>
        private void _LoadTransModel(string path)
        {
            if (null == _transModel && !string.IsNullOrEmpty(path))
            {
                _transModel = ModelManager.Instance.CreateModel(path);
                AttachChild(_transModel);
                _UpdateModelAttribute();
            }
        }

        /// <summary>
        /// For players, children are detached first so the weapons survive destruction of the form
        /// model; afterwards the main model becomes visible again through _UpdateModelAttribute.
        /// </summary>
        private void _UnloadTransModel()
        {
            if (null == _transModel)
            {
                return;
            }

            if (IsPlayer() || IsHostPlayer())
            {
                _DetachChildrenModel();
            }
            DetachChild(_transModel);
            ModelManager.Instance.DestroyModel(_transModel);
            _transModel   = null;
            _UpdateModelAttribute();
        }

        /// <summary>
        /// Called at the start of every _TickModel.
        /// </summary>
        private void _TickTransModel(float deltaTime)
        {
        }

        /// <summary>
        /// Subclasses can return false to keep a form alive when health reaches 0.
        /// </summary>
        protected virtual bool _NeedClearTransformation()
        {
            return true;
        }

        /// <summary>
        /// Ends a form when health is 0 or less, finishes setting up a loaded form model, handles
        /// timer expiry by ending the old form and starting any pending one, and advances the
        /// cooldown.
        /// </summary>
        private void _TickTransformation(float deltaTime)
        {
            if ( IsTransformating() && _NeedClearTransformation() && GetCharacterData().HealthPoint.Value <= 0f )
            {
                StopTransformation();
            }

            if (_loadingTransModel && null != _transModel && _transModel.IsLoaded)
            {
                _loadingTransModel = false;
                // Hand weapons are reattached onto the new form only when it keeps them.
                if (_transKeepWeapon)
                {
                    _AttachChildModel((int)ChildModelIndex.LeftHand);
                    _AttachChildModel((int)ChildModelIndex.RightHand);
                }
                _UpdateModelAttribute();
            }

            if (_transTimer.Increase(deltaTime))
            {
                // A zero-length timer means no form was active, so teardown is skipped.
                if (!_transTimer.IsZero())
                {
                    ResetFSM(true);
                    _UnloadTransModel();
                    // Redefining to 0 and exceeding marks that no form is active, so later
                    // expiries skip the teardown.
                    _transTimer.Redefine(0f);
                    _transTimer.Exceed();
                    _transSkillID                 = 0;
                    _OnStopTransformation();
                }
                // A pending request with a non-zero duration starts the next form in the same
                // tick; _OnTransformation then starts the cooldown.
                if (_transTime != 0f)
                {
                    ResetFSM(true);
                    _LoadTransModel(_transModelPath);
                    _loadingTransModel = true;
                    _transTimer.Redefine(_transTime);
                    _transTimer.Reset();
                    _transModelPath   = null;
                    _transTime        = 0f;
                    _OnTransformation();
                }
            }

            if (IsTransCooling())
            {
                _transCDTimer.Increase(deltaTime);
            }
        }

        /// <summary>
        /// The cooldown starts both when a form begins and when it ends.
        /// </summary>
        protected virtual void _OnTransformation()
        {
            _transCDTimer.Reset();
        }

        protected virtual void _OnStopTransformation()
        {
            _transCDTimer.Reset();
            // Players take their children back onto the main model, matching the detach in
            // _UnloadTransModel.
            if (IsPlayer() || IsHostPlayer())
            {
                _AttachChildrenModel();
            }

            _loadingTransModel = false;
        }
        #endregion

        #region Weapon
        /// <summary>
        /// Hand weapons are ordinary child slots, so they follow the same load and replace rules as
        /// LoadChildModel.
        /// </summary>
        public void LoadWeapon(ChildModelInfo leftHandWeaponInfo, ChildModelInfo rightHandWeaponInfo)
        {
            LoadChildModel((int)ChildModelIndex.LeftHand, leftHandWeaponInfo);
            LoadChildModel((int)ChildModelIndex.RightHand, rightHandWeaponInfo);
        }

        public void UnloadWeapon()
        {
            UnloadChildModel((int)ChildModelIndex.LeftHand);
            UnloadChildModel((int)ChildModelIndex.RightHand);
        }

        /// <summary>
        /// Reads as visible only when both the model and the weapons are visible.
        /// </summary>
        public bool WeaponVisible
        {
            get
            {
                return _modelVisible && _weaponVisible;
            }
            set
            {
                _weaponVisible = value;
                _UpdateWeaponVisible();
            }
        }
        
        public bool UseWeaponActionPostfix { get; set; }

        /// <summary>
        /// While transformed, hand weapons show only if the form keeps them and the model is
        /// visible, ignoring the weapon flag; otherwise they follow WeaponVisible.
        /// </summary>
        private void _UpdateWeaponVisible()
        {
            if (_transModel != null)
            {
                if (_childrenModel[(int)ChildModelIndex.LeftHand] != null)
                {
                    _childrenModel[(int)ChildModelIndex.LeftHand].Visible = _transKeepWeapon && _modelVisible;
                }
                if (_childrenModel[(int)ChildModelIndex.RightHand] != null)
                {
                    _childrenModel[(int)ChildModelIndex.RightHand].Visible = _transKeepWeapon && _modelVisible;
                }
                if (_childrenModelGFX[(int)ChildModelIndex.LeftHand] != null)
                {
                    _childrenModelGFX[(int)ChildModelIndex.LeftHand].Visible = _transKeepWeapon && _modelVisible;
                }
                if (_childrenModelGFX[(int)ChildModelIndex.RightHand] != null)
                {
                    _childrenModelGFX[(int)ChildModelIndex.RightHand].Visible = _transKeepWeapon && _modelVisible;
                }
            }
            else
            {
                if (_childrenModel[(int)ChildModelIndex.LeftHand] != null)
                {
                    _childrenModel[(int)ChildModelIndex.LeftHand].Visible = WeaponVisible;
                }
                if (_childrenModel[(int)ChildModelIndex.RightHand] != null)
                {
                    _childrenModel[(int)ChildModelIndex.RightHand].Visible = WeaponVisible;
                }
                if (_childrenModelGFX[(int)ChildModelIndex.LeftHand] != null)
                {
                    _childrenModelGFX[(int)ChildModelIndex.LeftHand].Visible = WeaponVisible;
                }
                if (_childrenModelGFX[(int)ChildModelIndex.RightHand] != null)
                {
                    _childrenModelGFX[(int)ChildModelIndex.RightHand].Visible = WeaponVisible;
                }
            }
        }
        #endregion

        /// <summary>
        /// The FSM is stopped and the transformation cleared before the models are destroyed.
        /// Children are destroyed before the main model, so nothing is destroyed twice.
        /// </summary>
        public override void Destroy()
        {
            _FSM.Stop();
            _transModelPath           = null;
            _transTime                = 0f;
            _transTimer.Exceed();
            _transCDTimer.Exceed();
            _skillProcessor.Destroy();
            UnloadChildrenModel();
            UnloadModel();
                        
            // Rebuild subscribers are dropped so that no handler runs for this destroyed
            // character.
            _OnRebuildCharacterData = null;
            base.Destroy();
        }

        /// <summary>
        /// The order matters: a transformation change reaches the models in the same frame, and a
        /// deferred rebuild has updated the stats before the FSM and the skill processor tick.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            _TickTransformation(deltaTime);
            _TickSkillInvisible(deltaTime);
            _TickModel(deltaTime);
            _TickCharacterData(deltaTime);

            _FSM.Tick(deltaTime);
            _skillProcessor.Tick(deltaTime);
            _TickRotateH(deltaTime);

            base.Tick(deltaTime);
        }

        /// <summary>
        /// Turns to face direction on the horizontal plane over time seconds, driven by Tick; a
        /// time of 0 turns at once, a vertical or zero direction is ignored.
        /// </summary>
        public void RotateToH(Vector3 direction, float time = 0f)
        {
            direction.y = 0f;
            if (direction.sqrMagnitude <= 1e-8f)
                return;
            _rotateFrom = GetRotation();
            _rotateTo = Quaternion.LookRotation(direction);
            _rotateTime = time;
            _rotateElapsed = 0f;
            _isRotating = true;
            _TickRotateH(0f);
        }

        /// <summary>
        /// Progress is the elapsed time over the turn time; for example, with a time of 0.4 s, a
        /// 0.1 s tick gives t = 0.25. A time of 0 gives t = 1, so the turn finishes at once, and
        /// each tick writes the rotation directly.
        /// </summary>
        private void _TickRotateH(float deltaTime)
        {
            if (!_isRotating)
                return;
            _rotateElapsed += deltaTime;
            float t = _rotateTime > 0f ? _rotateElapsed / _rotateTime : 1f;
            if (t >= 1f)
            {
                _isRotating = false;
                t = 1f;
            }
            SetRotation(Quaternion.Slerp(_rotateFrom, _rotateTo, t));
        }

        /// <summary>
        /// Turn state: start and target rotations captured by RotateToH, plus the total and elapsed
        /// time.
        /// </summary>
        private bool _isRotating;
        private Quaternion _rotateFrom;
        private Quaternion _rotateTo;
        private float _rotateTime;
        private float _rotateElapsed;

        /// <summary>
        /// Hooks for subclasses, called after health or magic changes; the base versions do
        /// nothing.
        /// </summary>
        public virtual void OnHealthPointChanged(float delta)
        {
        }

        public virtual void OnMagicPointChanged(float delta)
        {
        }

        public int GetLastAttackerID()
        {
            return _lastAttackerID;
        }

        /// <summary>
        /// Draws the health box 2 units above the character; the y value is flipped because GUI
        /// coordinates start at the top of the screen. Unity's GUI calls like this are meant to run
        /// inside OnGUI.
        /// </summary>
        public virtual void DebugDraw()
        {
            var screenPos = Camera.main.WorldToScreenPoint(GetPosition() + Vector3.up * 2f);
            Rect rect = new Rect(screenPos.x - 50f, Screen.height - screenPos.y, 100f, 20f);
            GUI.Box(rect, "HP: " + GetCharacterData().HealthPoint.Value + " / " + GetCharacterData().HealthPoint.Max);
        }

        public virtual bool ShouldDisappear()
        {
            return true;
        }

        public virtual bool HideModelOnDead()
        {
            return true;
        }

        public bool IsPlayer()
        {
            return GetRelationship() == Relationship.Player;
        }

        public bool IsHostPlayer()
        {
            return GetRelationship() == Relationship.HostPlayer;
        }

        /// <summary>
        /// The base relationship is Unknow, so IsPlayer and IsHostPlayer are false unless a
        /// subclass overrides this.
        /// </summary>
        public virtual Relationship GetRelationship()
        {
            return Relationship.Unknow;
        }

        /// <summary>
        /// Resets actions on the main model only.
        /// </summary>
        public void ResetActions()
        {
            if (_model != null)
            {
                _model.ResetActions();
            }
        }

        /// <summary>
        /// Damage records are kept only for characters native to this client, filed as skill or
        /// passive damage by cast type.
        /// </summary>
        private void _AddDamageRecord(ref DamageInfo damageInfo)
        {
            if (!IsNativeInThisClient)
            {
                return;
            }

            if (damageInfo.SkillCastType == SkillCastType.SkillCast)
            {
                GameBattleStatistics.AddSkillDamageRecord(ref damageInfo);
            }
            else
            {
                GameBattleStatistics.AddPassiveSkillDamageRecord(ref damageInfo);
            }
        }

        #region Character Data Rebuild Event Subscription

        /// <summary>
        /// Null handlers are ignored; these add to the same delegate field as the
        /// OnRebuildCharacterData event.
        /// </summary>
        public void OnSubscribeRebuildCharacterData(Action<Character> e)
        {
            if ( e != null )
            {
                _OnRebuildCharacterData  += e;
            }
        }

        public void OnUnsubscribeRebuildCharacterData(Action<Character> e)
        {
            if ( _OnRebuildCharacterData != null && e != null )
            {
                _OnRebuildCharacterData -= e;
            }
        }

        #endregion

        #region Manually

        /// <summary>
        /// Set by StartManuallyMove; infinity means no limit.
        /// </summary>
        public float MaxManuallyMoveDistance        { get; set; }

        #endregion



    }
}
