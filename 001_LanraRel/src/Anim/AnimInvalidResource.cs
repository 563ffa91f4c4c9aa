/*
 * Placeholder resource for a unit whose load produced nothing, so the unit still has an entry in
 * its context. It is never visible, has no GameObject, ignores every event and tick, and reports
 * the type of the unit it is given.
 */
using System;
using UnityEngine;
using Metadata;

namespace Anim
{
    public class AnimInvalidResource : AnimResource
    {
        AnimUnitType unitType;

        public AnimInvalidResource(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// The setter discards the value, so visibility sweeps leave it hidden.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public override AnimUnitType Type
        {
            get
            {
                return this.unitType;
            }
        }

        public override GameObject UnityGameObject
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Also records the unit's type for Type; until a unit is set, Type reports the enum's
        /// default value.
        /// </summary>
        public override AnimUnit Unit
        {
            set
            {
                base.Unit = value;
                unitType = value.type;
            }
        }

        public override void Tick( float deltaTime )
        {

        }

        public override void Finish()
        {

        }

        public override void Destroy()
        {
        }

        public override void TriggerEvent(TimelineEventMetadata evt)
        {

        }

        public override void PreviewEvent(TimelineEventMetadata evt, float delay, bool pause)
        {

        }
        
    }
}
