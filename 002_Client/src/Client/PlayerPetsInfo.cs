/*
 * Holds one player's pet state on the client: pet teams with a master and a slave pet each, one
 * SinglePetInfo per known pet template, per-team info, three constellations, and a shapeshifting
 * pet. Sync methods fill this state from server or Lua data: per-pet details, team slots,
 * constellation stars, spells and equipment. Query methods then work on slot positions. A position
 * maps to a team and a duty, the team gives a pet id, and the pet id gives its SinglePetInfo.
 * Constellation levels are fed through PetConstellationHelper to get stat bonuses for the player
 * and for pets. ConstellationInfo stores the main-star and vice-star levels. GradeFishState is a
 * small copyable record of one feed item's state.
 */
using System;
using System.Collections.Generic;
using Metadata;
using Client.UI.Window;
using Client.UI.Controller;
using LanraRel.Bean;
using Unique.UIEngine;
using Client.Stock;
using System.Linq;

namespace Client 
{
    [Lua.Wrappable]
	public class PlayerPetsInfo
	{
		/// <summary>
		/// Sets up one PetTeam and one PetTeamInfo per configured team and one SinglePetInfo per
		/// template id known to PlayerPetsInfoManager. The constellations are created last. The
		/// capacities passed to the lists are only initial sizes; the configured counts decide how
		/// many entries are added.
		/// </summary>
		public PlayerPetsInfo(PlayerInfo playerInfo)
		{
            shapeshiftingPet = new ShapeshiftingPet();
            _petTeams = new List<PetTeam>(3);
			_petTeamInfos = new List<PetTeamInfo>(3);
			_singlePetInfoList = new List<SinglePetInfo>(32);

			_petTeamUnlock = 3;
			_constellationInfos = new List<ConstellationInfo>(3);

			_playerInfo = playerInfo;

			for (int i = 0; i < PetCfg.PetTeamCount; i++)
			{
				_petTeams.Add(new PetTeam());
				_petTeamInfos.Add(new PetTeamInfo(i, playerInfo));
			}

			List<int> petTemplateIds = PlayerPetsInfoManager.Instance.PetTemplateIds;
			for (int i = 0; i < petTemplateIds.Count; i++)
			{
				SinglePetInfo single = new SinglePetInfo(petTemplateIds[i]);
				_singlePetInfoList.Add(single);
			}

			_InitConstellation();
		}

		public ConstellationInfo GetConstellationInfo(PetCareerEnum petCareer)
		{
			return _GetConstellationInfo(petCareer);
		}

		public StatUpList GetConstellationPlayerStats()
		{
			return _GetConstellationPlayerStats();
		}

		public StatUpList GetConstellationPetStats(PetCareerEnum petCareer)
		{
			return _GetConstellationPetStats(petCareer);
		}

		/// <summary>
		/// Creates constellations in index order. ConstellationInfo derives its career from the
		/// index, so list position i is the constellation whose career value is 1 &lt;&lt; i.
		/// </summary>
		protected void _InitConstellation()
		{
			for (int i = 0; i < PetCfg.PetConstellationNum; i++)
			{
				_constellationInfos.Add(new ConstellationInfo(i));
			}
		}

		/// <summary>
		/// Pairs constellations with transmitted bless entries by position and stops at the shorter
		/// list. If fewer entries arrive, the remaining constellations keep their earlier values.
		/// </summary>
		protected void _SyncConstellation(List<PetBlessSpiritTransmission> petBless)
		{
			for (int i = 0; i < _constellationInfos.Count && i < petBless.Count; i++)
			{
				_constellationInfos[i].Sync(petBless[i]);
			}
		}

		/// <summary>
		/// Swaps the level and the active flag between two vice-star positions, which may lie in
		/// the same or in different constellations. All four values are read before anything is
		/// written, so neither side sees a half-swapped value.
		/// </summary>
		protected bool _ExchangeViceStar(PetCareerEnum petCareer1, int viceStarPosition1, PetCareerEnum petCareer2, int viceStarPosition2)
		{
			ConstellationInfo constellation1 = _GetConstellationInfo(petCareer1);
			ConstellationInfo constellation2 = _GetConstellationInfo(petCareer2);
			if (constellation1 != null && constellation2 != null)
			{
				int viceStarLevel1 = constellation1.GetViceStarLevel(viceStarPosition1);
				int viceStarLevel2 = constellation2.GetViceStarLevel(viceStarPosition2);

				bool viceStarActive1 = constellation1.GetViceStarActive(viceStarPosition1);
				bool viceStarActive2 = constellation2.GetViceStarActive(viceStarPosition2);

				// Each Set call sits on the left of &&, so it runs even after an earlier one
				// failed. The result is true only if all four writes succeeded.
				bool result = true;
				result = constellation1.SetViceStarLevel(viceStarPosition1, viceStarLevel2) && result;
				result = constellation2.SetViceStarLevel(viceStarPosition2, viceStarLevel1) && result;
				result = constellation1.SetViceStarActive(viceStarPosition1, viceStarActive2) && result;
				result = constellation2.SetViceStarActive(viceStarPosition2, viceStarActive1) && result;

				return result;
			}
			return false;
		}

		protected void _ResetConstellationSystem()
		{
			_constellationInfos.ForEach((item) => { item.Reset();});
		}

		/// <summary>
		/// Returns null unless the list holds exactly PetConstellationNum entries, or when the
		/// career is not one of the three handled here. Mapping: Wild gives slot 0, Element slot 1,
		/// Survive slot 2.
		/// </summary>
		protected ConstellationInfo _GetConstellationInfo(PetCareerEnum petCareer)
		{
			if (_constellationInfos.Count == PetCfg.PetConstellationNum)
			{
				switch (petCareer)
				{
					case PetCareerEnum.Wild:
						return _constellationInfos[0];
					case PetCareerEnum.Element:
						return _constellationInfos[1];
					case PetCareerEnum.Survive:
						return _constellationInfos[2];
				}
			}
			return null;
		}

		/// <summary>
		/// Adds up the player-side bonus of every constellation. Each one's career is taken as 1
		/// &lt;&lt; i, so index 0, 1 and 2 give career values 1, 2 and 4.
		/// </summary>
		protected StatUpList _GetConstellationPlayerStats()
		{
			StatUpList sum = new StatUpList();
			for (int i = 0; i < _constellationInfos.Count; i++)
			{
				ConstellationInfo constellationInfo = _constellationInfos[i];
				int mainStarLevel = constellationInfo.GetMainStarLevel();
				List<int> viceStartLevels = constellationInfo.GetViceStarLevels();
				PetCareerEnum petCareer = (PetCareerEnum)(1 << i);
				StatUpList finalStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Player, petCareer, mainStarLevel, viceStartLevels);
				sum = PetConstellationHelper.GetStatUpListSum(sum, finalStatUpList);
			}
			return sum;
		}

		/// <summary>
		/// Callers must pass a career that _GetConstellationInfo can resolve, because the result is
		/// dereferenced without a check.
		/// </summary>
		protected StatUpList _GetConstellationPetStats(PetCareerEnum petCareer)
		{
			ConstellationInfo constellationInfo = _GetConstellationInfo(petCareer);
			int mainStarLevel = constellationInfo.GetMainStarLevel();
			List<int> viceStartLevels = constellationInfo.GetViceStarLevels();
			return PetConstellationHelper.GetFinalStatUpList(CharacterType.Pet, petCareer, mainStarLevel, viceStartLevels);
		}

		/// <summary>
		/// Looks only at the first constellation: true once its main star level is above zero, and
		/// false when no constellations exist.
		/// </summary>
		public bool IsMainStarActive
		{
			get
			{
				if (_constellationInfos.Count > 0)
				{
					int mainStarLevel = _constellationInfos[0].GetMainStarLevel();
					return mainStarLevel > 0;
				}
				return false;
			}
		}

		/// <summary>
		/// Disposes each PetTeamInfo before the list is cleared, so every team info is released
		/// exactly once.
		/// </summary>
		public virtual void Dispose()
		{
			for (int i = 0; i < _petTeamInfos.Count; i++)
			{
				_petTeamInfos[i].Dispose();
			}
			_petTeams.Clear();
			_petTeamInfos.Clear();
			_singlePetInfoList.Clear();
			shapeshiftingPet = null;
			_playerInfo = null;
		}

		/// <summary>
		/// Writes the pet into team 0's master slot. If that pet has no detail yet, a PetDetail is
		/// created and the pet is marked owned. Level, star (taken from quality) and gradation are
		/// then overwritten, and CombatPower is fixed at 1.
		/// </summary>
		public void SetSyncPetInfo(int masterPetId, int petlevel, int petGradation, int petQuality)
		{
			_petTeams[0].MasterPetId = masterPetId;
			SinglePetInfo singlePetInfo = GetSinglePetInfo(masterPetId);
			if (singlePetInfo != null)
			{
				if (singlePetInfo.Detail == null)
				{
					singlePetInfo.Owned = true;
					singlePetInfo.Detail = new PetDetail(masterPetId);
				}
				singlePetInfo.Detail.level = petlevel;
				singlePetInfo.Detail.star = petQuality;
				singlePetInfo.Detail.gradation = petGradation;
				singlePetInfo.Detail.CombatPower = 1;
			}
		}

		/// <summary>
		/// Copies another role's full pet state in a set order: team slots, the shapeshifting fish,
		/// per-pet details, constellations, spells, then equipment. Team entries that come back
		/// null leave the local team unchanged.
		/// </summary>
		public void SetSyncPetInfo(LuaOtherRolePetInfo luaOtherRolePetInfo)
		{
			for (int i = 0; i < PetCfg.PetTeamCount; i++)
			{
				PetTeam petTeam = luaOtherRolePetInfo.petTeams.Get(i);
				if (petTeam != null)
				{
					_petTeams[i].MasterPetId = petTeam.MasterPetId;
					_petTeams[i].SlavePetId = petTeam.SlavePetId;
				}
			}
			shapeshiftingPet.SyncFishInfo(luaOtherRolePetInfo.fishId, 1); // 强制同步
			// Pet ids not found among the known templates are logged and skipped. Details are
			// created on first sight and marked owned, then synced from the Lua data.
			for (int i = 0; i < luaOtherRolePetInfo.petInfos.Count(); i++)
			{
				LuaPetInfo luapet = luaOtherRolePetInfo.petInfos.Get(i);
				SinglePetInfo singlePetInfo = GetSinglePetInfo(luapet.petId);
				if (singlePetInfo == null)
				{
					Console.Error.WriteLine("错误的宠物id：" + luapet.petId);
					continue;
				}
				if (singlePetInfo.Detail == null)
				{
					singlePetInfo.Owned = true;
					singlePetInfo.Detail = new PetDetail(luapet.petId);
				}
				singlePetInfo.Detail.SyncData(luapet);
			}
			// Lua constellation entry i is turned into a career through PetConstellationHelper and
			// copied into the matching local constellation.
			for (int i = 0; i < luaOtherRolePetInfo.petConstellationInfos.Count(); i++)
			{
				ConstellationInfo info = luaOtherRolePetInfo.petConstellationInfos.Get(i);
				PetCareerEnum petCareer = PetConstellationHelper.GetPetCareerEnum(i);
				ConstellationInfo constellationInfo = GetConstellationInfo(petCareer);
				constellationInfo.SyncConstellationInfo(info);
			}

			// 宠物技能
			if (luaOtherRolePetInfo.petSpellInfos != null)
			{
				// Spell entries come two per team: team i uses entries 2i and 2i+1 and equips them
				// into slots 2i+1 and 2i+2. For example, team 1 reads entries 2 and 3 into slots 3
				// and 4. Entries that are missing or have an id of 0 or less are skipped.
				for (int i = 0; i < 3; ++i)
				{
					int index = i * 2;
					LuaPetSpellInfo luaPetSpellInfo = luaOtherRolePetInfo.petSpellInfos.Get(index);
					if (luaPetSpellInfo != null && luaPetSpellInfo.id > 0)
					{
						_petTeamInfos[i].SetSpell(luaPetSpellInfo.id, luaPetSpellInfo.number, luaPetSpellInfo.star);
						_petTeamInfos[i].EquipSpell(luaPetSpellInfo.id, index + 1);
					}

					int index2 = index + 1;
					LuaPetSpellInfo luaPetSpellInfo2 = luaOtherRolePetInfo.petSpellInfos.Get(index2);
					if (luaPetSpellInfo2 != null && luaPetSpellInfo2.id > 0)
					{
						_petTeamInfos[i].SetSpell(luaPetSpellInfo2.id, luaPetSpellInfo2.number, luaPetSpellInfo2.star);
						_petTeamInfos[i].EquipSpell(luaPetSpellInfo2.id, index2 + 1);
					}
				}

				// 都告诉技能栏，重建
				_playerInfo.SpellShelf.RebuildPetSlots();
			}

			// 宠物装备
			if (luaOtherRolePetInfo.petEquipInfos != null)
			{
				for (int i = 0; i < luaOtherRolePetInfo.petEquipInfos.Count(); ++i)
				{
					LuaOneTeamPetEquipInfo teamEquipInfo = luaOtherRolePetInfo.petEquipInfos.Get(i);
					if (teamEquipInfo != null)
					{
						// Each team's equip info carries two entries, op 0 and op 1. Each one
						// gives an equip position and an item id that are passed straight to the
						// team info.
						for (int op = 0; op < 2; ++op)
						{
							int equipPos = teamEquipInfo.GetEquipPose(op);
							int equipItemId = teamEquipInfo.GetBagItem(op);
							_petTeamInfos[i].SyncOtherRolePetEquip(equipPos, equipItemId);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns 0 when the team id is out of range or the duty is neither Master nor Slave.
		/// Callers treat 0 as an empty slot.
		/// </summary>
		public int GetPetIdByTeamDuty(int teamId, PetDutyEnum duty)
		{
			if (teamId < _petTeams.Count && teamId >= 0)
			{
				if (duty == PetDutyEnum.Master)
				{
                    return _petTeams[teamId].MasterPetId;
				}
				else if (duty == PetDutyEnum.Slave)
				{
                    return _petTeams[teamId].SlavePetId;
				}
			}
			return 0;
		}

		public PetDutyEnum GetTeamDutyByPetId(int petId)
		{
			int petIndex = GetPetIndexByPetId(petId);
			return PetTeamHelper.GetPetDutyByPetIndex(petIndex);
		}

		public int GetPetIdByPetIndex(int petIndex)
		{
			int teamId = PetTeamHelper.GetTeamIdByPetIndex(petIndex);
			PetDutyEnum duty = PetTeamHelper.GetPetDutyByPetIndex(petIndex);
			return GetPetIdByTeamDuty(teamId, duty);
		}

		/// <summary>
		/// Positions are 1-based, with each team taking PetTeamPetNum positions: master at
		/// i*PetTeamPetNum+1, slave at +2. With PetTeamPetNum of 2, team 1's slave is position 4.
		/// An id that is found nowhere yields Count*PetTeamPetNum+1; with 3 teams and PetTeamPetNum
		/// of 2, that is 7.
		/// </summary>
		public int GetPetIndexByPetId(int petId)
		{
			int index = 0;
			for (int i = 0; i < _petTeams.Count; i++)
			{
				if (petId == _petTeams[i].MasterPetId)
				{
					return (i * PetCfg.PetTeamPetNum) + 1;
				}
				else if (petId == _petTeams[i].SlavePetId)
				{
					return (i * PetCfg.PetTeamPetNum) + 2;
				}
				index += 1;
			}
			return (index * PetCfg.PetTeamPetNum) + 1;
		}

		/// <summary>
		/// Checks every team without stopping early, so if the id is in several teams the last one
		/// wins. Returns -1 when no team holds it.
		/// </summary>
		public int GetTeamIdByPetId(int petId)
		{
			int teamId = -1;
			for (int i = 0; i < _petTeams.Count; i++)
			{
				if (petId == _petTeams[i].MasterPetId || petId == _petTeams[i].SlavePetId)
				{
					teamId = i;
				}
			}
			return teamId;
		}

		public PetTeamInfo GetPetTeamInfo(int teamId)
		{
			if (teamId >= 0 && teamId < _petTeamInfos.Count)
			{
				return _petTeamInfos[teamId];
			}
			return null;
		}

        public virtual SinglePetInfo GetSinglePetInfo(int teamId, PetDutyEnum duty)
		{
			int petId = GetPetIdByTeamDuty(teamId, duty);

            return GetSinglePetInfo(petId);
		}

        /// <summary>
        /// Linear search over the template list. An id of 0 never matches, so empty slots resolve
        /// to null.
        /// </summary>
        public virtual SinglePetInfo GetSinglePetInfo(int petId)
        {
            for (int i = 0; i < _singlePetInfoList.Count; i++)
            {
                if (petId != 0 && petId == _singlePetInfoList[i].PetId)
                {
                    return _singlePetInfoList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Produces one entry per follow position from PetIndexBeginId to FollowPetNum inclusive.
        /// Empty positions add 0, so the list length does not depend on how many pets are deployed.
        /// </summary>
        public List<int> GetFollowPetIdList()
        {
            List<int> petIds = new List<int>();
            for (int petIndex = PetCfg.PetIndexBeginId; petIndex <= PetCfg.FollowPetNum; ++petIndex)
            {
                int petId = GetPetIdByPetIndex(petIndex);
                petIds.Add(petId);
            }
            return petIds;
        }

		public bool IsFollowPet(int petId)
		{
			return GetTeamIdByPetId(petId) >= 0;
		}

        /// <summary>
        /// True as soon as any follow position holds a pet id above zero.
        /// </summary>
        public bool HasFollowPet()
        {
            for (int petIndex = PetCfg.PetIndexBeginId; petIndex <= PetCfg.FollowPetNum; ++petIndex)
            {
                int petId = GetPetIdByPetIndex(petIndex);
                if (petId > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Visits every position up to PetIndexEndId. A team id is collected when a slot is
        /// unlocked but empty, and each team appears once, in order of its first vacant slot.
        /// </summary>
        public List<int> GetVacancyPetTeamIds()
        {
            List<int> vacancyPetTeamIds = new List<int>();
            for (int petIndex = PetCfg.PetIndexBeginId; petIndex <= PetCfg.PetIndexEndId; ++petIndex)
            {
                bool petUnlock = UIPetsUnlockTools.GetPetUnlock(petIndex);
                if (petUnlock)
                {
                    int petId = GetPetIdByPetIndex(petIndex);
                    if (petId <= 0)
                    {
                        int teamId = PetTeamHelper.GetTeamIdByPetIndex(petIndex);
                        if (!vacancyPetTeamIds.Contains(teamId))
                        {
                            vacancyPetTeamIds.Add(teamId);
                        }
                    }
                }
            }
            return vacancyPetTeamIds;
        }

		public ConstellationCombineSkill GetCombineSkillByPetId(int petId)
		{
			int teamId = GetTeamIdByPetId(petId);
			return GetCombineSkillByTeamId(teamId);
		}

		/// <summary>
		/// Returns null for an out-of-range team. Otherwise the combined skill is looked up from
		/// the team's master and slave ids.
		/// </summary>
		public ConstellationCombineSkill GetCombineSkillByTeamId(int teamId)
		{
			if (teamId >= 0 && teamId < _petTeams.Count)
			{
                PetTeam petTeam = _petTeams[teamId];
                return PetCombineSkillHelper.GetPetCombineSkill(this, petTeam.MasterPetId, petTeam.SlavePetId);
			}
			return null;
		}

		/// <summary>
		/// Maps the unweighted follow-pet combat power to a resonance entry. Returns 0 when no
		/// entry matches.
		/// </summary>
		public int GetResonanceId()
		{
            long combatPower = GetCombatPowerPure();
            PlayerPetResonance playerPetResonance = PlayerPetResonanceHelper.GetPlayerPetResonance(combatPower);
            return playerPetResonance != null ? playerPetResonance.id : 0;
        }

        /// <summary>
        /// Adds up the raw CombatPower of each follow position. Empty slots and pets without
        /// details add nothing.
        /// </summary>
        public long GetCombatPowerPure()
        {
            long combatPower = 0;
            for (int petIndex = PetCfg.PetIndexBeginId; petIndex <= PetCfg.FollowPetNum; ++petIndex)
            {
                int petId = GetPetIdByPetIndex(petIndex);
                SinglePetInfo singlePetInfo = GetSinglePetInfo(petId);
                if (singlePetInfo == null || singlePetInfo.Detail == null)
                {
                    continue;
                }
                long combatPowerThisPet = singlePetInfo.Detail.CombatPower;
                combatPower += combatPowerThisPet;
            }
            return combatPower;
        }

        /// <summary>
        /// Like GetCombatPowerPure, but each pet's power is scaled by the rate template keyed by
        /// its position. A pet with power 1000 at a position with rate 0.5 adds 500. Positions
        /// without a rate template add nothing.
        /// </summary>
        public float GetCombatPower()
        {
            float combatPower = 0;
            for (int petIndex = PetCfg.PetIndexBeginId; petIndex <= PetCfg.FollowPetNum; ++petIndex)
            {
                int petId = GetPetIdByPetIndex(petIndex);
                SinglePetInfo singlePetInfo = GetSinglePetInfo(petId);
                if (singlePetInfo == null || singlePetInfo.Detail == null)
                {
                    continue;
                }
                PetCombatPowerRateTemplate petCombatPowerRate = MetadataManager.Instance.GetTemplate<PetCombatPowerRateTemplate>(petIndex);
                if (petCombatPowerRate != null)
                {
                    float combatPowerThisPet = singlePetInfo.Detail.CombatPower * petCombatPowerRate.rate;
                    combatPower += combatPowerThisPet;
                }
            }
            return combatPower;
        }

        /// <summary>
        /// Delegates to the pets main UI controller and returns false when that controller is not
        /// available.
        /// </summary>
        public bool MatchPetGuideIdToLeftGrid(int petId, int gridIdx)
        {
            UIPetsMainController petsMainController = UIControllerManager.Instance.GetController<UIPetsMainController>();

            return petsMainController != null && petsMainController.MatchPetGuideIdToLeftGrid(petId, gridIdx);
        }

        /// <summary>
        /// Same as MatchPetGuideIdToLeftGrid: false when the pets main controller is absent.
        /// </summary>
        public bool IsPetInLeftGrid(int petId, int gridIdx)
        {
            UIPetsMainController petsMainController = UIControllerManager.Instance.GetController<UIPetsMainController>();

            return petsMainController != null && petsMainController.IsPetInLeftGrid(petId, gridIdx);
        }

        /// <summary>
        /// Returns the live list, so changes made by callers act on this object's state.
        /// </summary>
        public List<SinglePetInfo> SinglePetInfoList
        {
            get { return _singlePetInfoList; }
        }
        public List<PetTeam> PetTeams
        {
            get { return _petTeams; }
        }

		public int CurrentPetTeam
        {
            get { return _currentPetTeam; }
            set { _currentPetTeam = value;}
        }
        public int FirstPetId
        {
			get { return GetPetIdByPetIndex(PetCfg.PetIndexBeginId); }
        }
        public int GetPetId(int teamId, PetDutyEnum duty) { return GetPetIdByTeamDuty(teamId, duty); }
        public int GetPetPositionById(int petId) { return GetPetIndexByPetId(petId); }
        public int GetPetIdByPos(int petIndex) { return GetPetIdByPetIndex(petIndex); }
        /// <summary>
        /// Resolves the position to a team and a duty, then to the pet. Returns -1 when the slot is
        /// empty or the pet is unknown.
        /// </summary>
        public int GetPetQualityByPos(int petIndex)
        {
            int teamId = PetTeamHelper.GetTeamIdByPetIndex(petIndex);
            PetDutyEnum duty = PetTeamHelper.GetPetDutyByPetIndex(petIndex);
            SinglePetInfo info = GetSinglePetInfo(teamId, duty);
            if (info == null)
                return -1;
            return info.quality;
        }
        /// <summary>
        /// Returns -1 when the id is 0 or not a known template.
        /// </summary>
        public int GetPetQualityById(int petId)
        {
            SinglePetInfo info = GetSinglePetInfo(petId);
            if (info == null)
                return -1;
            return info.quality;
        }

        public bool IsFollowingMaster(int petId) { return IsFollowPet(petId);}

		protected List<ConstellationInfo> _constellationInfos;

        public ShapeshiftingPet shapeshiftingPet;

		protected List<PetTeam> _petTeams;
		protected List<PetTeamInfo> _petTeamInfos;
		protected List<SinglePetInfo> _singlePetInfoList;

		/// <summary>
		/// Set to 3 in the constructor and not read by the code here.
		/// </summary>
		protected int _petTeamUnlock;
		protected int _currentPetTeam;

		protected PlayerInfo _playerInfo;
	}

    [Lua.Wrappable]
	public class ConstellationInfo
	{
		/// <summary>
		/// Fills both vice-star lists to PetConstellationVicePositionNum entries, inactive and at
		/// level 0, so that later index-based access needs no resizing. The career value is 1
		/// &lt;&lt; index.
		/// </summary>
		public ConstellationInfo(int index)
		{
			_viceStarActives = new List<bool>(6);
			_viceStarLevels = new List<int>(6);

			for (int i = 0; i < PetCfg.PetConstellationVicePositionNum; i++)
			{
				_viceStarActives.Add(false);
				_viceStarLevels.Add(0);
			}

			_index = index;
			_petCareer = (PetCareerEnum)(1 << _index);
		}

		/// <summary>
		/// A vice star counts as active only when its transmitted value is exactly 1; any other
		/// value clears it. Arrays are copied up to the shorter length, and positions beyond it
		/// keep their old values.
		/// </summary>
		public void Sync(PetBlessSpiritTransmission petBlessSpirit)
		{
			_mainStarLevel = petBlessSpirit.blessLevel;
			_usedTalentNum = petBlessSpirit.usedTalentNum;
			List<int> petBlessSpiritActives = petBlessSpirit.petBlessSpiritActives;
			for (int i = 0; i < _viceStarActives.Count && i < petBlessSpiritActives.Count; i++)
			{
				_viceStarActives[i] = petBlessSpiritActives[i] == 1 ? true : false;
			}
			List<int> petBlessSpiritLevels = petBlessSpirit.petBlessSpiritLevels;
			for (int i = 0; i < _viceStarLevels.Count && i < petBlessSpiritLevels.Count; i++)
			{
				_viceStarLevels[i] = petBlessSpiritLevels[i];
			}
		}

		/// <summary>
		/// Copies another instance's fields directly, truncating to the shorter vice list just as
		/// Sync does.
		/// </summary>
		public void SyncConstellationInfo(ConstellationInfo info)
		{
			_mainStarLevel = info._mainStarLevel;
			_usedTalentNum = info._usedTalentNum;
			for (int i = 0; i < _viceStarActives.Count && i < info._viceStarActives.Count; i++)
			{
				_viceStarActives[i] = info._viceStarActives[i];
			}
			for (int i = 0; i < _viceStarLevels.Count && i < info._viceStarLevels.Count; i++)
			{
				_viceStarLevels[i] = info._viceStarLevels[i];
			}
		}

		public int GetMainStarLevel()
		{
			return _mainStarLevel;
		}

		public void SetMainStarLevel(int blessLevel)
		{
			_mainStarLevel = blessLevel;
		}

		/// <summary>
		/// Returns the main level, the used talent count and every vice star to the state set up by
		/// the constructor.
		/// </summary>
		public void Reset()
		{
			_mainStarLevel = 0;
			_usedTalentNum = 0;
			for (int i = 0; i < _viceStarActives.Count; i++)
			{
				_viceStarActives[i] = false;
			}
			for (int i = 0; i < _viceStarLevels.Count; i++)
			{
				_viceStarLevels[i] = 0;
			}
		}

		public int GetUsedTalentNum()
		{
			return _usedTalentNum;
		}

		public void SetUsedTalentNum(int usedTalentNum)
		{
			_usedTalentNum = usedTalentNum;
		}

		/// <summary>
		/// Each slave career owns two adjacent vice positions: Wild positions 0 and 1, Element 2
		/// and 3, Survive 4 and 5. With levels 2 and 3 at positions 0 and 1, Wild yields 5.
		/// </summary>
		public int GetSumViceStarLevel(PetCareerEnum slavePetCareer)
		{
			int index1 = -1;
			int index2 = -1;

			switch (slavePetCareer)
			{
				case PetCareerEnum.Wild:
					{
						index1 = 0;
						index2 = 1;
					}
					break;
				case PetCareerEnum.Element:
					{
						index1 = 2;
						index2 = 3;
					}
					break;
				case PetCareerEnum.Survive:
					{
						index1 = 4;
						index2 = 5;
					}
					break;
			}

			return GetViceStarLevel(index1) + GetViceStarLevel(index2);
		}

		/// <summary>
		/// Positions at or beyond the list length read as inactive.
		/// </summary>
		public bool GetViceStarActive(int viceStarPosition)
		{
			return _viceStarActives.Count > viceStarPosition && _viceStarActives[viceStarPosition];
		}

		/// <summary>
		/// Returns false, changing nothing, when the position is at or beyond the list length.
		/// _ExchangeViceStar relies on this result.
		/// </summary>
		public bool SetViceStarActive(int viceStarPosition, bool active)
		{
			if (_viceStarActives.Count > viceStarPosition)
			{
				_viceStarActives[viceStarPosition] = active;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Positions at or beyond the list length read as level 0.
		/// </summary>
		public int GetViceStarLevel(int viceStarPosition)
		{
			if (_viceStarLevels.Count > viceStarPosition)
			{
				return _viceStarLevels[viceStarPosition];
			}
			return 0;
		}

		/// <summary>
		/// Returns the internal list itself, so changes made by the caller change this
		/// constellation.
		/// </summary>
		public List<int> GetViceStarLevels()
		{
			return _viceStarLevels;
		}

		public bool SetViceStarLevel(int viceStarPosition, int spiritLevel)
		{
			if (_viceStarLevels.Count > viceStarPosition)
			{
				_viceStarLevels[viceStarPosition] = spiritLevel;
				return true;
			}
			return false;
		}

		public PetCareerEnum petCareer
		{
			get { return _petCareer; }
		}

		public int Index
		{
			get { return _index; }
		}

		private int _index;
		private PetCareerEnum _petCareer;
		protected int _mainStarLevel;
		protected int _usedTalentNum;
		protected List<bool> _viceStarActives;
		protected List<int> _viceStarLevels;
	}

    [Lua.Wrappable]
	public class GradeFishState
	{
		/// <summary>
		/// Feed state for one item; the instance can be reset and copied.
		/// </summary>
		public int ItemId;
		public int FeedLevel;
		public bool Feeded;
		public int FeedCount;
		public StockItem StockItem;
		public int ItemNum;
		public bool CanFeed;

		public GradeFishState()
		{
			
		}

		/// <summary>
		/// Clears every field except FeedCount, which keeps its value.
		/// </summary>
		public void Reset()
		{
			ItemId = 0;
			FeedLevel = 0;
			Feeded = false;
			StockItem = null;
			ItemNum = 0;
			CanFeed = false;
		}

		/// <summary>
		/// Copies all seven fields. StockItem is a reference assignment, so the clone and the
		/// original share the same StockItem object.
		/// </summary>
		public GradeFishState DeepClone()
		{
			GradeFishState cloned = new GradeFishState();
			cloned.ItemId = ItemId;
			cloned.FeedLevel = FeedLevel;
			cloned.Feeded = Feeded;
			cloned.FeedCount = FeedCount;
			cloned.StockItem = StockItem;
			cloned.ItemNum = ItemNum;
			cloned.CanFeed = CanFeed;
			return cloned;
		}

		/// <summary>
		/// The label fededLevel prints the Feeded flag, not a level.
		/// </summary>
		public override string ToString()
		{
			return string.Format("id:{0},feedLevel:{1},itemNum:{2},fededLevel:{3},can:{4}", ItemId.ToString(),FeedLevel.ToString(),ItemNum.ToString(),Feeded.ToString(),CanFeed.ToString());
		}

		/// <summary>
		/// Returns null without a lookup when ItemId is 0 or negative.
		/// </summary>
		public ItemBaseTemplate GetTemplate()
		{
			if (ItemId > 0)
			{
				return ItemBaseTemplate.GetTemplate(ItemId);
			}
			return null;
		}
	}
}
