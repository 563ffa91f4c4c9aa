/*
 * Keeps an editable copy of the player's pet teams, where each team has a master and a slave pet
 * id, and sends the whole list to the pets manager after each edit. Slots are addressed by a
 * 1-based index: slot 2t+1 is team t's master and slot 2t+2 is its slave. Reset must run first
 * because it creates the list that every other member reads. ChangePet and ExchangePet edit the
 * copy, send it through RequestChangePet, then raise their event. IsEverythingAlright finds teams
 * that have a slave but no master, and MakeEverythingAlright repairs them one team at a time.
 */
using System;
using System.Collections.Generic;

namespace Client
{
    public class PetChangeHelper
    {
        /// <summary>
        /// Set only by Reset; list position is the team id.
        /// </summary>
        protected List<PetTeam> _petTeams;
        public void Reset(List<PetTeam> petTeams)
        {
            // Builds new PetTeam entries holding just the two ids, so later edits go to these
            // entries and not to the objects in the caller's list.
            _petTeams = new List<PetTeam>();
            for (int i = 0; i < petTeams.Count; i++)
            {
                PetTeam petTeam = new PetTeam();
                petTeam.MasterPetId = petTeams[i].MasterPetId;
                petTeam.SlavePetId = petTeams[i].SlavePetId;
                _petTeams.Add(petTeam);
            }
        }

        public List<PetTeam> PetTeams
        {
            get
            {
                // Returns the live list, so a caller's changes show up in the next request.
                return _petTeams;
            }
        }

        public void RequestChangePet()
        {
            PlayerPetsInfoManager.Instance.RequestChangePet(_petTeams);
        }

        public event Action OnChangePet;

        /// <summary>
        /// First clears petId from every slot so the pet ends up in at most one slot, then places
        /// it. Example: petIndex 4 gives team (4-1)/2 = 1 and order (4-1)%2 = 1, so the pet becomes
        /// team 1's slave. For petIndex 0, integer division gives team 0 and order -1, so the pet
        /// is only removed.
        /// </summary>
        public void ChangePet(int petIndex, int petId)
        {
            int teamId = _GetTeamId(petIndex);
            int petOrder = _GetPetOrder(petIndex);

            for (int i = 0; i < _petTeams.Count; i++)
            {
                PetTeam petTeam = _petTeams[i];
                petTeam.MasterPetId = petTeam.MasterPetId != petId ? petTeam.MasterPetId : 0;
                petTeam.SlavePetId = petTeam.SlavePetId != petId ? petTeam.SlavePetId : 0;
                if (teamId == i)
                {
                    if (petOrder == 0)
                    {
                        petTeam.MasterPetId = petId;
                    }
                    else if (petOrder == 1)
                    {
                        petTeam.SlavePetId = petId;
                    }
                }
            }
            // The full team list is sent before listeners are told about the change.
            RequestChangePet();
            if (OnChangePet != null)
            {
                OnChangePet();
            }
        }

        public event Action OnExchangePet;

        /// <summary>
        /// Both ids are read before either slot is written, so the two pets trade places. An index
        /// that is not positive reads as -1 and is not written.
        /// </summary>
        public void ExchangePet(int leftPetIndex, int rightPetIndex)
        {
            int leftPetId = GetPetIdByPetIndex(leftPetIndex);
            int rightPetId = GetPetIdByPetIndex(rightPetIndex);

            _SetPetId(leftPetIndex, rightPetId);
            _SetPetId(rightPetIndex, leftPetId);
            RequestChangePet();

            if (OnExchangePet != null)
            {
                OnExchangePet();
            }
        }

        public int GetPetIdByPetIndex(int petIndex)
        {
            return _GetPetId(petIndex);
        }

        /// <summary>
        /// Returns the slot index of petId, e.g. the slave of team 2 gives 2*2+2 = 6. When the id
        /// is not found, length equals the team count, so with 3 teams the result is 7, the master
        /// slot of a team past the end.
        /// </summary>
        public int GetPetIndexById(int petId)
        {
            int length = 0;
            for (int i = 0; i < _petTeams.Count; i++)
            {
                if (petId == _petTeams[i].MasterPetId)
                {
                    return i * 2 + 1;
                }
                else if (petId == _petTeams[i].SlavePetId)
                {
                    return i * 2 + 2;
                }
                length++;
            }
            return length * 2 + 1;
        }
        public static bool IsFollowPet(int petId)
        {
            // 是否为跟随宠物
            HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            return hostPetsInfo.IsFollowPet(petId);
        }

        /// <summary>
        /// wrongTeam must be non-null. It is cleared and then filled with the id of every team that
        /// fails _IsTeamOk, so it is empty exactly when true is returned.
        /// </summary>
        public bool IsEverythingAlright(ref List<int> wrongTeam)
        {
            wrongTeam.Clear();
            for (int i = 0; i < _petTeams.Count; i++)
            {
                if (!_IsTeamOk(i))
                {
                    wrongTeam.Add(i);
                }
            }
            if (wrongTeam.Count > 0) return false;

            return true;
        }

        public void MakeEverythingAlright()
        {
            // Each repair goes through ChangePet or ExchangePet, so every team that gets fixed
            // sends its own request and raises its own event.
            for (int i = 0; i < _petTeams.Count; i++)
            {
                _AutoExchangePet(i);
            }
        }

        /// <summary>
        /// A broken team has a slave but no master. The first owned pet that is not already on any
        /// team, in the order GetPetIds returns, becomes its master. If there is no such pet,
        /// master and slave are swapped, which moves the slave into the empty master slot.
        /// </summary>
        private void _AutoExchangePet(int teamId)
        {
            bool isok = _IsTeamOk(teamId);
            if (!isok)
            {
                // 优先队长，补充队长
                List<int> _petIds = new List<int>();
                _MatchPet(ref _petIds);
                if (_petIds.Count > 0)
                {
                    int index = _getPetIndex(teamId, 0);
                    ChangePet(index, _petIds[0]);
                }
                else
                {
                    int index = _getPetIndex(teamId, 0);
                    int index2 = _getPetIndex(teamId, 1);
                    ExchangePet(index, index2);
                }
            }
        }

        private int _getPetIndex(int teamId, int petOrder)
        {
            // Inverse of _GetTeamId and _GetPetOrder: team 1, order 0 gives slot 3.
            return teamId * 2 + petOrder + 1;
        }

        private void _MatchPet(ref List<int> _petIds)
        {
            HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();

            // Collects owned pets that are not placed on any team, sorted by PetSortEnum.Third.
            hostPetsInfo.GetPetIds(ref _petIds,
                    (singlepetinfo) =>
                    {
                        if (singlepetinfo.Owned)
                        {
                            int petId = singlepetinfo.PetId;
                            if (!_IsInPetTeams(petId))
                            {
                                return true;
                            }
                        }
                        return false;
                    },
                    PetSortEnum.Third,
                    -1,
                    -1
                );
        }

        private bool _IsInPetTeams(int petId)
        {
            // Ids of 0 or less mark an empty slot and never count as placed.
            if (petId > 0)
            {
                for (int i = 0; i < _petTeams.Count; i++)
                {
                    if (petId == _petTeams[i].MasterPetId || petId == _petTeams[i].SlavePetId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool _IsTeamOk(int teamId)
        {
            // A team fails only when the master slot is empty (<= 0) and the slave slot is filled.
            // A team with both slots empty passes.
            if (_petTeams[teamId].MasterPetId <= 0 && _petTeams[teamId].SlavePetId > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when a slot was written. A non-positive index or a team past the end
        /// of the list leaves the data unchanged.
        /// </summary>
        private bool _SetPetId(int petIndex, int petId)
        {
            if (petIndex > 0)
            {
                int teamId = _GetTeamId(petIndex);
                PetDutyEnum dutyEnum = _GetPetDutyEnum(petIndex);
                if (_petTeams != null && teamId < _petTeams.Count)
                {
                    if (dutyEnum == PetDutyEnum.Master)
                    {
                        _petTeams[teamId].MasterPetId = petId;
                        return true;
                    }
                    else if (dutyEnum == PetDutyEnum.Slave)
                    {
                        _petTeams[teamId].SlavePetId = petId;
                        return true;
                    }
                }
            }

            return false;
        }
        private int _GetPetId(int petIndex)
        {
            // -1 means the index is not positive, the list is missing, or the team id is past the
            // end.
            int petId = -1;
            if (petIndex > 0)
            {
                int teamId = _GetTeamId(petIndex);
                PetDutyEnum dutyEnum = _GetPetDutyEnum(petIndex);
                if (_petTeams != null && teamId < _petTeams.Count)
                {
                    if (dutyEnum == PetDutyEnum.Master)
                    {
                        petId = _petTeams[teamId].MasterPetId;
                    }
                    else if (dutyEnum == PetDutyEnum.Slave)
                    {
                        petId = _petTeams[teamId].SlavePetId;
                    }
                }
            }
            return petId;
        }
        private int _GetTeamId(int petIndex)
        {
            // Example: petIndex 3 gives team 1, and _GetPetOrder gives 0, the master slot.
            return (petIndex - 1) / 2;
        }
        private int _GetPetOrder(int petIndex)
        {
            return (petIndex - 1) % 2;
        }
        private PetDutyEnum _GetPetDutyEnum(int petIndex)
        {
            return ((petIndex - 1) % 2 == 0) ? PetDutyEnum.Master : PetDutyEnum.Slave;
        }
    }

}
