using System;
using System.Collections.Generic;
using Metadata;

namespace Unique.StageUnits
{
    /// <summary>
    /// Creates the units of a stage from their descriptors, holds them by type and id, ticks them
    /// and destroys them. The client's manager registers its own unit kinds on `_factory` and
    /// hooks the steps of creating and destroying through the `_Before*`/`_After*` methods.
    /// </summary>
    public class StageUnitManager : ITickable, IActorFinder, IEventSourceFinder, ITransformObjectFinder
    {
        /// <summary>
        /// First id of units made without a descriptor: above the summoned ids (5001..7000) and
        /// below 10000, so it still packs into a character id.
        /// </summary>
        public const int SelfID_SEED = 8000;

        public static StageUnitManager Instance { get; set; }

        protected readonly Factory<StageUnit, StageUnitDescriptor> _factory = new Factory<StageUnit, StageUnitDescriptor>();
        protected readonly StageUnitTable _stageUnits = new StageUnitTable();

        public StageUnitManager()
        {
            _factory.AddFactoryMethod<AreaUnit, AreaUnitDescriptor>(() => new AreaUnit(), StageUnit.Initialse);
            _factory.AddFactoryMethod<WaypointUnit, WaypointUnitDescriptor>(() => new WaypointUnit(), StageUnit.Initialse);
            _factory.AddFactoryMethod<CameraAreaUnit, CameraAreaUnitDescriptor>(() => new CameraAreaUnit(), StageUnit.Initialse);
            _factory.AddFactoryMethod<FishPondUnit, FishPondUnitDescriptor>(() => new FishPondUnit(), StageUnit.Initialse);
            _factory.AddFactoryMethod<WormholeUnit, WormholeUnitDescriptor>(() => new WormholeUnit(), StageUnit.Initialse);
            _factory.AddFactoryMethod<StageProxy, StageProxyDescriptor>(() => new StageProxy(), StageUnit.Initialse);
        }

        public Factory<StageUnit, StageUnitDescriptor> StageUnitFactory { get { return _factory; } }

        /// <summary>
        /// Builds the unit of the descriptor's kind and adds it; an unregistered descriptor type
        /// throws.
        /// </summary>
        public virtual StageUnit CreateStageUnit(StageUnitDescriptor descriptor)
        {
            _BeforeNew(descriptor);
            StageUnit unit = _factory.Create(descriptor);
            _AfterNew(unit);
            _stageUnits.Add(unit);
            _AfterAdd(unit);
            return unit;
        }

        protected virtual void _BeforeNew(StageUnitDescriptor descriptor) { }
        protected virtual void _AfterNew(StageUnit newUnit) { }
        protected virtual void _AfterAdd(StageUnit newUnit) { }
        protected virtual void _BeforeDestroy(StageUnit unit) { }

        /// <summary>
        /// Takes the unit out and destroys it, then calls onRemoved with it. A unit the manager
        /// does not hold is left alone.
        /// </summary>
        public void DestroyStageUnit(StageUnit unit, Action<StageUnit> onRemoved)
        {
            if (unit == null || _stageUnits.Get(unit.type, unit.ID) != unit)
            {
                return;
            }
            _BeforeDestroy(unit);
            _stageUnits.Remove(unit);
            unit.Destroy();
            if (onRemoved != null)
            {
                onRemoved(unit);
            }
        }

        public void DestroyStageUnit(StageUnit unit)
        {
            DestroyStageUnit(unit, null);
        }

        public void DestroyStageUnit(int type, int id, Action<StageUnit> onRemoved)
        {
            DestroyStageUnit(_stageUnits.Get(type, id), onRemoved);
        }

        public void DestroyStageUnit(int type, int id)
        {
            DestroyStageUnit(_stageUnits.Get(type, id), null);
        }

        /// <summary>
        /// Destroys every unit of the type.
        /// </summary>
        public void DestroyStageUnit(int type, Action<StageUnit> onRemoved)
        {
            StageUnitTable.TypedUnitEnumerator units = _stageUnits.GetUnits(type);
            while (units.MoveNext())
            {
                DestroyStageUnit(units.Current, onRemoved);
            }
        }

        public void DestroyStageUnit(int type)
        {
            DestroyStageUnit(type, null);
        }

        public virtual void DestroyAllStageUnit()
        {
            StageUnit[] units = new List<StageUnit>(_stageUnits.Values).ToArray();
            for (int i = 0; i < units.Length; ++i)
            {
                DestroyStageUnit(units[i]);
            }
        }

        /// <summary>
        /// Ticks the units held when the tick starts; one destroyed meanwhile is skipped.
        /// </summary>
        public virtual void Tick(float deltaTime)
        {
            StageUnit[] units = new List<StageUnit>(_stageUnits.Values).ToArray();
            for (int i = 0; i < units.Length; ++i)
            {
                if (!units[i].IsDestroyed)
                {
                    units[i].Tick(deltaTime);
                }
            }
        }

        public StageUnit GetStageUnit(int type, int id)
        {
            return _stageUnits.Get(type, id);
        }

        public StageUnit GetStageUnit(ObjectData data)
        {
            return data == null ? null : _stageUnits.Get(data.objectType, data.id);
        }

        public StageUnitTable.TypedUnitEnumerator GetStageUnits(int type)
        {
            return _stageUnits.GetUnits(type);
        }

        public bool HasStageUnits(int type)
        {
            return _stageUnits.HasType(type);
        }

        public bool HasStageUnit(int type, int id)
        {
            return _stageUnits.Get(type, id) != null;
        }

        public bool IsRemoved(int type, int id)
        {
            StageUnit unit = _stageUnits.Get(type, id);
            return unit == null || unit.IsDestroyed;
        }

        /// <summary>
        /// Calls action with the transform object of each unit whose type is listed (every unit
        /// for an empty list), in the order they were added, until action returns false.
        /// </summary>
        public void IterateTransformObjects(IList<int> objectTypes, Func<ITransformObject, bool> action)
        {
            StageUnit[] units = new List<StageUnit>(_stageUnits.Values).ToArray();
            for (int i = 0; i < units.Length; ++i)
            {
                if (objectTypes.Count > 0 && !objectTypes.Contains(units[i].type))
                {
                    continue;
                }
                ITransformObject transformObject = units[i].GetTransformObject();
                if (transformObject != null && !action(transformObject))
                {
                    return;
                }
            }
        }

        public virtual void EnterOrExitArea(TransformObject transformObject, bool inside)
        {
        }

        public virtual IActor GetActor(ObjectData data)
        {
            return GetStageUnit(data);
        }

        public virtual IEventSource GetEventSource(ObjectData data)
        {
            return GetStageUnit(data);
        }

        public virtual ITransformObject GetTransformObject(ObjectData data)
        {
            StageUnit unit = GetStageUnit(data);
            return unit == null ? null : unit.GetTransformObject();
        }

        /// <summary>
        /// Takes the stage proxy (type 4, id 0) out without destroying it; _AddStageProxy puts it
        /// back.
        /// </summary>
        protected StageProxy _RemoveStageProxy()
        {
            StageProxy proxy = _stageUnits.Get(ObjectType.StageProxy, 0) as StageProxy;
            _stageUnits.Remove(proxy);
            return proxy;
        }

        protected void _AddStageProxy(StageProxy proxy)
        {
            if (proxy != null)
            {
                _stageUnits.Add(proxy);
            }
        }
    }
}
