/*
 * Implements a stage unit that teleports objects after they have spent a delay inside (or,
 * optionally, outside) a region. On each tick while enabled, _TryTransport ages the tracked
 * objects and moves those past the descriptor delay to a weighted random exit, then stops tracking
 * them. It then rescans candidates through Checker, which starts or stops tracking each object by
 * region and camp mask. Tracked objects are kept in a dictionary of pooled MovableObject timers,
 * and the unit's state reads working whenever any remain. Effects play when an object starts being
 * tracked and when it is transported.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.Navigation;
using UnityEngine;
using Client.StageUnits;
using Metadata;

namespace Unique.StageUnits
{
    public class WormholeUnit : StageUnit
    {
        public WormholeUnit()
        {
            _movableObjects     = new Dictionary<ITransformObject, MovableObject>();
            _activedMovables    = new List<ITransformObject>();
        }

        public override int type
        {
            get { return 6; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);

            // The checker delegate is built once here and reused on every scan; _TryTransport does
            // nothing while it is null.
            _checker = _CreateChecker();
            _Template = Metadata.MetadataManager.Instance.GetTemplate<WormholeUnitTemplate>(Descriptor.wormholeTemplateID);
            Enable = Descriptor.enable;
            // 如果有进入虫洞功能需要需要添加战斗单位类型
            {
                // Adds 65 only when 69 is listed and 65 is not yet present, so initialising again
                // never duplicates the entry. The list is the descriptor's own copy made in
                // CopyFrom, so the source descriptor is left unchanged.
                if (Descriptor.objectTypes.Contains(69) && !Descriptor.objectTypes.Contains(65))
                {
                    Descriptor.objectTypes.Add(65);
                }
            }
        }

        protected override void _DestroyImpl()
        {
            base._DestroyImpl();
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);

            if (Enable)
            {
                _TryTransport(deltaTime);
            }
        }

        public WormholeUnitDescriptor Descriptor
        {
            get { return base.Descriptor as WormholeUnitDescriptor; }
        }

        public bool Enable
        {
            get { return _enable; }
            set
            {
                _enable = value;
            }
        }

        #region Inner Imp

        void _TryTransport(float deltaTime)
        {
            if (Descriptor.objectTypes == null)
            {
                return;
            }
            if (Descriptor.exits.Length == 0)
            {
                return;
            }
            if (_checker == null)
            {
                return;
            }

            // The order matters: objects are aged, and the ones past the delay are copied into a
            // scratch list before transport. _TransportMovableObjects removes entries from
            // _movableObjects, which would invalidate an enumerator over the dictionary itself.
            // Objects added by the scan below start at zero and only begin aging on the next tick.
            _IncreaseTime(deltaTime, _activedMovables);
            _TransportMovableObjects(_activedMovables.GetEnumerator());
            _activedMovables.Clear();

            _CollectMovableObjects();
            if (_movableObjects.Count > 0)
            {
                _CurrentState = WormholeUnitStateEnum.working;
            }
            else
            {
                _CurrentState = WormholeUnitStateEnum.normal;
            }
        }

        /// <summary>
        /// Every object passed in was taken from _movableObjects, so the _RemoveMovable call finds
        /// its entry and returns its timer to the pool.
        /// </summary>
        void _TransportMovableObjects(List<ITransformObject>.Enumerator e)
        {
            while (e.MoveNext())
            {
                ITransformObject transformObject = e.Current;
                _TransportMovableObject(transformObject);
                _PlayGFX(_Template.transportedGFX, _Template.transportedGFXLiftTime, _Template.transportedGFXDisappearTime, transformObject);
                _RemoveMovable(transformObject);
            }
        }

        void _TransportMovableObject(ITransformObject movable)
        {
            WormholeExit[] exits = Descriptor.exits;
            if ((null == exits) || (0 == exits.Length))
            {
                Console.Error.WriteLine("StageUnitWormholeError");
                return;
            }

            int iMax = exits.Length;
            float weight = 0.0f;
            {
                for (int i = 0; i < iMax; ++i)
                {
                    weight += exits[i].weight;
                }
            }

            // The exits split the range from 0 to 1 into consecutive sections sized by normalised
            // weight. For weights [1, 3] (total 4), the sections are [0, 0.25) and [0.25, 1). A
            // dice of 0.5 misses the first section, lands in the second, and selects index 1.
            float dice = MathUtility.RandomSingle();

            int index = 0;
            // When the weights sum to zero, a warning is logged and index stays 0, so the first
            // exit is used.
            if (Mathf.Approximately(weight, 0.0f))
            {
                Console.Warning.WriteLine("给定的出口权重求和为零");
            }
            else
            {
                float beginSection = 0.0f;
                for (; index < iMax; ++index)
                {
                    float probability = exits[index].weight / weight;
                    if (beginSection <= dice && dice < beginSection + probability)
                    {
                        break;
                    }

                    beginSection += probability;
                }
            }

            WormholeExit exit = Descriptor.exits[index];

            Vector3 pos = exit.position;
            // Objects that are not StageUnits, and units that report a zero radius, both use 0.5.
            // The radius is passed to NavUtility.FixPoint to adjust the exit position before the
            // object is placed.
            float skillParticipantRadius = 0.5f;// 默认值设为 0.5f 半径
            if (movable is StageUnit)
            {
                // 判断如果是单位，就查找他的半径
                skillParticipantRadius = Client.StageUnits.AIHelper.GetSkillParticipantRadiusEx(movable as StageUnit);
                if (skillParticipantRadius == 0.0f)
                {// 0 半径时使用默认半径
                    skillParticipantRadius = 0.5f;
                }
            }
            pos = Unique.Navigation.NavUtility.FixPoint(pos, skillParticipantRadius, 2.0f, true);
            movable.SetPosition(pos);

            // The exit's orientation is read as Euler angles.
            movable.SetRotation(Quaternion.Euler(exit.orientation));
        }

        /// <summary>
        /// The comparison is strict. With delayTime 1.0 and ticks of 0.5, the elapsed time reaches
        /// 0.5, then 1.0 (not yet greater), then 1.5, so the object is transported on the third
        /// tick after it was added.
        /// </summary>
        void _IncreaseTime(float deltaTime, List<ITransformObject> activedMovables)
        {
            Dictionary<ITransformObject, MovableObject>.Enumerator e = _movableObjects.GetEnumerator();
            while (e.MoveNext())
            {
                KeyValuePair<ITransformObject, MovableObject> pair = e.Current;
                pair.Value.ElapseTime += deltaTime;
                if (pair.Value.ElapseTime > Descriptor.delayTime)
                {
                    activedMovables.Add(pair.Value.Movable);
                }
            }
        }

        /// <summary>
        /// The manager is handed the configured object types and the checker; Checker does all
        /// tracking bookkeeping for each object it receives.
        /// </summary>
        void _CollectMovableObjects()
        {
            StageUnitManager.Instance.IterateTransformObjects(Descriptor.objectTypes, _checker);
        }

        Func<ITransformObject, bool> _CreateChecker()
        {
            return Checker;
        }

        /// <summary>
        /// The return value is always true, so no object is ever rejected through it. Objects that
        /// are skipped simply leave tracking unchanged.
        /// </summary>
        bool Checker(ITransformObject movable)
        {
            if (null != movable)
            {
                // The camp filter applies only to BattleStageUnits. A camp whose bit is clear in
                // effectCampTypeMask (Black 1, Blue 2, Red 4, White 8) is skipped before the
                // region test, as is any unlisted camp. The default mask of -1 has every bit set,
                // so all four camps pass.
                if (movable is BattleStageUnit)
                {
                    BattleStageUnit bsu = (movable as BattleStageUnit);
                    switch (bsu.ClientCharacter.Camp)
                    {
                        case Unique.Skill.EffectCampType.Black:
                            {
                                if (0 == (Descriptor.effectCampTypeMask & 1))
                                {
                                    return true;
                                }
                            }
                            break;
                        case Unique.Skill.EffectCampType.Blue:
                            {
                                if (0 == (Descriptor.effectCampTypeMask & 2))
                                {
                                    return true;
                                }
                            }
                            break;
                        case Unique.Skill.EffectCampType.Red:
                            {
                                if (0 == (Descriptor.effectCampTypeMask & 4))
                                {
                                    return true;
                                }
                            }
                            break;
                        case Unique.Skill.EffectCampType.White:
                            {
                                if (0 == (Descriptor.effectCampTypeMask & 8))
                                {
                                    return true;
                                }
                            }
                            break;
                        default:
                            return true;
                    }
                }

                Vector3 position  = movable.GetPosition(); 
                bool    inside    = MathUtility.PointInRegion(ref position, Descriptor.shape);

                // When enterActive is true, objects inside the shape are tracked; when it is
                // false, objects outside are tracked. Crossing back over the boundary drops
                // tracking and resets the object's delay.
                if (inside == Descriptor.enterActive)
                {
                    if (!_movableObjects.ContainsKey(movable))
                    {
                        _AddMovable(movable);
                    }
                }
                else
                {
                    if (_movableObjects.ContainsKey(movable))
                    {
                        _RemoveMovable(movable);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Callers check ContainsKey first, because Dictionary.Add throws on a duplicate key. The
        /// entry effect is attached to the object itself.
        /// </summary>
        void _AddMovable(ITransformObject movable)
        {
            _movableObjects.Add(movable, MovableObject.Create(movable));

            _PlayGFX(_Template.entryGFX, _Template.entryGFXLiftTime, _Template.entryGFXDisappearTime, movable);
        }

        /// <summary>
        /// The pooled timer is recycled before the key is removed. The caller must ensure the key
        /// exists, because the indexer throws otherwise.
        /// </summary>
        void _RemoveMovable(ITransformObject movable)
        {
            _movableObjects[movable].Destroy();
            _movableObjects.Remove(movable);
        }

        GFX _PlayGFX(string path, float liftTime, float disappearTime, ITransformObject parent)
        {
            return _PlayGFX(path, liftTime, disappearTime, parent, Descriptor.position, Descriptor.rotation, Descriptor.scale);
        }

        /// <summary>
        /// An empty or null path creates no effect and returns null. With a parent, the effect is
        /// attached as its child and the default transform is ignored. Without one, it is placed at
        /// the unit's descriptor position, rotation and scale. Lifetimes are set before Load and
        /// Play.
        /// </summary>
        static GFX _PlayGFX(string path, float liftTime, float disappearTime, ITransformObject parent, Vector3 defaultPosition, Quaternion defaultRotate, Vector3 defaultScale)
        {
            if (!string.IsNullOrEmpty(path))
            {
                GFX gfx = GFXManager.Instance.CreateGFX();

                if (parent != null)
                {
                    parent.AttachChild(gfx);
                }
                else
                {
                    gfx.SetPosition(defaultPosition);
                    gfx.SetRotation(defaultRotate);
                    gfx.SetScale(defaultScale, Space.Self);
                }

                gfx.LifeTime = liftTime;
                gfx.DisapperTime = disappearTime;
                gfx.Load(path);
                gfx.Play();

                return gfx;
            }
            return null;
        }

        /// <summary>
        /// Pooled timer that pairs a tracked object with the time it has spent tracked. Instances
        /// come from Create and go back through Destroy; they must not be used after Destroy.
        /// </summary>
        class MovableObject : IDisposable, IPoolItem
        {
            public MovableObject()
            {
            }

            static MovableObject()
            {
                _pool = new Pool<MovableObject>(_Create, 8, false);
            }

            #region

            /// <summary>
            /// Clearing Movable drops the pooled instance's reference to the object, so a recycled
            /// timer no longer holds it.
            /// </summary>
            public void OnPreRecycle()
            {
                Movable     = null;
                ElapseTime  = 0.0f;
            }

            public void Dispose()
            {
                OnPreRecycle();
            }

            #endregion

            public static MovableObject Create(ITransformObject movable)
            {
                // Create sets ElapseTime to zero itself as well, so a spawned instance starts from
                // zero whether or not the pool has cleared it.
                MovableObject movableObject = _pool.Spawn();
                movableObject.Movable       = movable;
                movableObject.ElapseTime    = 0.0f;

                return movableObject;
            }

            public void Destroy()
            {
                _pool.Recycle(this);
            }

            #region Properties

            public ITransformObject Movable
            {
                get;
                private set;
            }

            public float ElapseTime
            {
                get;
                set;
            }

            #endregion

            static MovableObject _Create()
            {
                return new MovableObject();
            }

            #region static members

            static Pool<MovableObject> _pool;

            #endregion
        }

        #endregion

        #region Inner Datas

        Func<ITransformObject, bool> _checker;
        /// <summary>
        /// Maps each tracked object to its pooled timer; a non-empty map makes the state read
        /// working.
        /// </summary>
        Dictionary<ITransformObject, MovableObject> _movableObjects;
        /// <summary>
        /// Scratch list that is refilled and cleared on every transport pass, so it holds no
        /// objects between ticks.
        /// </summary>
        List<ITransformObject> _activedMovables;
        bool _enable;

        #region Properties

        protected WormholeUnitStateEnum _CurrentState
        {
            get;
            private set;
        }

        protected WormholeUnitTemplate _Template
        {
            get;
            private set;
        }

        #endregion

        #endregion
    }

    public class WormholeUnitDescriptor : StageUnitDescriptor
    {
        public WormholeUnitDescriptor()
        {
            // Both masks default to -1, which has every bit set, so no camp is filtered out unless
            // a bit is cleared.
            effectCampTypeMask  = -1;
            effectTargetTypeMask    = -1;
            enterActive = true;
        }

        public override int type
        {
            get { return 6; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new WormholeUnitDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);

            // The cast assumes desc is also a WormholeUnitDescriptor.
            WormholeUnitDescriptor d_ = desc as WormholeUnitDescriptor;

            {
                enable              = d_.enable;
                delayTime           = d_.delayTime;
                // The exits array is shared with the source descriptor, while objectTypes gets a
                // new list because initialisation may append to it.
                exits               = d_.exits;
                objectTypes         = new List<int>(d_.objectTypes);
                enterActive         = d_.enterActive;
                effectCampTypeMask  = d_.effectCampTypeMask;
                effectTargetTypeMask = d_.effectTargetTypeMask;
                wormholeTemplateID  = d_.wormholeTemplateID;

                position    = d_.position;
                rotation    = d_.rotation;
                scale       = d_.scale;
            }

            // The shape is copied separately through _IShapeCopy rather than by plain assignment.
            _IShapeCopy(ref d_.shape, ref shape);
        }

        public bool                     enable;

        /// <summary>
        /// Time in the same units as the tick's deltaTime that a tracked object must exceed before
        /// it is transported.
        /// </summary>
        public float                    delayTime;

        public MathUtility.IShape       shape;

        public Metadata.WormholeExit[]  exits;

        public int                      effectCampTypeMask;

        public int                      effectTargetTypeMask;

        public List<int>                objectTypes;

        /// <summary>
        /// Selects whether being inside the shape (true) or outside it (false) starts tracking.
        /// </summary>
        public bool                     enterActive;

        public int                      wormholeTemplateID;

        /// <summary>
        /// Position, rotation and scale are used only to place effects that have no parent object.
        /// </summary>
        public Vector3                  position;

        public Quaternion               rotation;

        public Vector3                  scale;
    }
}
