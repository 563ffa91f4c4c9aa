/*
 * Stage unit of type 74 that gives access to the current stage. It lists stage unit metadata by
 * group, builds the shape of a given area unit, and spawns units from metadata through the
 * simulator taken from its descriptor. Its descriptor type creates StageProxyDescriptor instances,
 * and initialisation reads the simulator from a StageProxyDescriptor.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using Client.UI;
using Metadata;
using Client.Simulator;

namespace Client.StageUnits
{
    public class StatueMarkUnitDesciptor : StageUnitDescriptor
    {
        public override int type
        {
            get { return 74; }
        }
        protected override StageUnitDescriptor _Create()
        {
            return new StageProxyDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
        }
    }

    public class StatueMarkUnit : StageUnit
    {
        public StatueMarkUnit()
        {
            
        }

        public override int type
        {
            get { return 74; }
        }

        public Stage Stage { get { return _stage; } }

        /// <summary>
        /// The stage and simulator are stored before the base initialisation runs; desc_ must be a
        /// StageProxyDescriptor.
        /// </summary>
        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            StageProxyDescriptor mDesc = desc_ as StageProxyDescriptor;
            _stage = StageManager.Instance.CurrentStage;

            this._simulator = mDesc.simulator;

            base._InitialseImpl(mDesc);
        }

        protected override void _DestroyImpl()
        {
            base._DestroyImpl();
        }

        /// <summary>
        /// Reads from the stage's template, so initialisation must already have run.
        /// </summary>
        public List<StageUnitMetadata> GetStageUnitListByGroup(int group)
        {
            return _stage.template.GetStageUnitMetadataList(group);
        }

        /// <summary>
        /// The shape is created only when the metadata is an AreaUnitMetadata; other kinds are
        /// ignored.
        /// </summary>
        public void ControlCamera(ObjectMeta areaUnit)
        {
            StageUnitMetadata metadata = _stage.template.GetStageUnitMetadata(areaUnit.metaType, areaUnit.id);
            if (metadata is AreaUnitMetadata)
            {
                AreaUnitMetadata targetObj = metadata as AreaUnitMetadata;
                targetObj.CreateShape();
            }
        }

        public void ControlCamera(List<Vector3> pointList)
        {

        }

        /// <summary>
        /// Spawns only when a simulator is set and no unit with the same object type and ID exists
        /// yet. A successful spawn is recorded with SimulatorImpl.AddSpawnedUnit, and every other
        /// case returns null.
        /// </summary>
        public StageUnit SpawnStageUnit(StageUnitMetadata sut)
        {
            if (_simulator != null)
            {
                if (!StageUnitManager.Instance.HasStageUnit(sut.ToObjectType(), sut.id))
                {
                    var unit = _simulator.SpawnStageUnit(sut);
                    if (unit != null)
                    {
                        SimulatorImpl.AddSpawnedUnit(sut.ToObjectType(), sut.id);
                        return unit;
                    }
                }
            }

            return null;
        }

        private Stage _stage;

        private Unique.Simulator.ISimulator _simulator;
    }
}
