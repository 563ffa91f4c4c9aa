/*
 * Creates stage units for a player's six pet slots, placed at a fixed world-space offset from the
 * owner. Host pets reuse six unit IDs reserved once from ClientStageUnitManager, so every rebuild
 * uses the same IDs; other players' pets draw fresh IDs. Once all slots are processed, the pit's
 * live state, character IDs and unit positions are reset. If the current pet then has no unit, the
 * pit switches automatically. Each created Pet gets its pet info, a reset FSM and the owner's camp
 * indicator.
 */
using UnityEngine;
using Client.Character;

namespace Client
{
    public class PetUnitTools
    {
        /// <summary>
        /// Six reserved IDs, indexed by pet index minus 1, filled lazily through hostPetUnitIds.
        /// </summary>
        private static int[] _hostPetUnitIds = new int[6];

        private static bool _petUnitInited = false;
        /// <summary>
        /// Added to the owner's world position: 0.01 up and 3 back along world Z.
        /// </summary>
        private static Vector3 _offset = new Vector3(0f, 0.01f, -3f);

        /// <summary>
        /// The first read reserves six IDs; later reads return the same array.
        /// </summary>
        private static int[] hostPetUnitIds
        {
            get{
                if(!_petUnitInited)
                {
                    for (int i = 0; i < _hostPetUnitIds.Length; i++)
                    {
                        _hostPetUnitIds[i] = StageUnits.ClientStageUnitManager.GetNextPetID();
                    }
                    _petUnitInited = true;
                }
                return  _hostPetUnitIds;
            }
        }

        public static void CreateHostPetUnits(bool ladderMode = false)
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            _CreatePetUnits(host, hostPetUnitIds, ladderMode);
            // Building new host pet units clears the switch cooldown.
            PetSwitchTools._lastSwitchPetTime = -1;
        }

        public static void CreateOtherPetUnits(Player player, bool ladderMode = false)
        {
            // With null IDs, every created unit draws a new ID.
            _CreatePetUnits(player, null, ladderMode);
        }
        
        public static StageUnits.PetUnit CreateTestPetUnit(Player player, PlayerInfo playerInfo, StageUnits.PlayerUnit playerUnit,
                                                SinglePetInfo singlePetInfo, int petIndex, int petUnitId = -1, bool ladderMode = false)
        {
            return _CreatePetUnit(player, playerInfo, playerUnit, singlePetInfo, petIndex, petUnitId, ladderMode);
        }

        private static void _CreatePetUnits(Player player, int[] _petUnitIds = null, bool ladderMode = false)
        {
            StageUnits.PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(player.GetCharacterData().ID);
            PlayerInfo playerInfo = player.GetPlayerInfo();
            if (playerInfo != null && playerUnit != null)
            {
                int petCount = 6;
                // Pet indices are 1-based, from 1 to 6.
                for (int petIndex = 1; petIndex <= petCount; petIndex++)
                {
                    int petId = playerInfo.Pets.GetPetIdByPos(petIndex);
                    var spi = playerInfo.Pets.GetSinglePetInfo(petId);
                    int _petUnitId = -1;
                    // Host calls always find a reserved ID here, so host slots get units even when
                    // empty.
                    if(_petUnitIds != null && (petIndex-1) < _petUnitIds.Length)
                    {
                        _petUnitId = _petUnitIds[petIndex-1];
                    }
                    _CreatePetUnit(player, playerInfo, playerUnit, spi, petIndex, _petUnitId, ladderMode);
                }
                //储存宠物Character ID
                playerUnit.pit._ResetPetLiveState();
                playerUnit.pit.ResetPetCharacterId();
                playerUnit.pit.ResetPetUnitsPosition();
                int currPetIndex = playerUnit.pit.GetPetIndex(playerUnit.pit.CurrentPetCharacterId);
                StageUnits.PetUnit currPetUnit = playerUnit.pit.GetPetUnit(currPetIndex);
                if (currPetUnit == null)// 当前宠物Unit 不可用 自动选择宠物出战
                {
                    int teamId;
                    int petOrder;
                    // The chosen team and order are discarded; only the pit's own switch matters
                    // here.
                    playerUnit.pit.AutoSwitchPet(out teamId, out petOrder);
                }
            }
        }


        private static StageUnits.PetUnit _CreatePetUnit(Player player, PlayerInfo playerInfo, StageUnits.PlayerUnit playerUnit, 
                                                    SinglePetInfo singlePetInfo,int petIndex, int petUnitId = -1, bool ladderMode = false)
        {
            // Example: another player's empty slot has null info and ID -1, so nothing is created
            // and null is returned. A host's empty slot still gets a unit, with team 1 and null
            // team info.
            if(singlePetInfo != null || petUnitId > -1)
            {
                StageUnits.PetUnitDescriptor desc = new StageUnits.PetUnitDescriptor();
                // -1 means a new ID is drawn.
                desc.unitID = petUnitId == -1 ? StageUnits.ClientStageUnitManager.GetNextPetID() : petUnitId;
                desc.position = player.GetPosition(Space.World) + _offset;
                desc.rotation = player.GetRotation(Space.World);
                desc.masterID = player.GetCharacterData().ID;
                desc.ladderMode = ladderMode;
                // The pet copies the owner's manualDead setting; the owner's Descriptor must be a
                // PlayerUnitDescriptor.
                desc.manualDead = ((playerUnit.Descriptor as StageUnits.PlayerUnitDescriptor).manualDead);
                PetTeamInfo pti = null;
                int teamId = 1;
                if (singlePetInfo != null)
                {
                    // Team info is looked up only when slot info exists.
                    teamId = playerInfo.Pets.GetTeamIdByPetId(singlePetInfo.PetId);
                    pti = playerInfo.Pets.GetPetTeamInfo(teamId);
                }

                StageUnits.PetUnit petUnit = StageUnits.ClientStageUnitManager.Instance.CreateStageUnit(desc)
                                                as StageUnits.PetUnit;
                if (petUnit != null)
                {
                    Pet pet = petUnit.ClientCharacter as Pet;
                    if(pet != null)
                    {
                        pet.SetPetInfo(singlePetInfo, player, pti);
                        pet.ResetFSM(false);
                        pet.RebuildCharacterData(true);
                        // 阵营指示器，宠物与主人保持一致
                        pet.SwitchCampIndicator(player.CampIndicatorType, true);
                        pet.RebuildCharacterData(false);
                    }
                    // Stores the new unit's character ID in pit slot petIndex, even when its
                    // ClientCharacter is not a Pet.
                    playerUnit.pit.SetCharacterId(petIndex, StageUnits.AIHelper.GetCharacter(petUnit).ID);
                }
                return petUnit;
            }
            return null;
        }
        
        public static int GetHostPetUnitId(int petIndex)
        {
            // 1-based like PetManager.GetHostPetUnitId; reading hostPetUnitIds reserves the IDs if
            // that hasn't happened yet.
            int slot = petIndex - 1;
            if(slot >= 0 && slot < hostPetUnitIds.Length)
                return hostPetUnitIds[slot];
            return -1;
        }
    }
}
