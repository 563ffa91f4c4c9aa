/*
 * Passes when the given pet is a follow pet of the host player. Two extra requirements are
 * optional: the pet must hold the master duty, and it must be the pet in the host's current
 * fighting slot. The host pets info and the host unit's pit are captured once in
 * _OnBuildCompleted, which SetAIState triggers, and they are cleared on recycle.
 */
using Client.StageUnits;
using Unique.Stages;
using Unique.StageUnits;
using Unique;
using Metadata;

namespace Unique
{
    public class ConditionOnPet : Condition<OnPetDescriptor>
    {
        #region implements of Condition
        protected override void _OnBuildCompleted()
        {
            _hostPlayerPetsInfo = Client.PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            PlayerUnit hostPlayerUnit = Client.PlayerUnitTools.GetHostPlayerUnit();
            if (hostPlayerUnit != null)
            {
                _hostPlayerUnitPit = hostPlayerUnit.pit;
            }
        }
        protected override bool _CalculateImpl()
        {
            // Without host pets info, for example when none existed at build time, the condition
            // fails.
            if (_hostPlayerPetsInfo == null)
            {
                return false;
            }
            if (_descriptor.isMaster && _hostPlayerPetsInfo.GetTeamDutyByPetId(_descriptor.petID) != Client.PetDutyEnum.Master)
            {
                return false;
            }

            // This check is skipped when no pit was captured. It also passes when the current slot
            // holds no pet unit.
            if (_descriptor.isFighting && null != _hostPlayerUnitPit)
            {
                int nowTeam = _hostPlayerUnitPit.CurrentTeamId;
                // CurrentPetOrders is indexed by team id and gives the active slot order in that
                // team.
                int nowOrder = _hostPlayerUnitPit.CurrentPetOrders[nowTeam];
                PetUnit pet = _hostPlayerUnitPit.GetPetUnit(nowTeam, nowOrder);
                if (null != pet && pet.pet.PetId != _descriptor.petID)
                {
                    return false;
                }
            }

            return _hostPlayerPetsInfo.IsFollowPet(_descriptor.petID);
        }
        #endregion

        public override void OnPreRecycle()
        {
            _hostPlayerPetsInfo = null;
            _hostPlayerUnitPit = null;
            base.OnPreRecycle();
        }

        private Client.HostPlayerPetsInfo _hostPlayerPetsInfo;
        private Client.StageUnits.Pit _hostPlayerUnitPit;
    }
}
