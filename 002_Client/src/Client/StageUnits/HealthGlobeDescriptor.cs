/*
 * Describes a health globe: the template that sets its heal radius and amounts, and its position.
 * HealthGlobe reads both fields at initialisation.
 */
using Metadata;
using Unique;
using Unique.StageUnits;
using UnityEngine;

namespace Client.StageUnits
{
    public class HealthGlobeDescriptor : StageUnitDescriptor
    {
        public HealthGlobeDescriptor()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.HealthGlobe; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new HealthGlobeDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            // The source must be a HealthGlobeDescriptor, because the cast result is used without
            // a null check.
            HealthGlobeDescriptor conDesc = desc as HealthGlobeDescriptor;
            healthGlobeTemplateID = conDesc.healthGlobeTemplateID;
        }

        public int healthGlobeTemplateID;   //模板ID
        public Vector3 position;            //位置
    }
}
