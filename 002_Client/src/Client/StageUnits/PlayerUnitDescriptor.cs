/*
 * Holds the settings PlayerUnit reads for one unit: the power-matching mode and level, whether
 * death waits for GoDie, and whether the player may disappear.
 */
using Unique.ECS;
using Metadata;
using UnityEngine;
using Unique;
using Unique.AIEngine.Planners;
using Unique.StageUnits;
using System.Runtime.CompilerServices;

namespace Client.StageUnits
{
    public class PlayerUnitDescriptor : BattleStageUnitDescriptor
    {
        public FCMatchType fcMatchType;
        public int fcMatchLevel;
        public bool manualDead = false;//玩家控制的死亡还是AI控制的死亡，true是玩家的
        public bool disappearable = false; // 可消失的

        public PlayerUnitDescriptor()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.Player; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new PlayerUnitDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            // Own fields are copied before base.CopyFrom, the reverse of the other descriptors
            // here, and desc is expected to be a PlayerUnitDescriptor.
            PlayerUnitDescriptor rhs = (desc as PlayerUnitDescriptor);
            fcMatchType = rhs.fcMatchType;
            fcMatchLevel = rhs.fcMatchLevel;
            manualDead = rhs.manualDead;
            disappearable = rhs.disappearable;
            base.CopyFrom(desc);
        }
    }
}
