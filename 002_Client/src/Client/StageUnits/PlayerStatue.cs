/*
 * Defines a statue variant of the player unit, whose shown player identity comes from a
 * LuaRoleShowInfo carried in its descriptor. The descriptor's CopyFrom copies the base fields and
 * then showInfo. Initialisation runs the full PlayerUnit setup first and only then replaces the
 * player's info with showInfo.ToPlayerInfo().
 */
using Unique.ECS;
using Client.BattleFSM;
using Unique.AIEngine.Planners;
using UnityEngine;
using System.Runtime.CompilerServices;
using Client.StageUnits;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class PlayerStatueDescriptor : PlayerUnitDescriptor
    {
        public LuaRoleShowInfo showInfo;

        public PlayerStatueDescriptor()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.PlayerStatue; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new PlayerStatueDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            PlayerStatueDescriptor rhs = (desc as PlayerStatueDescriptor);
            showInfo = rhs.showInfo;
        }
    }


    public class PlayerStatue : PlayerUnit
    {
        public PlayerStatue()
        {
        }

        public override int type
        {
            get { return (int)eStageUnitType.PlayerStatue; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc)
        {
            base._InitialseImpl(desc);

            PlayerStatueDescriptor playerStatueDesc = (desc as PlayerStatueDescriptor);
            player.SetPlayerInfo(playerStatueDesc.showInfo.ToPlayerInfo());
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);
        }

        /// <summary>
        /// Because this override is empty, PlayerUnit's _DestroyImpl never runs for statues: the
        /// character reference is not cleared and that base teardown is not called.
        /// </summary>
        protected override void _DestroyImpl()
        {
        }
    }
}
