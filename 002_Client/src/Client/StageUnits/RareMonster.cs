/*
 * Defines a rare monster as a Monster subtype that differs only in its stage unit type. Its
 * descriptor re-copies npcTemplateID after the base copy, and initialisation simply defers to
 * Monster.
 */
using Unique.ECS;
using Unique.AIEngine.Planners;
using Client.BattleFSM;
using UnityEngine;
using System.Runtime.CompilerServices;
using Client.StageUnits;
using Client.Character;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class RareMonsterDescriptor : MonsterDescriptor
    {
        public RareMonsterDescriptor()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.RareMonster; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new RareMonsterDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            RareMonsterDescriptor rhs = (desc as RareMonsterDescriptor);
            // This assignment follows base.CopyFrom, so desc's npcTemplateID stands whatever the
            // base copy did.
            npcTemplateID = rhs.npcTemplateID;
        }
    }



    public class RareMonster : Monster
    {
        public RareMonster()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.RareMonster; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);
        }
    }
}
