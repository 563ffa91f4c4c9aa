/*
 * Base for every animated resource. It keeps the identity fields (id, name, key, GUID, input flag)
 * and links to the unit data and the storyboard. It also declares the abstract members that
 * contexts call for visibility, ticking, events and teardown. Setting Unit copies identity and the
 * input rule from the unit, and UpdateAnimUnit writes them back. The curve methods apply a unit's
 * position, rotation and scale curves to the resource's transform, placing results relative to a
 * root transform unless the object is parented or is a stage or gadget. The generic subclass
 * forwards runtime work to an implementation object and routes events of one metadata type to a
 * typed handler.
 */
using System;
using UnityEngine;
using Metadata;

namespace Anim
{
    public abstract class AnimResource
    {
        protected int               id;
        protected string            name;
        protected string            key;
        protected string            guid;
        protected bool              input;
        protected StoryBoard        storyBoard;
        /// <summary>
        /// The unit that the wrapper properties below read and write; most of them fall back to
        /// false or 0 while it is null.
        /// </summary>
        protected AnimUnit          unit;

        public abstract bool Visible { get; set; }
        public abstract AnimUnitType Type { get; }
        public abstract GameObject UnityGameObject { get; }
        public abstract void Tick(float deltaTime);
        public abstract void Finish();
        public abstract void Destroy();
        public abstract void TriggerEvent(TimelineEventMetadata evt);
        public abstract void PreviewEvent(TimelineEventMetadata evt, float delay, bool pause);

        protected AnimResource(int id, string name)
        {
            this.id = id;
            this.name = name;
            // Key and GUID both start as the first 8 characters of a new Guid string, so a
            // resource has a non-empty identity before any unit is assigned.
            key = guid = GenerateGuid();
        }

        public int ID
        {
            get
            {
                return id;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                // Null or empty values are ignored, and the previous key stays.
                if(!string.IsNullOrEmpty(value))
                {
                    key = value;
                }
            }
        }

        public string GUID
        {
            get
            {
                return guid;
            }
            set
            {
                // Same rule as Key: an empty value never replaces the current GUID.
                if(!string.IsNullOrEmpty(value))
                {
                    guid = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes go straight to the unit, so this flag lives in the unit data and
        /// travels with it; without a unit the getter reports false and the setter does nothing.
        /// </summary>
        public bool HideInEditor
        {
            get
            {
                return unit != null && unit.hide_in_editor;
            }
            set
            {
                if(unit != null)
                {
                    unit.hide_in_editor = value;
                }
            }
        }

        public bool Input
        {
            get
            {
                return input;
            }
            set
            {
                input = value;
            }
        }

        public bool DisableInRuntime
        {
            get
            {
                return unit != null && unit.disable_in_runtime;
            }
            set
            {
                if(unit != null)
                {
                    unit.disable_in_runtime = value;
                }
            }
        }

        public bool MoveToStart
        {
            get
            {
                return unit != null && unit.move_to_start;
            }
            set
            {
                if(unit != null)
                {
                    unit.move_to_start = value;
                }
            }
        }

        public int ExtraId
        {
            get
            {
                return unit != null ? unit.extra_id : 0;
            }
            set
            {

                if(unit != null)
                {
                    unit.extra_id = value;
                }
            }
        }

        /// <summary>
        /// True only when a storyboard is set and its context is an AnimRuntimeContext.
        /// </summary>
        protected bool IsInRuntime
        {
            get
            {
                return storyBoard != null && storyBoard.Context is AnimRuntimeContext;
            }
        }

        /// <summary>
        /// Reports 0 without a unit; the setter does nothing in that case.
        /// </summary>
        public int RestoreTransformFlag
        {
            get
            {
                if(Unit == null)
                {
                    return 0;
                }
                return Unit.restoreTransformFlag;
            }
            set
            {
                if(Unit != null)
                {
                    Unit.restoreTransformFlag = value;
                }
            }
        }

        public virtual AnimUnit Unit
        {
            get
            {
                return unit;
            }
            // The unit must not be null, since its fields are read at once. Stage and gadget types
            // are always input, other types follow unit.input, and scenes are never input: a scene
            // unit with input true still gets false.
            set
            {
                unit = value;
                // The GUID and Key setters ignore empty values, so a unit with an empty guid or
                // key leaves the constructor's random value in place.
                GUID = unit.guid;
                Key = unit.key;
                input = (this.Type == AnimUnitType.AnimUnitStage || 
                        this.Type == AnimUnitType.AnimUnitGadget || 
                        unit.input) 
                        &&
                        this.Type != AnimUnitType.AnimUnitScene;
                id = unit.id;
            }

        }

        /// <summary>
        /// False when there is no unit or no curve array; otherwise it scans the curves for the
        /// given type.
        /// </summary>
        public bool HasCurve(CurveType curveType)
        {
            if(unit != null && unit.curves != null)
            {
                for(int i = 0; i < unit.curves.Length; ++i)
                {
                    if(unit.curves[i].curveType == curveType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region defaut implement

        /// <summary>
        /// The default only stores the storyboard; the generic subclass also initialises its
        /// implementation here.
        /// </summary>
        public virtual void SetStoryBoard(StoryBoard storyBoard)
        {
            this.storyBoard = storyBoard;
        }

        public virtual void ReleaseFromAnim()
        {

        }

        /// <summary>
        /// Camera, stage, gadget and scene count as stage resources; CreateUnit leaves these under
        /// their current parent instead of moving them under the storyboard.
        /// </summary>
        public bool IsStageResource()
        {
            return this.Type == AnimUnitType.AnimUnitCamera || this.Type == AnimUnitType.AnimUnitStage
                || this.Type == AnimUnitType.AnimUnitGadget || this.Type == AnimUnitType.AnimUnitScene;
        }

        #endregion

        #region utils

        /// <summary>
        /// The default Guid string format starts with 8 hex digits before the first hyphen, and
        /// only those are kept.
        /// </summary>
        string GenerateGuid()
        {
            return System.Guid.NewGuid().ToString().Substring(0, 8);
        }

        #endregion

        #region unit

        public virtual void PreviewDefaultEvent(int statusKey)
        {

        }

        protected virtual void UpdateMoveStatus(bool inTweenPos, bool allowAutoToward)
        {
        }

        /// <summary>
        /// Writes this resource's identity back into a unit, the reverse of the Unit setter.
        /// External resources also store their name as the unit path, the same path CreateUnit uses
        /// as the name of a placeholder. The property is replaced with a fresh snapshot of the
        /// current transform.
        /// </summary>
        public void UpdateAnimUnit(AnimUnit unit)
        {
            unit.key = key;
            unit.type = Type;
            unit.guid = guid;
            unit.id = id;
            unit.input = input;
            if(unit.type == AnimUnitType.AnimUnitExternalResource)
            {
                unit.path = name;
            }

            unit.property = CreateDefaultProperty();
        }

        /// <summary>
        /// Takes local position, Euler angles and scale; without a GameObject the property keeps
        /// its default-constructed values.
        /// </summary>
        public virtual AnimUnitProperty CreateDefaultProperty()
        {
            var property = new AnimTransformProperty();
            Transform trans = UnityGameObject != null ? UnityGameObject.transform : null;
            if(trans != null)
            {
                property.position = trans.localPosition;
                property.euler_angles = trans.localEulerAngles;
                property.scale = trans.localScale;
            }
            return property;
        }

        /// <summary>
        /// Does nothing when the unit has no property or there is no GameObject. For an input unit
        /// the check reads storyBoard.Context, so the storyboard must be set by then.
        /// </summary>
        public virtual void SetProperty(AnimUnit unit)
        {
            Transform trans = UnityGameObject != null ? UnityGameObject.transform : null;
            if(unit.property != null && trans != null)
            {
                if(!unit.input || storyBoard.Context is AnimEditorContext) // Check, 不重置input对象
                {
                    trans.localPosition = unit.property.position;
                    trans.localEulerAngles = unit.property.euler_angles;
                    trans.localScale = unit.property.scale;
                }
            }
        }

        #endregion

        /// <summary>
        /// World position, or the origin when there is no GameObject.
        /// </summary>
        public virtual Vector3 GetPosition()
        {
            if(UnityGameObject != null)
            {
                return UnityGameObject.transform.position;
            }
            return Vector3.zero;
        }

        public virtual Quaternion GetRotation()
        {
            if(UnityGameObject != null)
            {
                return UnityGameObject.transform.rotation;
            }
            return Quaternion.identity;
        }

        /// <summary>
        /// Shifts the object, the stored property and every keyframe of each Vector3 position curve
        /// by the same offset, so replaying the curves keeps the moved placement. Requires unit and
        /// unit.property to be set; position curves of other value types are left unchanged.
        /// </summary>
        public void MovePositionBy(Vector3 offset)
        {
            if(UnityGameObject != null)
            {
                UnityGameObject.transform.position += offset;
            }
            unit.property.position += offset;
            if(unit.curves != null)
            {
                foreach(var iter in unit.curves)
                {
                    if(iter.curveType == CurveType.CurvePosition)
                    {
                        var metadata = iter as AnimCurveMetadata<Vector3>;
                        if(metadata != null)
                        {
                            for(int i = 0; i < metadata.keyframes.Length; ++i)
                            {
                                metadata.keyframes[i].Value += offset;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes a position without moving anything, from the first Vector3 position curve or
        /// else the stored property. With the root at (10,0,0), property (1,2,0) and no curves, the
        /// result is (11,2,0), or (1,2,0) for a stage or gadget. Root rotation is not applied here,
        /// and a curve needs the GameObject present.
        /// </summary>
        public Vector3 EvaluatePosition(Transform root, AnimUnit unit, float time)
        {
            Vector3 rootPosition = root.position;
            if(Type == AnimUnitType.AnimUnitStage ||
               Type == AnimUnitType.AnimUnitGadget)
            {
                rootPosition = Vector3.zero;
            }

            if(unit.curves != null)
            {
                for(int i = 0; i < unit.curves.Length; ++i)
                {
                    AnimCurveMetadata curve = unit.curves[i];
                    if(curve != null && curve.curveType == CurveType.CurvePosition && curve is AnimCurveMetadata<Vector3>)
                    {
                        Vector3 tmpLocalPos = UnityGameObject.transform.localPosition;
                        Vector3 p = Vector3BezierEvaluator.Evaluator.Evaluate((AnimCurveMetadata<Vector3>)curve, time, false, tmpLocalPos);
                        return rootPosition + p;
                    }
                }
            }
            return unit.property.position + rootPosition;
        }

        /// <summary>
        /// Returns early when the unit, its curves or the GameObject is missing, then applies each
        /// curve in array order, so a later curve of the same type overwrites what an earlier one
        /// wrote.
        /// </summary>
        public virtual void ApplyCurve(Transform root, AnimUnit unit, float time)
        {
            if(unit == null || unit.curves == null || UnityGameObject == null)
            {
                return;
            }

            for(int i = 0; i < unit.curves.Length; ++i)
            {
                ApplyCurve(root, unit.curves[i], time);
            }
        }

        /// <summary>
        /// Disabled curves are skipped. Child variants act on the first child only and do nothing
        /// when there are no children; curve types not handled here are ignored.
        /// </summary>
        protected virtual void ApplyCurve(Transform root, AnimCurveMetadata curve, float time)
        {
            if(curve.disabled)
            {
                return;
            }

            Transform trans = UnityGameObject.transform;
            if(curve.curveType == CurveType.CurvePosition)
            {
                ApplyPositionCurve(root, trans, curve as AnimCurveMetadata<Vector3>, time);
            }
            else if(curve.curveType == CurveType.CurveChildPosition)
            {
                if(trans.childCount > 0)
                {
                    Transform child = trans.GetChild(0);
                    if(child)
                    {
                        ApplyPositionCurve(root, child, curve as AnimCurveMetadata<Vector3>, time);
                    }
                }
            }
            else if(curve.curveType == CurveType.CurveRotation)
            {
                ApplyRotationCurve(root, trans, curve as AnimCurveMetadata<Vector3>, time);
            }
            else if(curve.curveType == CurveType.CurveChildRotation)
            {
                if(trans.childCount > 0)
                {
                    Transform child = trans.GetChild(0);
                    if(child)
                    {
                        ApplyRotationCurve(root, child, curve as AnimCurveMetadata<Vector3>, time);
                    }
                }
            }
            else if(curve.curveType == CurveType.CurveScale)
            {
                ApplyScaleCurve(root, trans, curve as AnimCurveMetadata<Vector3>, time);
            }
        }

        protected void ApplyPositionCurve(Transform root, Transform trans, 
                AnimCurveMetadata<Vector3> curve, float time)
        {

            Vector3 p0 = root.position;
            Vector3 tmpLocalPos = trans.localPosition;

            // Parented objects and stage or gadget resources take the curve value directly as
            // their local position; other objects are placed in the root's frame.
            if(trans.parent != null ||
               Type == AnimUnitType.AnimUnitStage ||
               Type == AnimUnitType.AnimUnitGadget)
            {
                p0 = Vector3.zero;
            }

            bool inTweenPos;
            Vector3 p = Vector3BezierEvaluator.Evaluator.Evaluate(curve, time, false, tmpLocalPos, out inTweenPos);

            if(trans.parent != null ||
               Type == AnimUnitType.AnimUnitStage ||
               Type == AnimUnitType.AnimUnitGadget)
            {
                trans.localPosition = p0 + p;
            }
            else
            {
                // The root rotation turns the curve value before the root position is added: a
                // root at (5,0,0) turned 90 degrees about Y with curve value (1,0,0) gives
                // (5,0,-1). For an object with no parent, local position equals world position.
                trans.localPosition = p0 + (root.rotation * p);
            }

            UpdateMoveStatus(inTweenPos, curve == null);
        }

        protected void ApplyRotationCurve(Transform root, Transform trans, 
                AnimCurveMetadata<Vector3> curve, float time)
        {
            Vector3 r0, localR;
            // Uses the same frame choice as position. For root-relative objects the root's Euler
            // angles are removed before evaluation and added back after: a root at (0,90,0) and an
            // object at (0,120,0) evaluate from (0,30,0).
            if(trans.parent != null ||
               Type == AnimUnitType.AnimUnitStage ||
               Type == AnimUnitType.AnimUnitGadget)
            {
                r0 = Vector3.zero;
                localR = trans.localEulerAngles;
            }
            else
            {
                r0 = root.eulerAngles;
                localR = trans.localEulerAngles - r0;
            }

            Vector3 p = Vector3BezierEvaluator.Evaluator.Evaluate(curve, time, false,localR);
            trans.localEulerAngles = r0 + p;
        }

        protected void ApplyScaleCurve(Transform root, Transform trans, 
                AnimCurveMetadata<Vector3> curve, float time)
        {
            // Scale ignores the root entirely and writes the evaluated value as it is.
            Vector3 tmpLocalScale = trans.localScale;

            Vector3 p = Vector3BezierEvaluator.Evaluator.Evaluate(curve, time, false,tmpLocalScale);
            trans.localScale = p;
        }

    }

    /// <summary>
    /// Generic resource that hands runtime work to an implementation object of type TImpl and
    /// accepts only events of type TEvent. Visible and UnityGameObject tolerate a missing
    /// implementation, but SetStoryBoard, Finish, Destroy and Tick call it directly. SetImplement,
    /// or the implementation constructor, must therefore run before those.
    /// </summary>
    public abstract class AnimResource<TImpl, TEvent> : AnimResource
    where TImpl : class, IAnimImplement
    where TEvent : TimelineEventMetadata
    {
        protected TImpl implement;

        protected abstract void DoTriggerEvent(TEvent evt);

        protected AnimResource(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// Takes its id from the implementation and has no name; SetImplement runs here so the hook
        /// sees the new implementation.
        /// </summary>
        protected AnimResource(TImpl impl) : base(impl.ID, null)
        {
            SetImplement(impl);
        }

        public override void SetStoryBoard(StoryBoard storyBoard)
        {
            base.SetStoryBoard(storyBoard);
            implement.Init(storyBoard);
        }

        public override bool Visible
        {
            get
            {
                return implement != null && implement.Visible;
            }
            set
            {
                if(implement != null)
                {
                    implement.Visible = value;
                }
            }
        }

        public override GameObject UnityGameObject
        {
            get
            {
                return implement != null ? implement.UnityGameObject : null;
            }
        }

        public override void Finish()
        {
            implement.Finish();
        }

        public override void Destroy()
        {
            implement.Destroy();
        }

        public override void Tick(float deltaTime)
        {
            implement.Tick(deltaTime);
        }

        /// <summary>
        /// Replacing the implementation runs the OnImplementInited hook again.
        /// </summary>
        public void SetImplement(TImpl impl)
        {
            implement = impl;
            OnImplementInited();
        }

        protected virtual void OnImplementInited()
        {
        }

        public TImpl GetImplement()
        {
            return implement;
        }

        /// <summary>
        /// Events of any other type are ignored silently; because this method is sealed, subclasses
        /// handle events only through DoTriggerEvent.
        /// </summary>
        public sealed override void TriggerEvent(TimelineEventMetadata evt)
        {
            if(evt is TEvent)
            {
                DoTriggerEvent(evt as TEvent);
            }
        }

        public sealed override void PreviewEvent(TimelineEventMetadata evt, float delay, bool pause)
        {
            if(evt is TEvent)
            {
                DoPreviewEvent(evt as TEvent, delay, pause);
            }
        }
        /// <summary>
        /// The default preview fires the event at once and ignores delay and pause; a subclass can
        /// override it to use them.
        /// </summary>
        protected virtual void DoPreviewEvent(TEvent evt, float delay, bool pause)
        {
            DoTriggerEvent(evt);
        }
    }
}
