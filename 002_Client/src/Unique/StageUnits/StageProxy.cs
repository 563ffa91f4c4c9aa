/*
 * Stage unit of type 4 that exposes the current stage and a simulator to other code. Its
 * descriptor carries the simulator, and the unit stores it together with StageManager's current
 * stage at initialisation. Through them it lists stage unit metadata by group, creates shapes for
 * area units, and spawns units from metadata at most once per object type and ID.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using Client.UI;
using Metadata;
using Client.Simulator;

namespace Unique.StageUnits
{
    public class StageProxyDescriptor : StageUnitDescriptor
    {
        public Unique.Simulator.ISimulator simulator;
        public override int type
        {
            get { return 4; }
        }
        protected override StageUnitDescriptor _Create()
        {
            return new StageProxyDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            // desc must be a StageProxyDescriptor, and the copy refers to the same simulator
            // object.
            base.CopyFrom(desc);
        
            StageProxyDescriptor mDesc = desc as StageProxyDescriptor;
            simulator = mDesc.simulator;
        }
    }

    public class StageProxy : StageUnit
    {
        public StageProxy()
        {
            
        }

        public override int type
        {
            get { return 4; }
        }

        public Stage Stage { get { return _stage; } }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            StageProxyDescriptor mDesc = desc_ as StageProxyDescriptor;
            // The stage comes from StageManager, not from the descriptor.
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
        /// Creates the shape only for AreaUnitMetadata entries.
        /// </summary>
        public void ControlCamera(ObjectMeta areaUnit)
        {
            StageUnitMetadata unitMetadata = _stage.template.GetStageUnitMetadata(areaUnit.metaType, areaUnit.id);
            if (unitMetadata is AreaUnitMetadata)
            {
                AreaUnitMetadata targetObj = unitMetadata as AreaUnitMetadata;
                targetObj.CreateShape();
            }
        }

        public void ControlCamera(List<Vector3> pointList)
        {
            
        }

        /// <summary>
        /// Returns null when there is no simulator, when a unit with the same object type and ID
        /// already exists, or when the simulator spawns nothing. Successful spawns are recorded
        /// with SimulatorImpl.AddSpawnedUnit.
        /// </summary>
        public Unique.StageUnits.StageUnit SpawnStageUnit(StageUnitMetadata sut, bool repeatSpwan)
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
