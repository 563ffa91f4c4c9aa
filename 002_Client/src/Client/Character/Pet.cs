/*
 * Pet character that takes its stats, skills and model from a SinglePetInfo, an optional
 * PetTeamInfo and the owning Player. SetPetInfo detaches from the previous info objects and
 * subscribes to the new ones, so star, level, gradation, equipment and spell changes each trigger
 * RebuildCharacterData(false); a null info clears the character instead. The _RebuildCharacterData
 * override fills CharacterData from PetStatUtility, picks a skill group from the star template,
 * and adds equipment and item set skills. It then loads the model, recreates the skills through
 * ReloadSkill and runs the base rebuild. The class also adds timed health regeneration while
 * resting, and a clone mode that swaps skills and model to those of another pet id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.Skill;
using Unique.FSM;
using Client.Stock;
using Lua;

namespace Client.Character
{
    [Wrappable]
    public class Pet : Character
    {
        protected SinglePetInfo _singlePetinfo;
		protected PetTeamInfo _petTeamInfo;
        protected Player _player;

		protected bool _UseShapeMode; // 只有创角用的是真实数据显示

        /// <summary>
        /// _skillList holds equipment and spell passives, and _petOwnSkillList holds the star skill
        /// group and combine skills; ReloadSkill creates skills from both.
        /// </summary>
        private PlayerSkillList _skillList;
        private PetSpecialSkillList _petOwnSkillList;
        /// <summary>
        /// Per-set piece counts gathered from equipped items, cleared and refilled on each
        /// equipment skill rebuild.
        /// </summary>
        private List<ItemsetCount> _itemsets;

        // restore health
        private bool _initRestoreHealth;
        /// <summary>
        /// Regeneration runs only while _haveARest is true; the counter measures one period, and
        /// _restoreHealthPercent is the fraction of max health added per period.
        /// </summary>
        private bool _haveARest;
        private Counter _restoreHealthCounter;
        private float _restoreHealthPercent;
        /// <summary>
        /// Any value above 0 switches AI, model and clone skill lookups to that pet's templates;
        /// _RebuildCharacterData resets it to 0.
        /// </summary>
        private int _transformPetId = 0; // 宠物通过克隆技能变身了谁

        /// <summary>
        /// Regeneration defaults to 10% per period with a counter limit of 1 until
        /// _InitRestoreHealth finds a PetSystemConfig.
        /// </summary>
        public Pet()
        {
            _UseShapeMode = true;
            _skillList = new PlayerSkillList();
            _petOwnSkillList = new PetSpecialSkillList();
            _itemsets = new List<ItemsetCount>(6);

            // restore health data
            _restoreHealthCounter = new Counter(1f);
            _restoreHealthPercent = 0.10f;

            _RebuildPetAnimData();
        }

        /// <summary>
        /// Wraps the id in a new SinglePetInfo with no player or team info, so no team events are
        /// subscribed and the player-based properties return their fallbacks.
        /// </summary>
        public Pet(int petId) : this()
        {
            SinglePetInfo info = new SinglePetInfo(petId);
            SetPetInfo(info, null, null);
        }

        [System.Obsolete("will be replaced by SetPetInfo(3 parameter)")]
        public void SetPetInfo(Player player, SinglePetInfo singlePetInfo)
        {
            SetPetInfo(singlePetInfo, player, null);
        }

        /// <summary>
        /// Order matters: _RemoveOldData detaches handlers from the current objects before
        /// _AddNewData stores and subscribes to the new ones, so passing the same objects again
        /// still leaves exactly one subscription each. This does not rebuild stats itself, except
        /// that a null singlePetInfo clears the character.
        /// </summary>
        public void SetPetInfo(SinglePetInfo singlePetInfo, Player player, PetTeamInfo petTeamInfo)
        {
            _RemoveOldData();
            _AddNewData(player, singlePetInfo, petTeamInfo);
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);

            _TickRestoreHealth(deltaTime);
        }

        public override void Destroy()
        {
            // Passing nulls detaches all info events and clears the FSM, model, skills and status
            // before the base teardown.
            SetPetInfo(null, null, null);
            base.Destroy();
        }

        public void Exile()
        {
			// Moves the pet to a fixed far-away point instead of hiding or destroying it.
			SetPosition(new Vector3(-10240f, -10240f, -10240f));
        }

		public virtual int GetAiId()
		{
			return GetAiId(PetAiEnum.Common);
		}

		/// <summary>
		/// While transformed, the AI id comes from the clone pet's ai_list, indexed by the enum's
		/// integer value; for example, index 1 with a one-entry list returns -1. Otherwise the pet
		/// info answers, and -1 means no AI id is available.
		/// </summary>
		public virtual int GetAiId(PetAiEnum petAiEnum)
		{
			if(_transformPetId > 0)
			{
				Metadata.PetTemplate template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(_transformPetId);
				int idx = (int)petAiEnum;
				if(null != template && template.ai_list.Count > idx)
					return template.ai_list[idx];
				else
					return -1;
			}
			else 
			{
				if(null != _singlePetinfo)
					return _singlePetinfo.GetAiId(petAiEnum);
				else
					return -1;
			}             
		}

        public void RebuildLadderMode()
        {
            // Overrides the damage reduction set by _RebuildPetBaseData with a base of 0; any
            // later full rebuild redefines it from the pet's stats, so this must be applied again
            // after rebuilds.
            CharacterData data = GetCharacterData();
            data.DamageReduction.Redefine(0.0f, 1f, 0.0f);
        }

        public override float GetVariableValue(string key)
        {
            return base.GetVariableValue(key);
        }

		public override bool ShouldDisappear()
		{
			return false;
		}

        #region Private/Protected Method

        /// <summary>
        /// Detaches the same handlers that _AddNewData attached, so events from a swapped-out pet
        /// info or team info no longer rebuild this pet; all three references end up null.
        /// </summary>
        private void _RemoveOldData()
        {
			if(null != _singlePetinfo)
			{
				if(_singlePetinfo.Detail != null)
				{
					_singlePetinfo.Detail.OnStarUp -= _HandleOnPetDetailChanged;
					_singlePetinfo.Detail.OnLevelUp -= _HandleOnPetDetailChanged;
					_singlePetinfo.Detail.OnGradationUp -= _HandleOnPetDetailChanged;
				}
				_singlePetinfo = null;
			}
			
			if(null != _petTeamInfo)
			{
                _petTeamInfo.OnEquipChanged -= _HandleOnEquipChanged;
                _petTeamInfo.OnSpellChanged -= _HandleOnSpellChanged;
				_petTeamInfo = null;
			}

			if(null != _player)
            { 
                _player = null;
            }
        }

        /// <summary>
        /// Runs after _RemoveOldData has cleared the fields, so a null player or team info leaves
        /// that field null. A null singlePetInfo clears the character and returns before player and
        /// team info are stored, so those are dropped.
        /// </summary>
        private void _AddNewData(Player player, SinglePetInfo singlePetInfo, PetTeamInfo petTeamInfo)
        {
            if (null == singlePetInfo)
            {
                _ClearCharacterData();
                return;
            }

            if (null != singlePetInfo)
            {
                _singlePetinfo = singlePetInfo;
                if (_singlePetinfo.Detail != null)
                {
                    _singlePetinfo.Detail.OnStarUp += _HandleOnPetDetailChanged;
                    _singlePetinfo.Detail.OnLevelUp += _HandleOnPetDetailChanged;
                    _singlePetinfo.Detail.OnGradationUp += _HandleOnPetDetailChanged;
                }
            }
			if(null != petTeamInfo)
			{
				_petTeamInfo = petTeamInfo;
                _petTeamInfo.OnEquipChanged += _HandleOnEquipChanged;
                _petTeamInfo.OnSpellChanged += _HandleOnSpellChanged;
			}
			if(null != player)
			{
                _player = player;
            }
        }

        protected void _ClearCharacterData()
        {
            // Moves the pet away, resets the FSM, unloads the model, and drops skill processors,
            // status effects and skill ids; the base _RebuildCharacterData still runs at the end,
            // as for a normal rebuild.
            Exile();

            ResetFSM(false);
            UnloadModel();
            ClearSkillProcessor();

            CharacterData data = GetCharacterData();
            data.StatusEffect.Clear();
            data.EffectResistances.Clear();
            data.MarkStatus.Clear();

            data.PetCombineSkillId = 0;
            data.PetCombineSkillLevel = 0;

            data.SpecialSkillList = null;
            data.AttackSections = null;
            _petOwnSkillList.Clear();

            _AnounceRebuildPetData();
        }

        protected override void _RebuildCharacterData()
        {
            // Any clone transformation is dropped on every rebuild, so model and AI lookups fall
            // back to the pet's own or shapeshifting templates.
            _transformPetId = 0;
            if (null == _singlePetinfo)
                return;
            // Without a PetDetail, only move speed, model, FSM and camp indicator are set up;
            // stats, the skill group and equipment skills are skipped, and ReloadSkill is not
            // called.
            if (_singlePetinfo.Detail == null)
            {
                _RebuildWithoutDetail(_singlePetinfo.resourceTemplate);
                _RebuildPetModel();
                ResetFSM(false);
                _AnounceRebuildPetData();
                _RebuildCampIndicator();
                return;
            }

            _skillList.ClearEquipmentPassiveSkills(); // 必须清除，会再重建

            // Order matters: stats come first, then the skill group fills _petOwnSkillList and
            // equipment fills _skillList, then the model loads, and only then does ReloadSkill
            // create and start skills from those two lists.
            _RebuildPetBaseData(_singlePetinfo.resourceTemplate);
            _RebuildPetSkillData();
			_RebuildPetEquipSkillData();
			_RebuildPetModel();
            ReloadSkill();
            _RebuildCampIndicator();
            _AnounceRebuildPetData();
        }

        /// <summary>
        /// Used when no PetDetail exists; only movement speeds are taken from the resource
        /// template, and a null template leaves them untouched.
        /// </summary>
        private void _RebuildWithoutDetail(Metadata.PetResourceTemplate petres)
        {
            if (null == petres) 
                return;

            CharacterData data = GetCharacterData();

            data.ModelMoveSpeed = petres.base_move_speed;
            data.RealMoveSpeed.Redefine(petres.current_move_speed, 1f, 0f);
        }

        private void _RebuildPetAnimData()
        {
            // Action names are read from the localization service by fixed string ids.
            CharacterData data = GetCharacterData();
            data.BornAction = LocalizationService.Instance.GetString(7580);
            data.StandAction = LocalizationService.Instance.GetString(7784);
            data.MoveAction = LocalizationService.Instance.GetString(7802);
            data.DeadAction = LocalizationService.Instance.GetString(7818);
        }

        private void _RebuildPetBaseData(Metadata.PetResourceTemplate petres)
        {
            // Stats are computed from the pet info together with the owner's PlayerInfo and the
            // team info; either of the latter may be passed as null here.
            PetBaseData baseData = PetStatUtility.GetPetBaseData(_singlePetinfo, _playerInfo, _petTeamInfo);
            CharacterData charData = GetCharacterData();

            charData.HealthPoint.Redefine(0f, baseData.MaxHealthPoint, baseData.MaxHealthPoint, 1f, 0f, 1f, 0f);
            charData.MagicPoint.Redefine(0f, baseData.MaxMagicPoint, baseData.MaxMagicPoint, 1f, 0f, 1f, 0f);

            charData.AttackPoint.Redefine(baseData.AttackPoint, 1f, 0f);
            charData.ArmorPoint.Redefine(baseData.ArmorPoint, 1f, 0f);
            charData.CriticalHitChance.Redefine(baseData.CriticalHitChance, 1f, 0f);
            charData.CriticalHitDamage.Redefine(baseData.CriticalHitDamage, 1f, 0f);
            charData.BlockChance.Redefine(baseData.BlockChance, 1f, 0f);
            charData.BlockDamage.Redefine(baseData.BlockDamage, 1f, 0f);

            charData.AttackSpeed.Redefine(baseData.AttackSpeed, 1f, 0f);
            charData.SkillCostRate.Redefine(baseData.SkillCostRate, 1f, 0f);
            charData.SkillCoolSpeed.Redefine(baseData.SkillCoolSpeed, 1f, 0f);

            charData.RestoreHealth.Redefine(baseData.RestoreHealth, 1f, 0f);
            charData.RestoreMagic.Redefine(baseData.RestoreMagic, 1f, 0f);
            charData.AttackRestoreHealth.Redefine(baseData.AttackRestoreHealth, 1f, 0f);
            charData.AttackRestoreMagic.Redefine(baseData.AttackRestoreMagic, 1f, 0f);

            charData.DamageBonus.Redefine(baseData.DamageBonus, 1f, 0f);
            charData.DamageReduction.Redefine(baseData.DamageReduction, 1f, 0f);
            charData.AttackRestoreHealthRate.Redefine(baseData.AttackRestoreHealthRate, 1f, 0f);
            charData.ArmorDamageReduction.Redefine(baseData.ArmorDamageReduction, 1f, 0f);

            charData.CriticalHitChanceRating.Redefine(baseData.CriticalHitChanceRating, 1f, 0f);
            charData.CriticalHitDamageRating.Redefine(baseData.CriticalHitDamageRating, 1f, 0f);
            charData.BlockChanceRating.Redefine(baseData.BlockChanceRating, 1f, 0f);
            charData.BlockDamageRating.Redefine(baseData.BlockDamageRating, 1f, 0f);
            charData.AttackSpeedRating.Redefine(baseData.AttackSpeedRating, 1f, 0f);
            charData.SkillCostRateRating.Redefine(baseData.SkillCostRateRating, 1f, 0f);
            charData.SkillCoolSpeedRating.Redefine(baseData.SkillCoolSpeedRating, 1f, 0f);
            charData.AttackPointRating.Redefine(baseData.AttackPointRating, 1f, 0f);
            charData.AttackRestoreHealthRating.Redefine(baseData.AttackRestoreHealthRating, 1f, 0f);

            charData.AttackPointPercent.Redefine(baseData.AttackPointAddition, 1f, 0f);
            charData.MaxHealthPointPercent.Redefine(baseData.MaxHealthPointAddition, 1f, 0f);
            charData.ArmorPointPercent.Redefine(baseData.ArmorPointAddition, 1f, 0f);
            charData.CriticalHitChanceRatingPercent.Redefine(baseData.CriticalHitChanceRatingAddition, 1f, 0f);
            charData.CriticalHitDamageRatingPercent.Redefine(baseData.CriticalHitDamageRatingAddition, 1f, 0f);
            charData.AttackSpeedRatingPercent.Redefine(baseData.AttackSpeedRatingAddition, 1f, 0f);
            charData.AttackPointRatingPercent.Redefine(baseData.AttackPointRatingAddition, 1f, 0f);
            
            // Move speeds come from the resource template passed in, not from PetBaseData, and the
            // view field is fixed at radius 10 and degree 1 for every pet.
            charData.ModelMoveSpeed = petres.base_move_speed;
            charData.RealMoveSpeed.Redefine(petres.current_move_speed, 1f, 0f);

            charData.ViewFieldRadius.Redefine(10f, 1f, 0f);
            charData.ViewFieldDegree.Redefine(1f, 1f, 0f);
        }

        private void _RebuildPetSkillData()
        {
            if (null == _singlePetinfo)
                return;

			Metadata.PetStarTemplate starTemplate = null;

			// The host's first pet character uses the shapeshifting pet's star template when in
			// shape mode and player info exists. If that yields null, the template keyed by the
			// pet's own id is used. If neither is found, the error is logged and the previous
			// skill group stays in place.
			if (_UseShapeMode && ID == PetManager.Instance.HostPetCharacterIds[0] && _playerInfo != null)
            {
				starTemplate = _playerInfo.Pets.shapeshiftingPet.PetStarTemplate;
            }
            if (null == starTemplate)
				starTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetStarTemplate>(_singlePetinfo.PetId);
			if(null == starTemplate) 
            {
                Console.Error.WriteLine(LocalizationService.Instance.GetString(7834));
                return;
            }

            // A negative star is rejected as well; a rejected star logs the pet id and star and
            // leaves the previous skill group in place.
            int star = _singlePetinfo.Detail.star;
            // star == stars.Count fails this check too, so the index stays inside the list.
            if(star >= starTemplate.stars.Count || star < 0)
            {
                Console.Error.WriteLine(string.Format(LocalizationService.Instance.GetString(7884), _singlePetinfo.PetId, star));
                return;
            }
            Metadata.PetSkillGroup skillgroup = starTemplate.stars[star].skillgroup;
            _SetPetSkillGroup(skillgroup);
        }

		private void _RebuildPetEquipSkillData()
		{
			// Without team info, no equipment or item set skills are added, and _itemsets keeps
			// its previous contents.
			if(null == _petTeamInfo)
				return;

			// 装备技能
			for(int i = 0; i < PetCfg.PetEquipLocNum; i++)
			{
				// Every slot from 0 to PetEquipLocNum - 1 is visited, and each equipped item's own
				// skills are added to _skillList.
				PetEquipInfo e = _petTeamInfo.GetEquip((EquipLocation)i);
				Client.Stock.EquipItem equipItem = e.GetEquipItem();
				Client.Stock.CharacterStatUtility.AddEquipSkillList(ref _skillList, equipItem);
			}

			_itemsets.Clear();

			// 装备套装技能
			for(int i = 0; i < PetCfg.PetEquipLocNum; i++)
			{
				PetEquipInfo petequip = _petTeamInfo.GetEquip((EquipLocation)i);
				Metadata.EquipItemTemplate equiptemplate = petequip.GetTemplate();
				
				if(null == equiptemplate) 
                {
					continue;
                }
				
				// Items without a template or with item_set_id 0 are not counted toward any set.
				if(0 == equiptemplate.item_set_id) 
                {
					continue;
                }
				
				// Counts pieces per set with a linear search; for example, three equipped pieces
				// of set 12, one of them an heirloom, end as a single entry with count 3 and
				// heirloomItemset true.
				bool bAdded = false;
				
				for(int j = 0; j < _itemsets.Count; j++) 
                {
					ItemsetCount itemset = _itemsets[j];
					
					if(itemset.id == equiptemplate.item_set_id) 
                    {
						bAdded = true;
						itemset.count = itemset.count + 1;
						
						if(equiptemplate.heirloom) 
                        {
							itemset.heirloomItemset = true;
                        }
						// The changed entry is stored back at index j so the list holds the new
						// count and heirloom flag.
						_itemsets[j] = itemset;
						
						break;
					}
					
				}
				
				if(!bAdded) 
                {
					_itemsets.Add(new ItemsetCount(equiptemplate.item_set_id, 1, equiptemplate.heirloom));
				}
			}
			
			// Set skills are added once after all slots are counted, so the full piece count of
			// each set is known.
			Client.Stock.CharacterStatUtility.AddEquipItemsetSkill(ref _skillList, _itemsets);
		}
		
		private void _RebuildPetSpellSkillData()
		{
			int firstSkillId = 0;
            int secondSkillId = 0;

            if (null != _petTeamInfo)
            {
                Spell spell1 = _petTeamInfo.GetSpell(PetTeamInfo.PetSpellSlotType.Slot1);
                if (null != spell1)
                {
                    firstSkillId = spell1.GetPassiveSkillForPet();
                }

                Spell spell2 = _petTeamInfo.GetSpell(PetTeamInfo.PetSpellSlotType.Slot2);
                if (null != spell2)
                {
                    secondSkillId = spell2.GetPassiveSkillForPet();
                }
            }

            _skillList.EquipSpellPassiveSkill(0, firstSkillId);
            _skillList.EquipSpellPassiveSkill(1, secondSkillId);
		}

        protected virtual void _RebuildPetModel()
        {
			Metadata.PetResourceTemplate petres = null;

			// The model is chosen at three levels: first a clone target's resource template, found
			// through its PetTemplate.pet_res_id; then the shapeshifting template for the host's
			// first pet in shape mode; then the pet's own resource template. Each level is tried
			// only when the previous one gave null.
			if(_transformPetId > 0)
			{
				Metadata.PetTemplate pettemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(_transformPetId);
				if(null != pettemplate)
				{
					Metadata.PetResourceTemplate template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetResourceTemplate>(pettemplate.pet_res_id);
					if(null != template)
					{
						petres = template;
					}
				}
			}
			
			if(null == petres && _UseShapeMode  && ID == PetManager.Instance.HostPetCharacterIds[0] && _playerInfo != null)
			{
				petres = _playerInfo.Pets.shapeshiftingPet.PetResourceTemplate;
			}
			
			if(null == petres)
			{
				petres = _singlePetinfo.resourceTemplate;
			}
			
			// If every lookup yields null, the current model and scale are left as they are.
			if(null != petres)
			{
				LoadModel(petres.model_path);
				ModelScale = petres.scale;
			}

        }

        private void _SetPetSkillGroup(Metadata.PetSkillGroup skillgroup)
        {
            // Replaces the pet's own skills: skill1 becomes the only attack section and skill2 the
            // only special skill. Both are registered as active skills with their levels, followed
            // by every passive id in the group.
            _petOwnSkillList.Clear();

            CharacterData charData = GetCharacterData();
            charData.AttackSections = new int[] { skillgroup.skill1_id };
            _petOwnSkillList.AddPetActiveSkills(skillgroup.skill1_id, skillgroup.skill1_level);

            charData.SpecialSkillList = new int[] { skillgroup.skill2_id };
            _petOwnSkillList.AddPetActiveSkills(skillgroup.skill2_id, skillgroup.skill2_level);

            List<int> passive_skills = skillgroup.passive_skill1_id_list;
            for (int i = 0; i < passive_skills.Count; i++)
            {
                _petOwnSkillList.AddPetPassiveSkills(passive_skills[i]);
            }
            // The combine skill comes from the owner's pet collection for this PetId; with no
            // combine skill, the id, level and passive id are all 0, while the show skill is
            // always taken from PetCfg.
            ConstellationCombineSkill combineSkill = _playerInfo.Pets.GetCombineSkillByPetId(PetId);

            charData.PetCombineSkillId = null != combineSkill ? combineSkill.combine_skill_id : 0;
            charData.PetCombineSkillLevel = null != combineSkill ? (int)combineSkill.combine_skill_level : 0;

            _petOwnSkillList.PetCombineSkill = charData.PetCombineSkillId;
            _petOwnSkillList.PetCombineSkillLevel = charData.PetCombineSkillLevel;
            _petOwnSkillList.PetCombineShowSkill = PetCfg.PetCombineShowSkill;
            _petOwnSkillList.PetCombinePassiveSkill = null != combineSkill ? combineSkill.combine_passive_skill_id : 0;
        }

		/// <summary>
		/// Equipment, spell and detail changes all trigger the same rebuild; the event arguments
		/// are not used.
		/// </summary>
		private void _HandleOnEquipChanged(PetTeamInfo arg1, EquipLocation arg2)
		{
			RebuildCharacterData(false);
		}

		private void _HandleOnSpellChanged(PetTeamInfo arg1, SpellShelf arg2)
		{
			RebuildCharacterData(false);
		}

        private void _HandleOnEatChangeModelFish(int fishId)
        {
            RebuildCharacterData(false);
        }

		private void _HandleOnPetDetailChanged(PetDetail obj)
		{
			RebuildCharacterData(false);
		}

        /// <summary>
        /// Calls the base implementation directly and skips this class's override, so base rebuild
        /// work runs without re-entering the pet rebuild.
        /// </summary>
        private void _AnounceRebuildPetData()
        {
            base._RebuildCharacterData();
        }

        #endregion Pirvate/Protected Method

        #region Public properties

        public override ElementType MainElement
        {
            get 
            { 
                // Element data follows the owning player when one is set, and the base character's
                // data otherwise.
                if (_player != null) return _player.MainElement;
                return base.MainElement;
            }
        }

        public override float MainElementValue
        {
            get
            { 
                if (_player != null) return _player.MainElementValue;
                return base.MainElementValue;
            }
        }

        public int PetId
        {
            get
            {
                if (null != _singlePetinfo)
                    return _singlePetinfo.PetId;
                else
                    return -1;
            }
        }
        
        public SinglePetInfo singlePetInfo
        {
            get { return _singlePetinfo; }
        }

        /// <summary>
        /// Derived from _player on each access, so it becomes null as soon as _player is cleared.
        /// </summary>
        protected PlayerInfo _playerInfo
        {
            get
            {
                return (_player != null) ? _player.GetPlayerInfo() : null;
            }
        }

        protected PlayerPetsInfo _playerPetsInfo
        {
            get
            {
                return (null != _playerInfo) ? _playerInfo.Pets : null;
            }
        }

		public long RoleID
		{
			get
			{
                return (null != _playerInfo) ? _playerInfo.RoleID : -1;
			}
		}

        public bool IsInStage
        {
            get;
            set;
        }

        public override int GetSkillParticipantType()
        {
            return 5;
        }
        #endregion Public properties

        #region Public Method

        public void ReloadSkill()
        {
            // The FSM is reset and existing processors are cleared first, so the skills created
            // below replace the previous set. All skills are created before any passive is
            // started; active skills are only created here, never started.
            ResetFSM(false);
            ClearSkillProcessor();

            _CreateActiveSkills();
            _CreateEquipmentSkills();
            _CreatePetSpellSkills();
            _CreatePetOwnSkills();

            _StartEquipmentSkills();
            _StartPetSpellSkills();
            _StartPetOwnSkills();
        }

        private void _CreateActiveSkills()
        {
            int activeSkillsCount = _petOwnSkillList.GetPetActiveSkillsCount();
            for (int i = 0; i < activeSkillsCount; i++)
            {
                int Id = _petOwnSkillList.GetPetActiveSkillsId(i);
                int level = _petOwnSkillList.GetPetActiveSkillsLevel(i);

                CreateSkill(Id, level);
            }
            // 羁绊技能
            CreateSkill(_petOwnSkillList.PetCombineSkill, _petOwnSkillList.PetCombineSkillLevel);
            // The show skill is always created at level 0.
            CreateSkill(_petOwnSkillList.PetCombineShowSkill, 0);
        }

        private void _CreateEquipmentSkills()
        {
            int[] equippedEquipmentPassiveSkills = _skillList.GetEquippedEquipmentPassiveSkills();
            for (int i = 0; i < equippedEquipmentPassiveSkills.Length; i++)
            {
                CreatePassiveSkill(equippedEquipmentPassiveSkills[i], PassiveCreateSource.Equipment, 0);
            }
        }

        private void _CreatePetSpellSkills()
        {
            if (null != _petTeamInfo)
            {
                List<Spell> spells = _petTeamInfo.GetSpells();
                for (int i = 0; i < spells.Count; i++)
                {
                    // Each team spell contributes its pet passive skill; the create loop and the
                    // start loop read the same list, so both cover the same skills.
                    int skillId = spells[i].GetPassiveSkillForPet();
                    CreatePassiveSkill(skillId, PassiveCreateSource.Spell, 0);
                }
            }
        }

        private void _CreatePetOwnSkills()
        {
            // 羁绊被动
            CreatePassiveSkill(_petOwnSkillList.PetCombinePassiveSkill, PassiveCreateSource.PetOwn, 0);
            int[] passiveskillIds = _petOwnSkillList.GetPetPassiveSkills();
            for (int i = 0; i < passiveskillIds.Length; i++)
            {
                CreatePassiveSkill(passiveskillIds[i], PassiveCreateSource.PetOwn, 0);
            }
        }

        private void _StartEquipmentSkills()
        {
            int[] equippedEquipmentPassiveSkills = _skillList.GetEquippedEquipmentPassiveSkills();
            for (int i = 0; i < equippedEquipmentPassiveSkills.Length; i++)
            {
                StartPassiveSkill(equippedEquipmentPassiveSkills[i]);
            }
        }

        private void _StartPetSpellSkills()
        {
            if (null != _petTeamInfo)
            {
                List<Spell> spells = _petTeamInfo.GetSpells();
                for (int i = 0; i < spells.Count; i++)
                {
                    int skillId = spells[i].GetPassiveSkillForPet();
                    StartPassiveSkill(skillId);
                }
            }
        }

        private void _StartPetOwnSkills()
        {
            StartPassiveSkill(_petOwnSkillList.PetCombinePassiveSkill);
            int[] passiveskillIds = _petOwnSkillList.GetPetPassiveSkills();
            for (int i = 0; i < passiveskillIds.Length; i++)
            {
                StartPassiveSkill(passiveskillIds[i]);
            }
        }
        #endregion Public Method

        private void _InitRestoreHealth()
        {
            // The config is read once; while it is unavailable, the constructor defaults stay in
            // use and the read is retried on the next HaveARest assignment.
            if (!_initRestoreHealth)
            {
                Metadata.PetSystemConfig config = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);
                if (null != config)
                {
                    _restoreHealthPercent = config.pet_restore_health_percent;
                    _restoreHealthCounter.Redefine(config.pet_restore_health_time);
                    _initRestoreHealth = true;
                }
            }
        }

        #region Tick Pet
        public void _TickRestoreHealth(float deltaTime)
        {
            // While resting, deltaTime accumulates until the counter passes its limit. That tick
            // heals instead of accumulating, adding Max times the percent (e.g. 2000 max health at
            // 0.10 adds 200), and then the counter is reset.
            if (_haveARest)
            {
                if (_restoreHealthCounter.IsNotExceed())
                {
                    _restoreHealthCounter.Increase(deltaTime);
                }
                else
                {
                    CharacterData charData = GetCharacterData();
                    charData.HealthPoint.Value += charData.HealthPoint.Max * _restoreHealthPercent;

                    _restoreHealthCounter.Reset();
                }
            }
        }
        #endregion
        #region Rest Pet

        public bool HaveARest
        {
            get { return _haveARest; }
            // Config is loaded before the flag changes. Turning rest on resets the counter, so the
            // first heal comes a full period later; turning it off keeps the counter's progress.
            set
            {
                _InitRestoreHealth();
                _haveARest = value;
                if (_haveARest)
                {
                    _restoreHealthCounter.Reset();
                }
            }
        }
        #endregion Rest Pet

        #region 宠物克隆

        /// <summary>
        /// Only stores the id; nothing is rebuilt until LoadTransformPet or a later model or AI
        /// lookup reads it, and a full _RebuildCharacterData resets it to 0.
        /// </summary>
        public void SetTransformPetId(int transformPetId)
        {
            _transformPetId = transformPetId;
        }

		/// <summary>
		/// Swaps in the clone's skill group, creates active and own skills, starts the own passives
		/// and reloads the model; equipment and spell skills are not recreated here.
		/// </summary>
		public void LoadTransformPet()
		{
			_RebuildTransformPetSpecialSkills();
			_CreateActiveSkills();
            _CreatePetOwnSkills();
            _StartPetOwnSkills();
			_RebuildTransformPetModel();
		}

		/// <summary>
		/// _RebuildPetModel still prefers the clone template while _transformPetId is above 0, so
		/// the original model returns only if the id was set to 0 before this call.
		/// </summary>
		public void UnloadTransformPet()
		{
			_RebuildOriginPetSpecialSkills();
			_CreateActiveSkills();
			_CreatePetOwnSkills();
            _StartPetOwnSkills();
			_RebuildTransformPetModel();
		}

		/// <summary>
		/// The clone's skill group is looked up by the clone id but indexed by this pet's own star,
		/// so the same star bounds check is applied to the clone's template.
		/// </summary>
		private void _RebuildTransformPetSpecialSkills()
		{
			if(_transformPetId <= 0)
				return;

			Metadata.PetStarTemplate starTemplate = transformPetStarTemplate;
			
			if(null == starTemplate)
			{
				return;
			}
			
			int star = _singlePetinfo.Detail.star;
			if(star >= starTemplate.stars.Count || star < 0)
			{
				Console.Error.WriteLine(string.Format(LocalizationService.Instance.GetString(7884), _transformPetId, star));
				return;
			}
			Metadata.PetSkillGroup skillgroup = starTemplate.stars[star].skillgroup;
			_SetPetSkillGroup(skillgroup);
		}

		private void _RebuildOriginPetSpecialSkills()
		{
            _RebuildPetSkillData();
        }

        private void _RebuildTransformPetModel()
        {
			_RebuildPetModel();
        }

		private void _RebuildOriginPetModel()
		{
			Metadata.PetResourceTemplate petres = transformPetResourceTemplate;
			if(null != petres)
            {
                LoadModel(petres.model_path);
				ModelScale = petres.scale;
            }
		}

        public override Relationship GetRelationship()
        {
            return Relationship.Pet;
        }

		/// <summary>
		/// Both clone templates are looked up directly by the clone id, and both are null when no
		/// clone id is set.
		/// </summary>
		public Metadata.PetStarTemplate transformPetStarTemplate
		{
			get
			{				
				if(_transformPetId > 0)
				{
					return Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetStarTemplate>(_transformPetId);		
				}
				return null;
			}
		}
		
		public Metadata.PetResourceTemplate transformPetResourceTemplate
		{
			get
			{				
				if(_transformPetId > 0)
					return Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetResourceTemplate>(_transformPetId);		
				return null;
			}
		}
		#endregion 宠物克隆
    }
}
