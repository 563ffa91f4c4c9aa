/*
 * Servitor monster with a lifetime: the descriptor's lifeTime, measured against Unity's Time.time,
 * sets when the base tick makes it suicide, and a negative lifetime means it never expires by
 * time.
 */
using UnityEngine;

using Unique;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class SummonedMonsterDescriptor : ServitorMonsterDescriptor
    {
        public override int type
        {
            get { return 66; }
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            SummonedMonsterDescriptor mDesc = desc as SummonedMonsterDescriptor;
            lifeTime = mDesc.lifeTime;
        }

        public float lifeTime;
    }

    public class SummonedMonster : ServitorMonster
    {
        public override int type
        {
            get { return 66; }
        }

        protected override string _GetDisplayInfo()
        {
            return npc.TemplateData.GetDisplayInfo() + "#" + ID + "(召唤物)";
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);
            // desc_ must be a SummonedMonsterDescriptor. Example: a lifeTime of 5 at Time.time 100
            // gives _killedTime 105, and a negative value stores -1 as the no-deadline marker.
            float lifeTime = (desc_ as SummonedMonsterDescriptor).lifeTime;
            if (lifeTime < 0)
            {
                _killedTime = -1;
            }
            else
            {
                _killedTime = Time.time + (desc_ as SummonedMonsterDescriptor).lifeTime;
            }
        }

        protected override void _DestroyImpl()
        {
        }

        /// <summary>
        /// Replaces the master check entirely, so only the deadline decides when this monster ends.
        /// </summary>
        protected override bool _CheckAlive(float deltaTime)
        {
            if (_killedTime >= 0 && Time.time >= _killedTime)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Holds -1 when there is no deadline.
        /// </summary>
        private float _killedTime;
    }
}
