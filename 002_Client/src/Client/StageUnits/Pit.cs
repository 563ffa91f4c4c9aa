/*
 * Tracks a player's follow pets in a grid of three teams by two orders of character ids, and keeps
 * one pet in play beside the player while the others are parked frozen at a far point. A switch
 * request (force, target, hand or auto) usually sends the current pet away at once and stores the
 * incoming id; Tick then places that pet near the player once the switch counter runs out, and
 * every request is reported through a game event and an optional Lua function. Pet deaths and
 * revivals arrive through the PetLiveOrDie subscription that Init adds and Destroy removes. Deaths
 * are handled on the spot, while revivals are flagged and finished in the next Tick. Combine
 * skills are cast by both pets of the current team together, gated by a per-team cooldown, and
 * each success also restarts a shared cooldown. Units are looked up by character id every time, so
 * a slot counts as present only while its stage unit and pet info exist.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Unique;
using Client.GameEvent;
using Client.Character;
using Unique.Navigation;
using Unique.StageUnits;
using Metadata;

namespace Client.StageUnits
{
    [Lua.Wrappable]
    public class Pit
    {
        /// <summary>
        /// Keeps the owning player unit, whose character position, rotation, ID and pet info drive
        /// all placement, casting and event filtering below; the event subscription waits for Init.
        /// </summary>
        public Pit(PlayerUnit playerUnit)
        {
            _playerUnit = playerUnit;
        }

        /// <summary>
        /// Handlers receive the incoming pet's team id and order as soon as a switch is requested,
        /// before the pet appears; _petSwitch skips that team and order lookup when the backing
        /// delegate is null.
        /// </summary>
        public event Action<int, int> PetSwitch
        {
            add { _onPetSwitch += value; }
            remove { _onPetSwitch -= value; }
        }

        /// <summary>
        /// Must be paired with Destroy, which removes the same handler; without Init this object
        /// never hears of deaths or revivals, so live counts and auto switching are not updated.
        /// </summary>
        public void Init()
        {
            GameEventManager.Instance.SubscribeEvent(GameEvents.PetLiveOrDie, _OnPetLiveOrDie);
        }

        public void Destroy()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.PetLiveOrDie, _OnPetLiveOrDie);
            // Dropping all switch handlers here releases subscribers that did not remove
            // themselves.
            _onPetSwitch = null;
        }

        /// <summary>
        /// Runs the two deferred pieces of work: the delayed appearance of a requested pet and the
        /// revival follow-up queued by _OnPetLiveOrDie. The pending switch is processed before the
        /// revival flag, so a switch requested by the revival starts counting on the next call.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (_switchPet)
            {
                // The counter grows only while it is under its limit; the call that finds it
                // exceeded places the incoming pet and rewinds the counter for the next switch,
                // without adding that call's deltaTime.
                if (_petSwitchTimer.IsNotExceed())
                {
                    _petSwitchTimer.Increase(deltaTime);
                }
                else
                {
                    _petAppear();
                    _petSwitchTimer.Reset();
                }
            }
            if (_onPetRevive)
            {
                _OnPetRevive();
                // Several revivals between two ticks set the same flag, so they share one
                // follow-up.
                _onPetRevive = false;
            }
        }

        /// <summary>
        /// Visits PetCfg.PetIndexBeginId through PetIndexEndId as 1-based pet indexes; slots that
        /// are empty, out of range, or lack a stage unit with pet info are skipped rather than
        /// passed as null.
        /// </summary>
        public void IterateAllPets(Action<PetUnit> action)
        {
            if (action != null)
            {
                for (int i = PetCfg.PetIndexBeginId; i <= PetCfg.PetIndexEndId; ++i)
                {
                    PetUnit petUnit = GetPetUnit(i);
                    if (petUnit != null)
                        action(petUnit);
                }
            }
        }

        /// <summary>
        /// Rebuilds both lists from the grid, counting every positive id as owned and live whatever
        /// its real state; later events adjust only the live list, so HavePetCount stays what this
        /// call saw.
        /// </summary>
        public void _ResetPetLiveState()
        {
            _livePetCharacterIdList.Clear();
            _havePetCharacterIdList.Clear();
            for (int i = 0; i < _SetTeamCount; ++i)
            {
                for (int j = 0; j < _SetPetCountPerTeam; ++j)
                {
                    if (_petCharacterIds[i, j] > 0)
                    {
                        _livePetCharacterIdList.Add(_petCharacterIds[i, j]);
                        _havePetCharacterIdList.Add(_petCharacterIds[i, j]);
                    }
                }
            }
        }

        /// <summary>
        /// Only changes which id counts as current, to the slot at team 0 order 0 (0 if that slot
        /// is empty); no unit moves until ResetPetUnitsPosition or a switch runs.
        /// </summary>
        public void ResetPetCharacterId()
        {
            _currentPetCharacterId = _petCharacterIds[0, 0];
        }

        /// <summary>
        /// Places the current pet at the born offset from the player, snapped by
        /// NavUtility.FixPoint, and parks every other slot's pet frozen at the far point; slots
        /// whose unit cannot be resolved are left untouched.
        /// </summary>
        public void ResetPetUnitsPosition()
        {
            Vector3 position = NavUtility.FixPoint(AIHelper.GetCharacter(_playerUnit).GetPosition() + petSystemConfig.offset_pet_born, _petCharacterHeight, _nearRange);
            for (int i = PetCfg.PetIndexBeginId; i <= PetCfg.PetIndexEndId; ++i)
            {
                int petCharacterId = GetCharacterId(i);
                Vector3 destPosition = petCharacterId == _currentPetCharacterId ? position : _farPosition;
                bool freeze = petCharacterId == _currentPetCharacterId ? false : true;
                _SetPetUnitPosition(petCharacterId, destPosition, freeze);
            }
        }

        /// <summary>
        /// Maps a 1-based pet index onto the grid with two pets per team: index 1 is team 0 order
        /// 0, and index 4 gives (4-1)/2 = 1 and (4-1)%2 = 1, team 1 order 1. Index 0 gives order -1
        /// and index 7 gives team 3, and the overload below rejects both.
        /// </summary>
        public bool SetCharacterId(int petIndex, int petCharacterId)
        {
            int teamId = (petIndex - 1) / _SetPetCountPerTeam;
            int petOrder = (petIndex - 1) % _SetPetCountPerTeam;
            return SetCharacterId(teamId, petOrder, petCharacterId);
        }

        /// <summary>
        /// Writes the slot without touching the live lists or any unit; 0 marks an empty slot, and
        /// the loops that rebuild lists or check for a full team count only positive ids. Returns
        /// false only for coordinates outside the grid.
        /// </summary>
        public bool SetCharacterId(int teamId, int petOrder, int petCharacterId)
        {
            if (teamId < 0 || teamId >= _SetTeamCount) return false;
            if (petOrder < 0 || petOrder >= _SetPetCountPerTeam) return false;
            _petCharacterIds[teamId, petOrder] = petCharacterId;
            return true;
        }

        /// <summary>
        /// Uses the same 1-based mapping as SetCharacterId; index 0, for example, yields team 0 and
        /// order -1, so the result is -1.
        /// </summary>
        public int GetCharacterId(int petIndex)
        {
            int teamId = (petIndex - 1) / _SetPetCountPerTeam;
            int petOrder = (petIndex - 1) % _SetPetCountPerTeam;
            return GetCharacterId(teamId, petOrder);
        }

        /// <summary>
        /// Returns -1 for coordinates outside the grid, which _GetPetUnit turns into null, and 0
        /// for an empty slot inside it.
        /// </summary>
        public int GetCharacterId(int teamId, int petOrder)
        {
            if (teamId < 0 || teamId >= _SetTeamCount) return -1;
            if (petOrder < 0 || petOrder >= _SetPetCountPerTeam) return -1;
            return _petCharacterIds[teamId, petOrder];
        }

        public PetUnit GetPetUnit(int petIndex)
        {
            int petCharacterId = GetCharacterId(petIndex);
            return _GetPetUnit(petCharacterId);
        }

        public PetUnit GetPetUnit(int teamId, int petOrder)
        {
            int petCharacterId = GetCharacterId(teamId, petOrder);
            return _GetPetUnit(petCharacterId);
        }

        /// <summary>
        /// Converts a pet id into a 1-based index through the player's pet info and then resolves
        /// it like any other index; an index the grid cannot hold gives null.
        /// </summary>
        public PetUnit GetPetUnitByPetID(int petID)
        {
            int petIndex = _playerUnit.player.GetPlayerInfo().Pets.GetPetIndexByPetId(petID);
            return GetPetUnit(petIndex);
        }

        /// <summary>
        /// Checks only that PetManager holds a pet with pet info for the slot; unlike GetPetUnit it
        /// needs no stage unit, and it ignores whether the pet is dead.
        /// </summary>
        public bool IsPetExist(int teamId, int petOrder)
        {
            int petCharacterId = GetCharacterId(teamId, petOrder);
            Client.Character.Pet pet = PetManager.Instance.GetPet(petCharacterId);
            if (pet != null && pet.singlePetInfo != null)
            {
                return true;
            }
            return false;
        } 

        public bool IsPetExist(int petIndex)
        {
            int petCharacterId = GetCharacterId(petIndex);
            Client.Character.Pet pet = PetManager.Instance.GetPet(petCharacterId);
            if (pet != null && pet.singlePetInfo != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a unit only when the id is not negative, the stage unit manager knows the id,
        /// and the unit's character is a pet carrying pet info; every PetUnit lookup in this class
        /// goes through here.
        /// </summary>
        private PetUnit _GetPetUnit(int PetCharacterId)
        {
            if (PetCharacterId < 0)
                return null;
            StageUnit stageUnit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(PetCharacterId);
            if (stageUnit == null)
                return null;
            PetUnit petUnit = stageUnit as PetUnit;
            Client.Character.Pet pet = AIHelper.GetCharacter(petUnit) as Client.Character.Pet;
            if (pet == null || pet.singlePetInfo == null)
                return null;
            return petUnit;
        }

        /// <summary>
        /// Counts slots in team-major order (team 0 order 0 is 1, team 0 order 1 is 2, team 1 order
        /// 0 is 3), matching the mapping in GetCharacterId. With no match every slot has been
        /// counted and 6 is returned, the same value as a match in the last slot.
        /// </summary>
        public int GetPetIndex(int PetCharacterId)
        {
            int petIndex = 0;
            for(int i = 0; i < _SetTeamCount; ++i)
            {
                for (int j = 0; j < _SetPetCountPerTeam; ++j)
                {
                    ++petIndex;
                    if (_petCharacterIds[i, j] == PetCharacterId)
                    {
                        return petIndex;
                    }
                }
            }
            return petIndex;
        }

        /// <summary>
        /// Scans team-major and reports the first slot holding the id, with -1 for both outputs
        /// when none does; GetTeamId and _GetPetOrder repeat this scan, each for one half of the
        /// result.
        /// </summary>
        public bool GetTeamIdOrder(int PetCharacterId, out int teamID, out int order)
        {
            for (int i = 0; i < _SetTeamCount; ++i)
            {
                for (int j = 0; j < _SetPetCountPerTeam; ++j)
                {
                    if (_petCharacterIds[i, j] == PetCharacterId)
                    {
                        teamID = i;
                        order = j;
                        return true;
                    }
                }
            }
            teamID = -1;
            order = -1;
            return false;
        }

        public int GetTeamId(int PetCharacterId)
        {
            for (int i = 0; i < _SetTeamCount; ++i)
            {
                for (int j = 0; j < _SetPetCountPerTeam; ++j)
                {
                    if (_petCharacterIds[i, j] == PetCharacterId)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        private int _GetPetOrder(int PetCharacterId)
        {
            for (int i = 0; i < _SetTeamCount; ++i)
            {
                for (int j = 0; j < _SetPetCountPerTeam; ++j)
                {
                    if (_petCharacterIds[i, j] == PetCharacterId)
                    {
                        return j;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Scans order-major, so any team's first-order pet wins over every second-order pet: with
        /// only team 0 order 1 and team 2 order 0 filled, it returns team 2 order 0. Only slot
        /// contents are checked, not whether the pet is alive.
        /// </summary>
        public bool GetAppropriatePetTeamIdOrder(out int teamId, out int petOrder)
        {
            teamId = -1;
            petOrder = -1;
            for (int i = 0; i < _SetPetCountPerTeam; ++i)
            {
                for (int j = 0; j < _SetTeamCount; ++j)
                {
                    if (_petCharacterIds[j, i] > 0)
                    {
                        teamId = j;
                        petOrder = i;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the live list: owned ids from _ResetPetLiveState plus ids reported alive or
        /// revived since then, minus ids reported dead.
        /// </summary>
        public int LivePetCount { get { return _livePetCharacterIdList.Count; } }

        /// <summary>
        /// Set by _ResetPetLiveState; death and revival events never change it.
        /// </summary>
        public int HavePetCount { get { return _havePetCharacterIdList.Count; } }

        /// <summary>
        /// Walks indexes 1 through PetTeamSize*PetOrderSize directly instead of PetIndexBeginId
        /// through PetIndexEndId; each slot that resolves to a unit is asked to revive.
        /// </summary>
        public void ReviveAllPets()
        {
            for (int petIndex = 1; petIndex <= PetCfg.PetTeamSize*PetCfg.PetOrderSize; ++petIndex)
            {
                PetUnit petUnit = GetPetUnit(petIndex);
                if (petUnit != null)
                {
                    petUnit.Rivive();
                }
            }
        }

        /// <summary>
        /// Reloads each team's cooldown length from the player's constellation combine skill; a
        /// team with no such skill keeps its previous value. The lazy-init flags are not set here,
        /// so each team's first GetSkillCdNormalized reads the length again.
        /// </summary>
        public void RedefineCombineSkillCd()
        {
            for (int teamId = 0; teamId < _SetTeamCount; ++teamId)
            {
                _RedefineCombineSkillCd(teamId);
            }
        }

        /// <summary>
        /// Returns the remaining fraction of the team's cooldown: 1 just after a cast, 0 when ready
        /// or never cast. For example, a cooldown of 10 cast at time 100 and read at 104 gives
        /// max(10 - 4, 0) / 10 = 0.6. The length is loaded lazily once per team, and teamId is used
        /// directly as an array index.
        /// </summary>
        public float GetSkillCdNormalized(int teamId)
        {
            if (!_initedSkillCd[teamId])
            {
                _RedefineCombineSkillCd(teamId);
                _initedSkillCd[teamId] = true;
            }
            if (_lastSkillCastTime[teamId] < 0.0f)
                return 0.0f;
            return Mathf.Max(_skillCd[teamId] - (Time.time - _lastSkillCastTime[teamId]), 0.0f) / _skillCd[teamId];
        }

        /// <summary>
        /// Same calculation for the shared cooldown, whose length comes from the pet system
        /// config's pet_combine_skill_cd_time; every successful team cast restarts it.
        /// </summary>
        public float GetCommonSkillCdNormalized()
        {
            if (!_initedCommonSkillCd)
            {
                _RedefineCommonCombineSkillCd();
                _initedCommonSkillCd = true;
            }
            if (_lastCommonSkillCastTime < 0.0f)
                return 0.0f;
            return Mathf.Max(_commmonSkillCd - (Time.time - _lastCommonSkillCastTime), 0.0f) / _commmonSkillCd;
        }

        /// <summary>
        /// Marks every team and the shared timer as never cast, which both normalized getters
        /// report as 0, ready.
        /// </summary>
        public void ResetAllCombineSkillCd()
        {
            for (int i = 0; i < _lastSkillCastTime.Length; ++i)
            {
                _ResetCombineSkillCd(i);
            }
            _ResetCommonCombineSkillCd();
        }

        /// <summary>
        /// Casts for the team whose pet appeared last; before any switch completes the team id is
        /// -1, and the call returns false.
        /// </summary>
        public bool CastCombineSkills()
        {
            return _CastCombineSkills(_currentTeamId);
        }

        public void CastCombineSkillsOver()
        {
        }

        /// <summary>
        /// Refuses when the team is out of range, when either slot is empty, or when the team
        /// cooldown is still running (anything above 0.000001 counts as running). The shared
        /// cooldown is not checked here.
        /// </summary>
        private bool _CastCombineSkills(int teamId)
        {
            if (teamId < 0 || teamId >= _SetTeamCount)
            {
                return false;
            }

            int petOrder;
            for (petOrder = 0; petOrder < _SetPetCountPerTeam; ++petOrder)
            {
                if (_petCharacterIds[teamId, petOrder] <= 0)
                {
                    return false;
                }
            }

            float cdNormalized = GetSkillCdNormalized(teamId);
            if (cdNormalized > 0.000001f){
                return false;
            }

            bool allSucceed = true;
            // The pet at the team's current order casts its own combine skill at combine offset 1;
            // its partner casts the shared show skill at level 0 at offset 2 and is passed true
            // along with the far position. Because && short-circuits, once one cast fails the
            // remaining pets do not cast.
            for (petOrder = 0; petOrder < _SetPetCountPerTeam; ++petOrder) {
                int petCharacterId = _petCharacterIds[teamId, petOrder];
                bool isRealSkill = petOrder == _currentPetOrders[teamId];
                allSucceed = allSucceed && _CastCombineSkill(petCharacterId, isRealSkill);
            }
            // Cooldowns start only when every pet has cast, so a partial cast leaves the team
            // ready to try again at once.
            if (allSucceed){
                _lastSkillCastTime[teamId] = Time.time;
                _lastCommonSkillCastTime = Time.time;
            }
            return allSucceed;
        }

        /// <summary>
        /// Fails only when the unit cannot be resolved; the cast point is the player's position
        /// plus the chosen offset, snapped by FixPoint, and the cast faces the player's rotation.
        /// </summary>
        private bool _CastCombineSkill(int PetCharacterId, bool isRealSkill)
        {
            PetUnit petUnit = _GetPetUnit(PetCharacterId);
            if (petUnit == null)
            {
                return false;
            }

            CharacterData petData = petUnit.ClientCharacter.GetCharacterData();
            int skillId = isRealSkill ? petData.PetCombineSkillId : _petShowCombineSkillId;
            int skillLevel = isRealSkill ? petData.PetCombineSkillLevel : _petShowCombineSkillLevel;
            Vector3 offset = isRealSkill ? petSystemConfig.offset_pet_combine1 : petSystemConfig.offset_pet_combine2;
            Vector3 position = NavUtility.FixPoint(AIHelper.GetCharacter(_playerUnit).GetPosition() + offset, 
                _petCharacterHeight, _nearRange);
            Quaternion rotation = AIHelper.GetCharacter(_playerUnit).GetRotation();
            petUnit.CastCombineSkill(skillId, skillLevel, position, rotation, !isRealSkill, _farPosition);
            return true;
        }

        /// <summary>
        /// Reads this team's cooldown length from the player's pet info; a character that is not a
        /// player, missing player info, or a missing skill leaves _skillCd unchanged, which is 0 at
        /// first.
        /// </summary>
        private void _RedefineCombineSkillCd(int teamId)
        {
            Client.Character.Player player = AIHelper.GetCharacter(_playerUnit) as Client.Character.Player;
            if (player != null)
            {
                PlayerInfo playerInfo = player.GetPlayerInfo();
                if (playerInfo != null)
                {
                    ConstellationCombineSkill constellationCombieSkill = playerInfo.Pets.GetCombineSkillByTeamId(teamId);
                    if (constellationCombieSkill != null)
                    {
                        _skillCd[teamId] = constellationCombieSkill.combine_skill_cooltime;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the config directly rather than through the cached property; a missing config
        /// leaves the shared length as it was.
        /// </summary>
        private void _RedefineCommonCombineSkillCd()
        {
            PetSystemConfig petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>();
            if (petSystemConfig != null)
            {
                _commmonSkillCd = petSystemConfig.pet_combine_skill_cd_time;
            }
        }

        private void _ResetCombineSkillCd(int teamId)
        {
            if (teamId >= 0 && teamId < _lastSkillCastTime.Length)
            {
                _lastSkillCastTime[teamId] = -1.0f;
            }
        }

        private void _ResetCommonCombineSkillCd()
        {
            _lastCommonSkillCastTime = -1.0f;
        }

        /// <summary>
        /// Ignores events about other players' pets by comparing the event's player character id
        /// with this unit's character. The live list is updated before branching, so the die and
        /// revive handling sees the new counts.
        /// </summary>
        private void _OnPetLiveOrDie(GameEventArgs arg)
        {
            PetLiveOrDieEventArgs eventArg = arg as PetLiveOrDieEventArgs;
            Client.Character.Character character = _playerUnit.ClientCharacter;
            if (character != null && character.ID == eventArg.playerCharacterId)
            {
                _AdjustLivePetCharacterIdList(eventArg.petCharacterId, eventArg.liveOrDie);
                if (eventArg.liveOrDie == LiveOrDie.Die)
                {
                    _OnPetDie(eventArg);
                }
                else if (eventArg.liveOrDie == LiveOrDie.Revive)
                {
                    // The revival follow-up is deferred to Tick, which runs _OnPetRevive once and
                    // clears this flag.
                    _onPetRevive = true;
                }
                else if (eventArg.liveOrDie == LiveOrDie.Live)
                {
                }
            }
        }
           
        /// <summary>
        /// With auto switching on and the dead pet being the current one (read through the player
        /// unit's pit), PetSwitchTools picks a replacement first. Then, if at least one slot
        /// resolves to a unit and none of those units is alive, the current pet is sent away and
        /// the all-die event fires with this player's character id; the scan stops at the first
        /// living pet.
        /// </summary>
        private void _OnPetDie(PetLiveOrDieEventArgs eventArg)
        {
            Client.Character.Character character = _playerUnit.ClientCharacter;
            int teamId, petOrder;
            if (_autoSwitch && _playerUnit.pit.CurrentPetCharacterId == eventArg.petCharacterId)
            { 
                PetSwitchTools.AutoSwitch(_playerUnit, out teamId, out petOrder);
            }
            bool havePets = false;
            bool allDead = true;
            for (int petIndex = PetCfg.PetIndexBeginId; petIndex <= PetCfg.PetIndexEndId; ++petIndex)
            {
                PetUnit petUnit = GetPetUnit(petIndex);
                if (petUnit == null)
                    continue;
                havePets = true;
                if (!petUnit.IsDead)
                {
                    allDead = false;
                    break;
                }
            }
            if (havePets)
            {
                if (allDead)
                {
                    _petDisappear();
                    MyFollowPetsAllDieEventArgs eventArgs = new MyFollowPetsAllDieEventArgs(character.ID);
                    GameEventManager.Instance.FireEvent(eventArgs, GameEventManager.Usage.Immediate);
                }
            }
        }

        /// <summary>
        /// With auto switching on and at least one owned pet, passes the first living pet, searched
        /// team by team and order by order, to PetSwitchTools.ForceSwitch. The all-revive event
        /// fires only when the live count equals the owned count, for example 4 owned and 4 live.
        /// </summary>
        private void _OnPetRevive()
        {
            Client.Character.Character character = _playerUnit.ClientCharacter;
            if (_autoSwitch && HavePetCount > 0)
            {
                int teamId, petOrder; 
                bool found = _findFirstTeamIdandPetOrder(out teamId, out petOrder);
                if (found)
                {
                    PetSwitchTools.ForceSwitch(_playerUnit, teamId, petOrder);
                }
            }
            if (HavePetCount > 0 && HavePetCount == LivePetCount)
            {
                MyFollowPetsAllReviveEventArgs eventArgs = new MyFollowPetsAllReviveEventArgs(character.ID);
                GameEventManager.Instance.FireEvent(eventArgs, GameEventManager.Usage.Immediate);
            }
        }

        /// <summary>
        /// Keeps the live list free of duplicates: Live and Revive add an id only once, Die removes
        /// it if present, and any other value changes nothing.
        /// </summary>
        private void _AdjustLivePetCharacterIdList(int petCharacterId, LiveOrDie liveOrDie)
        {
            if (liveOrDie == LiveOrDie.Live || liveOrDie == LiveOrDie.Revive)
            {
                if (!_livePetCharacterIdList.Contains(petCharacterId))
                {
                    _livePetCharacterIdList.Add(petCharacterId);
                }
            } 
            else  if (liveOrDie == LiveOrDie.Die)
            {
                if (_livePetCharacterIdList.Contains(petCharacterId))
                {
                    _livePetCharacterIdList.Remove(petCharacterId);
                }
            }
        }

        /// <summary>
        /// Loads the config once and caches it; if the load returns null, it is tried again on the
        /// next access.
        /// </summary>
        private PetSystemConfig petSystemConfig { get { return _petSystemConfig == null ? _petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>() : _petSystemConfig; } }

        /// <summary>
        /// Switches to the slot without checking whether it is already current, so a living current
        /// pet is sent away and brought back. Results: CantFindTargetPet for a bad slot or missing
        /// pet info, TargetPetIsDead for a dead, disappeared or destroyed pet, Success when
        /// _petSwitch returns true, otherwise Unknown; every result is reported through _FireEvent.
        /// </summary>
        public bool ForceSwitchPet(int teamId, int petOrder)
        {
            PetSwitchResult switchResult = PetSwitchResult.Unknown;
            Client.Character.Pet pet = null;
            if (_canFindTargetPet(teamId, petOrder, ref pet))
            {
                bool isCandidatePet = pet.IsDead() == false && pet.IsDisapper() == false && pet.IsDestroyed == false;
                if (isCandidatePet)
                {
                    int petCharacterId = _petCharacterIds[teamId, petOrder];
                    if (_petSwitch(petCharacterId))
                    {
                        switchResult = PetSwitchResult.Success;
                    }
                }
                else
                {
                    switchResult = PetSwitchResult.TargetPetIsDead;
                }
            }
            else
            {
                switchResult = PetSwitchResult.CantFindTargetPet;
            }
            _FireEvent(teamId, petOrder, PetSwitchWay.Force, switchResult);
            return switchResult == PetSwitchResult.Success;
        }
            
        /// <summary>
        /// Same checks and results as ForceSwitchPet, plus HasChangedAlready when the slot is the
        /// current team's current order.
        /// </summary>
        public bool TargetSwitchPet(int teamId, int petOrder)
        {
            PetSwitchResult switchResult = PetSwitchResult.Unknown;
            Client.Character.Pet pet = null;
            if (_canFindTargetPet(teamId, petOrder, ref pet))
            {
                bool isCandidatePet = pet.IsDead() == false && pet.IsDisapper() == false && pet.IsDestroyed == false;
                if (isCandidatePet)
                {
                    // _HasPetChangedAlready returns true when the slot differs from the current
                    // one, which is the case allowed to switch.
                    if (_HasPetChangedAlready(teamId, petOrder))
                    {
                        int petCharacterId = _petCharacterIds[teamId, petOrder];
                        if (_petSwitch(petCharacterId))
                        {
                            switchResult = PetSwitchResult.Success;
                        }
                    }
                    else
                    {
                        switchResult = PetSwitchResult.HasChangedAlready;
                    }
                }                
                else
                {
                    switchResult = PetSwitchResult.TargetPetIsDead;
                }
            }
            else
            {
                switchResult = PetSwitchResult.CantFindTargetPet;
            }
            _FireEvent(teamId, petOrder, PetSwitchWay.Target, switchResult);
            return switchResult == PetSwitchResult.Success;
        }

        /// <summary>
        /// Picks the first living pet in the team, order 0 before order 1, and switches to it
        /// unless it is already current. Because the search always starts at order 0, a living
        /// current pet at order 0 yields HasChangedAlready rather than a switch to order 1.
        /// petOrder stays -1 when there is no candidate, and it is still sent in the event.
        /// </summary>
        public bool HandSwitchPet(int teamId, out int petOrder)
        {
            PetSwitchResult switchResult = PetSwitchResult.Unknown;
            petOrder = -1;
            if (_findSwitchPetOrder(teamId, out petOrder))
            {
                if (_HasPetChangedAlready(teamId, petOrder))
                {
                    int petCharacterId = _petCharacterIds[teamId, petOrder];
                    if (_petSwitch(petCharacterId))
                    {
                        switchResult = PetSwitchResult.Success;
                    }
                }
                else
                {
                    switchResult = PetSwitchResult.HasChangedAlready;
                }
            }
            else
            {
                switchResult = PetSwitchResult.CantFindCandidatePet;
            }
            _FireEvent(teamId, petOrder, PetSwitchWay.Hand, switchResult);
            return switchResult == PetSwitchResult.Success;
        }

        /// <summary>
        /// Tries the teams after the current one first, wrapping round, and switches to the first
        /// living pet found; teamId and petOrder stay -1 when none is found.
        /// </summary>
        public bool AutoSwitchPet(out int teamId, out int petOrder)
        {
            PetSwitchResult switchResult = PetSwitchResult.Unknown;
            teamId = -1;
            petOrder = -1;
            if (_findSwitchTeamId(out teamId, out petOrder))
            {
                if (_HasPetChangedAlready(teamId, petOrder))
                {
                    int petCharacterId = _petCharacterIds[teamId, petOrder];
                    if (_petSwitch(petCharacterId))
                    {
                        switchResult = PetSwitchResult.Success;
                    }
                }
                else
                {
                    switchResult = PetSwitchResult.HasChangedAlready;
                }
            }
            else
            {
                switchResult = PetSwitchResult.CantFindCandidatePet;
            }
            _FireEvent(teamId, petOrder, PetSwitchWay.Auto, switchResult);
            return switchResult == PetSwitchResult.Success;
        }

        /// <summary>
        /// Hiding and unhiding keep _currentPetCharacterId, so UnhideCurrentPet brings back the
        /// same pet; TakeCurrentPetAway clears it, and after that only a switch places a pet again.
        /// </summary>
        public bool HideCurrentPet()
        {
            return _petHide();
        }

        public bool UnhideCurrentPet()
        {
            return _petUnhide();
        }

        public bool TakeCurrentPetAway()
        {
            return _petDisappear();
        }

        /// <summary>
        /// Searches team-major, skipping empty slots, for a pet that has pet info and is not dead,
        /// disappeared or destroyed.
        /// </summary>
        private bool _findFirstTeamIdandPetOrder(out int teamId, out int petOrder)
        {
            teamId = -1;
            petOrder = -1;
            for (int i = 0; i < _SetTeamCount; ++i)
            {
                for (int j = 0; j < _SetPetCountPerTeam; ++j)
                {
                    if (_petCharacterIds[i, j] == 0)
                    {
                        continue;
                    }

                    Client.Character.Pet pet = PetManager.Instance.GetPet(_petCharacterIds[i, j]);
                    bool isCandidatePet = pet != null && pet.IsDead() == false && pet.IsDisapper() == false && pet.IsDestroyed == false;
                    if (pet != null && pet.singlePetInfo != null)
                    {
                        if (isCandidatePet)
                        {
                            teamId = i;
                            petOrder = j;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts with the team after _currentTeamId: with current team 1 it tries teams 2, 0 and
        /// then 1, and with no current team (-1) it tries 0, 1, 2. When nothing is found, petOrder
        /// holds -1 from the last search.
        /// </summary>
        private bool _findSwitchTeamId(out int teamId, out int petOrder)
        {
            teamId = -1;
            petOrder = -1;
            for (int i = 0; i < _SetTeamCount; ++i)
            {
                int tempTeamId = (_currentTeamId + i + 1) % _SetTeamCount; 
                bool found = _findSwitchPetOrder(tempTeamId, out petOrder);
                if (found)
                {
                    teamId = tempTeamId;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Succeeds when the slot is in range and PetManager has a pet with pet info for it;
        /// liveness is left to the caller, which receives that pet through pet.
        /// </summary>
        private bool _canFindTargetPet(int teamId, int petOrder, ref Client.Character.Pet pet)
        {
            pet = null;
            if (teamId < 0 || teamId >= _SetTeamCount)
                return false;
            if (petOrder < 0 || petOrder >= _SetPetCountPerTeam)
                return false;
            int petCharaterId = _petCharacterIds[teamId, petOrder];
            pet = PetManager.Instance.GetPet(petCharaterId);
            if (pet != null && pet.singlePetInfo != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like _canFindTargetPet, but also requires the pet to be not dead, disappeared or
        /// destroyed, and it hands back no pet.
        /// </summary>
        private bool _canChangeTargetPet(int teamId, int petOrder)
        {
            if (teamId < 0 || teamId >= _SetTeamCount)
                return false;
            if (petOrder < 0 || petOrder >= _SetPetCountPerTeam)
                return false;
            int petCharaterId = _petCharacterIds[teamId, petOrder];
            Client.Character.Pet pet = PetManager.Instance.GetPet(petCharaterId);
            bool isCandidatePet = pet != null && pet.IsDead() == false && pet.IsDisapper() == false && pet.IsDestroyed == false;
            if (pet != null && pet.singlePetInfo != null)
            {
                if (isCandidatePet)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first order in the team whose pet has pet info and is not dead, disappeared
        /// or destroyed; slots holding 0 are skipped without a PetManager lookup.
        /// </summary>
        private bool _findSwitchPetOrder(int teamId, out int petOrder)
        {
            petOrder = -1;
            if (teamId < 0 || teamId >= _SetTeamCount)
                return false;
            for (int i = 0; i < _SetPetCountPerTeam; ++i)
            {
                if (_petCharacterIds[teamId, i] == 0)
                {
                    continue;
                }

                Client.Character.Pet pet = PetManager.Instance.GetPet(_petCharacterIds[teamId, i]);
                bool isCandidatePet = pet != null && pet.IsDead() == false && pet.IsDisapper() == false && pet.IsDestroyed == false;
                if (pet != null && pet.singlePetInfo != null)
                {
                    if (isCandidatePet)
                    {
                        petOrder = i;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when the slot is not the current pet; false only if teamId is the valid current
        /// team and petOrder is that team's current order. With no current team (-1) it is always
        /// true. Example: current team 1 with current order 0; team 1 order 0 gives false, team 1
        /// order 1 gives true.
        /// </summary>
        private bool _HasPetChangedAlready(int teamId, int petOrder)
        {
            return (!(_currentTeamId == teamId && _currentTeamId >= 0 && _currentPetOrders.Length > _currentTeamId && petOrder == _currentPetOrders[_currentTeamId]));
        }

        /// <summary>
        /// Starts a switch to the given id; ids of 0 or below do nothing and return false. The
        /// incoming id is stored and the pending flag is set, and Tick makes the pet appear once
        /// the counter runs out. A second request while one is pending replaces the incoming id
        /// without restarting the counter.
        /// </summary>
        private bool _petSwitch(int comePetCharacterId)
        {
            bool ret = false;
            if (comePetCharacterId > 0)
            {
                // With no live pets, or while an earlier switch is still waiting to appear, there is
                // nothing to send away, so the switch counts as successful without calling _petDisappear.
                ret = (LivePetCount == 0 || _switchPet) ? true : _petDisappear();
                _comePetCharacterId = comePetCharacterId;
                _switchPet = true;
                // Team, order and _comePetTeamId are worked out only when a handler is attached,
                // so ComePetTeamId keeps its old value when nobody listens.
                if (_onPetSwitch != null)
                {
                    int teamId = GetTeamId(_comePetCharacterId);
                    int petOrder = _GetPetOrder(_comePetCharacterId);
                    _comePetTeamId = teamId;
                    _onPetSwitch(teamId, petOrder);
                }
            }
            return ret;
        }

        /// <summary>
        /// Parks the current pet frozen at the far point, playing the hide effect just before the
        /// move, and records it as the leaving pet. The current id is cleared even when the unit
        /// could not be moved; returns false when there is no current pet or the move failed.
        /// </summary>
        private bool _petDisappear()
        {
            bool ret = false;
            if (_currentPetCharacterId > 0)
            {
                _leavePetCharacterId = _currentPetCharacterId;
                ret = _SetPetUnitPosition(_leavePetCharacterId, _farPosition, true,
                    (Client.Character.Pet petCharacter) => 
                    {
                        PetSystemConfig petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>();
                        if (petSystemConfig != null)
                        {
                            petCharacter.PlayEffectGFX(petSystemConfig.pet_switch_hide_effect_path, -1f, 1.0f);
                        }
                    }
                    ); 

                _currentPetCharacterId = 0;
            }
            return ret;
        }

        /// <summary>
        /// Places the incoming pet at the switch offset beside the player, snapped by FixPoint, and
        /// calls Born after placing it. The bookkeeping that follows runs whether or not the move
        /// worked: the incoming pet becomes current, its team becomes current, that team's current
        /// order is recorded, and the pending state is cleared.
        /// </summary>
        private bool _petAppear()
        {
            bool ret = false;
            if (_comePetCharacterId > 0)
            {
                Vector3 position = NavUtility.FixPoint(AIHelper.GetCharacter(_playerUnit).GetPosition() + petSystemConfig.offset_pet_switch,
                    _petCharacterHeight, _nearRange);
                ret = _SetPetUnitPosition(_comePetCharacterId, position, false,
                    null, 
                    (Client.Character.Pet petCharacter) => 
                    {
                        petCharacter.Born();
                    }
                    );

                _currentPetCharacterId = _comePetCharacterId;
                _comePetCharacterId = 0;
                _leavePetCharacterId = 0;
                int teamId = GetTeamId(_currentPetCharacterId);
                _currentPetOrders[teamId] = _GetPetOrder(_currentPetCharacterId);
                _currentTeamId = teamId;
                _comePetTeamId = -1;
                _switchPet = false;
            }
            return ret;
        }

        /// <summary>
        /// Same parking and hide effect as _petDisappear, but the pet stays current and no leaving
        /// pet is recorded.
        /// </summary>
        private bool _petHide()
        {
            bool ret = false;
            if (_currentPetCharacterId > 0)
            {
                ret = _SetPetUnitPosition(_currentPetCharacterId, _farPosition, true,
                     (Client.Character.Pet petCharacter) => 
                     {
                         PetSystemConfig petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>();
                         if (petSystemConfig != null)
                         {
                             petCharacter.PlayEffectGFX(petSystemConfig.pet_switch_hide_effect_path, -1f, 1.0f);
                         }
                     }
                    );
            }
            return ret;
        }

        /// <summary>
        /// Brings the current pet back beside the player at the switch offset and calls Born, as
        /// _petAppear does, without touching any switch state.
        /// </summary>
        private bool _petUnhide()
        {
            bool ret = false;
            if (_currentPetCharacterId > 0)
            {
                Vector3 position = NavUtility.FixPoint(AIHelper.GetCharacter(_playerUnit).GetPosition() + petSystemConfig.offset_pet_switch, 
                    _petCharacterHeight, _nearRange);
                ret = _SetPetUnitPosition(_currentPetCharacterId, position, false,
                    null,
                    (Client.Character.Pet petCharacter) => { petCharacter.Born(); }
                    );
            }
            return ret;
        }

        /// <summary>
        /// Freezing puts the unit to sleep, hides it from AI and clears HitWithOthers; unfreezing
        /// reverses these. In ladder mode the unit stays visible, in stage and active either way;
        /// otherwise those three follow the freeze flag too. The flags are applied before the pet
        /// checks, so a pet without pet info still gets them, is parked at the far point, and
        /// returns false without running before or after.
        /// </summary>
        private bool _SetPetUnitPosition(int petCharacterId, Vector3 position, bool freeze, 
            Action<Client.Character.Pet> before = null, Action<Client.Character.Pet> after = null)
        {
            PetUnit petUnit = _GetPetUnit(petCharacterId);
            if (petUnit == null)
            {
                return false;
            }

            PetUnitDescriptor descriptor = petUnit.Descriptor as PetUnitDescriptor;
            if (descriptor != null && descriptor.ladderMode)
            {
                petUnit.Visible = true;
                petUnit.InvisibleFromAI = freeze;
                petUnit.Freeze = freeze;
                petUnit.Sleep = freeze;
                petUnit.HitWithOthers = freeze ? false : true;
                petUnit.pet.IsInStage = true;
                petUnit.pet.Active = true;
            }
            else
            {
                petUnit.Visible = freeze ? false : true;
                petUnit.InvisibleFromAI = freeze;
                petUnit.Freeze = freeze;
                petUnit.Sleep = freeze;
                petUnit.HitWithOthers = freeze ? false : true;
                petUnit.pet.IsInStage = freeze ? false : true;
                petUnit.pet.Active = freeze ? false : true;
            }

            Client.Character.Pet pet = AIHelper.GetCharacter(petUnit) as Client.Character.Pet;
            if (pet == null)
            {
                return false;
            }

            if (pet.singlePetInfo == null)
            {
                pet.SetPosition(_farPosition);
                return false;
            }

            if (before != null)
            {
                before(pet);
            }
            pet.SetPosition(position);
            if (after != null)
            {
                after(pet);
            }

            return true;
        }

        /// <summary>
        /// Reports each switch attempt twice: as an immediate PetSwitchResultEventArgs game event,
        /// and, when GameEventSwitch supplies a Lua fire function, as a call to it with an empty
        /// first argument followed by the same values.
        /// </summary>
        void _FireEvent(int teamId, int petOrder, PetSwitchWay way, PetSwitchResult result)
        { 
            PetSwitchResultEventArgs eventArgs = new PetSwitchResultEventArgs(_playerUnit.ClientCharacter.ID, teamId, petOrder, way, result);
            GameEventManager.Instance.FireEvent(eventArgs, GameEventManager.Usage.Immediate);
            LuaFunction luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
            if (luaFireEvent != null)
            {
                luaFireEvent.CallAction("", _playerUnit.ClientCharacter.ID, teamId, petOrder, way, result);
            }
        }

        /// <summary>
        /// Read-only views of the switch state; CurrentPetOrders hands out the stored array itself,
        /// so writes through it change the recorded orders.
        /// </summary>
        public int CurrentPetCharacterId { get { return _currentPetCharacterId; } }
        public int ComePetCharacterId { get { return _comePetCharacterId; } }
        public int ComePetTeamId { get { return _comePetTeamId; } }
        public int LeavePetCharacterId { get { return _leavePetCharacterId; } }
        public int CurrentTeamId { get { return _currentTeamId; } }
        public int[] CurrentPetOrders { get { return _currentPetOrders; } }
        public bool AutoSwitch { get { return _autoSwitch; } set { _autoSwitch = value; } }

        /// <summary>
        /// The grid is 3 teams by 2 orders; the 1-based index mapping, GetPetIndex's not-found
        /// value of 6 and the three-element _lastSkillCastTime initializer all rely on these sizes.
        /// </summary>
        private const int _SetTeamCount = 3;
        private const int _SetPetCountPerTeam = 2;
        /// <summary>
        /// Height and range passed to NavUtility.FixPoint for every placement near the player.
        /// </summary>
        private const float _petCharacterHeight = 0.5f;
        private const float _nearRange = 2f;

        private PlayerUnit _playerUnit;
        private PetSystemConfig _petSystemConfig;
        private bool[] _initedSkillCd = new bool[_SetTeamCount];
        /// <summary>
        /// -1 means never cast, which makes the normalized cooldown 0.
        /// </summary>
        private float[] _lastSkillCastTime = new float[] { -1.0f, -1.0f, -1.0f };
        private float[] _skillCd = new float[_SetTeamCount];
        private bool _initedCommonSkillCd = false;
        private float _lastCommonSkillCastTime = -1.0f;
        private float _commmonSkillCd = 0.0f;
        /// <summary>
        /// Skill that the partner pet casts in a combine cast, always at level 0.
        /// </summary>
        public static readonly int _petShowCombineSkillId = PetCfg.PetCombineShowSkill;
        public static readonly int _petShowCombineSkillLevel = 0;

        /// <summary>
        /// Capacity only; contents come from _ResetPetLiveState and PetLiveOrDie events.
        /// </summary>
        private List<int> _livePetCharacterIdList = new List<int>(PetCfg.PetTeamSize*PetCfg.PetOrderSize);
        private List<int> _havePetCharacterIdList = new List<int>(PetCfg.PetTeamSize * PetCfg.PetOrderSize); // 拥有的离体宠物CharacterId列表，包括活着和死亡的
        private bool _onPetRevive = false;
        private Action<int, int> _onPetSwitch = null;
        private bool _autoSwitch = false;
        private int _currentPetCharacterId = 0; // 当前离体宠物CharacterId
        private int _leavePetCharacterId = 0;   // 离开宠物CharacterId
        private int _comePetCharacterId = 0;    // 进场宠物CharacterId
        private int _comePetTeamId = -1;        // 待进场宠物TeamId
        private int _currentTeamId = -1;
        private bool _switchPet = false;        // 进场动作计时
        /// <summary>
        /// Delay between a switch request and the incoming pet's appearance, advanced by the
        /// deltaTime passed to Tick.
        /// </summary>
        private Unique.Counter _petSwitchTimer = new Unique.Counter(0.5f);
        /// <summary>
        /// Last order that appeared for each team, 0 until a pet of that team appears; it decides
        /// which pet casts the real combine skill.
        /// </summary>
        private int[] _currentPetOrders = new int[_SetTeamCount];
        /// <summary>
        /// Pet character id for each team and order; 0 marks an empty slot.
        /// </summary>
        private int[,] _petCharacterIds = new int[_SetTeamCount, _SetPetCountPerTeam];
        /// <summary>
        /// Parking point for frozen pets and for units without pet info.
        /// </summary>
        private Vector3 _farPosition = new Vector3(-10240f, -10240f, -10240f);
    }
}
