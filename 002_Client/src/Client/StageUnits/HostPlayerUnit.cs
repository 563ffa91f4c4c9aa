/*
 * The stage unit bound to the local host player. Its character is PlayerManager's host player, it
 * reports the host-player subtype, and it lets match settings be applied later. Most overrides
 * just pass through to PlayerUnit.
 */
using Client.Character;
using Unique;
using Unique.StageUnits;
using UnityEngine;
using Lua;

namespace Client.StageUnits
{
    [Wrappable]
    public class HostPlayerUnit : PlayerUnit
    {
        public HostPlayerUnit()
        {
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc)
        {
            base._InitialseImpl(desc);
        }

        protected override void _DestroyImpl()
        {
            base._DestroyImpl();
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);
        }

        public override void ResetPetAutoSwitch()
        {
            // Auto switching is turned back on only when pit is set.
            if (pit != null)
            {
                pit.AutoSwitch = true;
            }        
        }

        protected override Character.Character _GetCharacterInstance(BattleStageUnitDescriptor desc)
        {
            return PlayerManager.Instance.GetHostPlayer();
        }

        protected override void _OnAIChanged(int oldAI, int newAI)
        {
            base._OnAIChanged(oldAI, newAI);
        }

        public void ApplyFCMatch(FCMatchType type, int fcMatchLevel)
        {
            // The match type and level are stored on the descriptor before the character data is
            // rebuilt, so the rebuild can read them. The descriptor must be a
            // HostPlayerUnitDescriptor, since the cast is unchecked.
            HostPlayerUnitDescriptor desc = this.Descriptor as HostPlayerUnitDescriptor;
            desc.fcMatchType = type;
            desc.fcMatchLevel = fcMatchLevel;

            player.RebuildCharacterData(false);
        }

        public override int type
        {
            get { return StageUnitSubType.HostPlayerUnit; }
        }
    }
}
