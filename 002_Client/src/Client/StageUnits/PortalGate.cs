/*
 * Defines a portal unit and the descriptor that configures it with a template ID, target stage,
 * level, difficulty and placement. On initialisation the gate fetches its PortalGateTemplate,
 * loads and attaches the template's model, and places itself from the descriptor. StageID,
 * Difficulty and Level read straight through to the descriptor. IsInRange tests a target against
 * the template radius, and _DestroyImpl detaches and destroys the model before the base teardown.
 */
using System;
using Metadata;
using Unique;
using Unique.ECS;
using Unique.Scene;
using Client.Stages;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class PortalGateDescriptor : Unique.StageUnits.StageUnitDescriptor
    {
        public int portalGateTemplateID;
        public int targetStageID;
        public int level;    //选个前置关，等级根据前置关计算
        public LevelDifficulty difficulty;
		public UnityEngine.Vector3 position;     //这个动态计算，更利于多地图/地图中任意位置/连锁关卡
		public UnityEngine.Quaternion rotation;

        public PortalGateDescriptor()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.PortalGate; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new PortalGateDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            
            PortalGateDescriptor rhs = (desc as PortalGateDescriptor);
            this.portalGateTemplateID = rhs.portalGateTemplateID;
            this.targetStageID = rhs.targetStageID;
            this.difficulty = rhs.difficulty;
            this.level = rhs.level;
			this.position = rhs.position;
			this.rotation = rhs.rotation;
        }
    }


    public class PortalGate : ClientStageUnit
    {
        Model _model;
        PortalGateTemplate _template;

        public PortalGate()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.PortalGate; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);
            // The ID is read through the typed Descriptor property after base initialisation. A
            // missing template is logged, and the gate carries on with no model and the fallback
            // radius.
            _template = MetadataManager.Instance.GetTemplate<PortalGateTemplate>(Descriptor.portalGateTemplateID);
            if (_template != null)
            {
                _LoadModel(_template.AssetsBundle);
            }
            else
            {
                Console.Error.WriteLine(string.Format("Invalid PortalGate template: {0}", Descriptor.portalGateTemplateID));
            }

            // Placement is applied whether or not the template was found.
            this.SetPosition(this.Descriptor.position);
			this.SetRotation(this.Descriptor.rotation);

        }

        protected override void _DestroyImpl()
        {
            if (_model != null)
            {
                DetachChild(_model);
                _model.Destroy();
                _model = null;
            }

 

            base._DestroyImpl();
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);
        }

        protected void _LoadModel(string modelFile)
        {
            // Any earlier model is destroyed before the new one is created and attached.
            if (_model != null)
            {
                _model.Destroy();
            }

            _model = ModelManager.Instance.CreateModel(modelFile);
            AttachChild(_model);
        }

        public bool IsInRange(ITransformObject target)
        {
            UnityEngine.Vector3 deltPos = target.GetPosition() - this.GetPosition();
            // Comparing squared lengths avoids a square root. The test is strict, so with radius 2
            // a target exactly 2 units away (4 against 4) is out of range.
            return deltPos.sqrMagnitude < Radius * Radius;
        }

        /// <summary>
        /// Null if the base descriptor is not a PortalGateDescriptor.
        /// </summary>
        public PortalGateDescriptor Descriptor
        {
            get { return base.Descriptor as PortalGateDescriptor; }
        }

        public int StageID
        {
            get { return Descriptor.targetStageID; }
        }

        public Client.Stages.LevelDifficulty Difficulty
        {
            get { return Descriptor.difficulty; }
        }

        public int Level
        {
            get { return Descriptor.level; }
        }

        public float Radius
        {
            get
            {
                if (_template != null)
                {
                    return _template.Radius;
                }
                else
                {
                    return 2f; // 用一个默认值
                }
            }
        }
    }
}
