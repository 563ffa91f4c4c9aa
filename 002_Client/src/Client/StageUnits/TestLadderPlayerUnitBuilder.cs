/*
 * Builds a test player unit and its pet units from two metadata templates looked up by ID. The
 * caller sets the player template, the pets template and the pet count, and only then calls Build,
 * because Build reads both templates. Build first makes a PlayerInfo from the player template and
 * marks the template's pets as owned, with level, star and gradation taken from the template. It
 * then creates the PlayerUnit through ClientStageUnitManager, equips skills, loads the model and
 * writes stats from the template. Last, it creates up to the set number of pet units.
 * ActivePlayerAI later switches the unit between the template's AI and AI -1.
 */
using System;
using System.Collections.Generic;

namespace Client.StageUnits
{	
	public class TestLadderPlayerUnitBuilder
	{
        /// <summary>
        /// Player template set by SetTestPlayerTemplateID; Build, ActivePlayerAI and the
        /// character-data helpers all read its player config.
        /// </summary>
        private Metadata.TestPlayerTemplate _testPlayerTemplate;
        /// <summary>
        /// Pets template set by SetTestPetsTemplate; its pets array drives both the pet data and
        /// the pet units.
        /// </summary>
        private Metadata.TestPetsTemplate _testPetsTemplate;
        /// <summary>
        /// Upper bound on pet units created; the template's pet count caps it again in
        /// _BuildPetUnits.
        /// </summary>
        private int       _petCount;

		public TestLadderPlayerUnitBuilder ()
		{
        }

        public void SetTestPlayerTemplateID( int id )
        {
            _testPlayerTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.TestPlayerTemplate>( id );
        }

        public void SetTestPetsTemplate( int id )
        {
            _testPetsTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.TestPetsTemplate>( id );
        }

        public void SetPetsCount (int count )
        {
            this._petCount = count;
        }

		/// <summary>
		/// Fills playerUnit with a newly created unit and appends pet units to petUnits; the list
		/// is not cleared first.
		/// </summary>
		public void Build(int playerUnitID, ref PlayerUnit playerUnit, ref List<PetUnit> petUnits)
		{			
			// Player数据
			PlayerInfo playerInfo = this._BuildPlayerInfo(playerUnitID);
            // Runs before the unit exists, so the owned flags and details are already in
            // playerInfo when it is passed to SetPlayerInfo.
            this._BuildPetData( playerInfo );
			
			// PlayerUnit构建
			PlayerUnitDescriptor descriptor = this._BuildPlayerUnitDescriptor(playerUnitID);
			playerUnit = ClientStageUnitManager.Instance.CreateStageUnit(descriptor) as PlayerUnit;
			playerUnit.player.SetPlayerInfo(playerInfo);
			// Runs before _BuildPlayerCharacterData, so the stats that step writes from the
			// template are set after this rebuild.
			playerUnit.player.RebuildCharacterData(true);
			
			// 角色数据
			this._BuildPlayerCharacterData(playerUnit);
			
            // Pet
            this._BuildPetUnits(playerUnit, ref petUnits);
		
		}
        
        /// <summary>
        /// Does nothing when playerUnit is null or no player template has been set; true loads the
        /// template's AI ID, false loads -1.
        /// </summary>
        public void ActivePlayerAI( PlayerUnit playerUnit, bool active )
        {
            if ( playerUnit != null && null != this._testPlayerTemplate )
            {
                if(active)
                {
                     playerUnit.LoadAI( this._testPlayerTemplate.player.AttributeData.attribute.AI );
                }
                else
                {
                    playerUnit.LoadAI( -1 );
                }
            }
        }
		
		/// <summary>
		/// Career, gender and skin style come from the host-player config, while name and level
		/// come from its NPC template's present data.
		/// </summary>
		protected PlayerInfo _BuildPlayerInfo(int unitID)
		{
            Metadata.HostPlayerInfoConfig config = this._testPlayerTemplate.player;
            Metadata.NPCTemplate npcTemplate = config.AttributeData;

            PlayerInfo playerInfo = new PlayerInfo(unitID, 0);
            playerInfo.Career = (CareerType)config.Career;
            playerInfo.Gender   = (GenderType)config.Gender;
            playerInfo.Name     = (string)npcTemplate.present.Name;
            playerInfo.Level    = npcTemplate.present.Level;
            playerInfo.SkinStyle   = config.SkinStyle;
			return playerInfo;
		}

        /// <summary>
        /// Every template pet is processed here, not just the first _petCount, and a pet whose
        /// template ID finds no slot in playerInfo.Pets is skipped.
        /// </summary>
        protected void _BuildPetData( PlayerInfo playerInfo )
        {
            for ( int i = 0; i < _testPetsTemplate.pets.Length; i++ )
            {
                Metadata.TestPet defaultPet = _testPetsTemplate.pets[ i ];

                SinglePetInfo info = playerInfo.Pets.GetSinglePetInfo( defaultPet.PetTemplateID );
                if ( null != info )
                {
                    // NOTICE：策划启用的测试Pet，数值按模板设置而不是实际宠物数据
                    PetDetail detail = new PetDetail( info.PetId );
                    detail.level = defaultPet.Level;
                    detail.star = defaultPet.Quality;
                    detail.gradation = defaultPet.Gradation;
                    
                    info.Owned = true;
                    info.Detail = detail;
                }
            }
        }

        protected PlayerUnitDescriptor _BuildPlayerUnitDescriptor(int unitID)
		{
			PlayerUnitDescriptor descriptor = new PlayerUnitDescriptor();
			descriptor.unitID = unitID;
			return descriptor;
		}
		
		/// <summary>
		/// Entries 0, 1 and 2 of SpecialSkillList go to the weapon-power skill, professional slot 0
		/// and professional slot 1; further entries are ignored. For example, a two-ID list equips
		/// only the weapon-power skill and professional slot 0. ReloadSkill runs once after all the
		/// equips.
		/// </summary>
		protected void _BuildPlayerCharacterData(PlayerUnit player)
		{
			// 技能
			Client.Character.PlayerSkillList skillList = player.player.GetSkillList();
            Metadata.HostPlayerInfoConfig config = this._testPlayerTemplate.player;
            Metadata.NPCTemplate npcTemplate = config.AttributeData;

			skillList.EquipNormalAttackSkill(npcTemplate.attribute.More.AttackSections, 0);
			int[] skillIDs = npcTemplate.attribute.SpecialSkillList;
			if (skillIDs.Length > 0)
				skillList.EquipWeaponPowerSkill(0, skillIDs[0], 0);
			if (skillIDs.Length > 1)
				skillList.EquipProfessionalSkill(0, skillIDs[1], 0);
			if (skillIDs.Length > 2)
				skillList.EquipProfessionalSkill(1, skillIDs[2], 0);
			player.player.ReloadSkill();
			
			// 更新
			string modelPath = (string)npcTemplate.present.AssetsBundle;
			player.player.LoadModel(modelPath);
			this._FillCharacterData(npcTemplate, player.player.GetCharacterData());
		}
				                
		protected void _BuildPetUnits( PlayerUnit playerUnit, ref List<PetUnit> petUnits )
		{
            // For example, a pet count of 5 with 3 template pets gives 3 iterations; pets whose
            // slot lookup returns null add no unit, so fewer units can result.
            int count = System.Math.Min( this._petCount, _testPetsTemplate.pets.Length );

            for ( int i = 0; i < count; i++ )
            {
                Metadata.TestPet defaultPet = _testPetsTemplate.pets[ i ];

				PlayerInfo playerInfo = playerUnit.player.GetPlayerInfo();
				SinglePetInfo info = playerInfo.Pets.GetSinglePetInfo(defaultPet.PetTemplateID);
				
                if ( null != info )
                {
					// The loop index i is passed on, so each pet gets the position it holds in the
					// template array.
					PetUnit petUnit = PetUnitTools.CreateTestPetUnit(playerUnit.player, playerUnit.player.GetPlayerInfo(), playerUnit, info , i);
					
					petUnits.Add(petUnit);
                }
            }
		}

        /// <summary>
        /// Copies stats, move speeds, actions and camp from the NPC template onto the player's
        /// character data, overwriting what the rebuild produced.
        /// </summary>
        private void _FillCharacterData(Metadata.NPCTemplate template, Client.Character.CharacterData data)
        {
            Metadata.NPCAttributeData attrData = template.attribute;
            data.ModelScale.Redefine(template.present.Scale, 1, 0);
            // Health and magic get the template maximum in both the second and third arguments.
            data.HealthPoint.Redefine(0, attrData.HealthPointMax, attrData.HealthPointMax);
            data.MagicPoint.Redefine(0, attrData.More.MagicPointMax, attrData.More.MagicPointMax);
            data.AttackPoint.Redefine(attrData.AttackPoint);
            data.ArmorPoint.Redefine(attrData.ArmorPoint);
            data.CriticalHitChance.Redefine(attrData.More.CriticalHitChance);
            data.CriticalHitDamage.Redefine(attrData.More.CriticalHitDamage);
            data.ModelMoveSpeed = attrData.BaseMoveSpeed;
            data.RealMoveSpeed.Redefine(attrData.MoveSpeed);
            data.AttackSpeed.Redefine(attrData.AttackSpeed);
            data.AttackRestoreHealth.Redefine(attrData.More.AttackRestoreHealth);
            data.AttackRestoreMagic.Redefine(attrData.More.AttackRestoreMagic);
            data.BornAction = template.present.More.actions.BornAction;
            data.StandAction = template.present.More.actions.StandAction;
            data.MoveAction = template.present.More.actions.MoveAction;
            data.DeadAction = template.present.More.actions.DeadAction;
            data.DamageAction = template.present.More.actions.DamageAction;
			data.Camp = (Unique.Skill.EffectCampType)template.attribute.Camp;
			
			// Each listed effect type sets its resistance entry to 1; a duplicate ID just sets the
			// same entry again.
			for (int i = 0; i < template.attribute.ResistanceEffectType.Length; ++i)
			{
				int resistanceEffectType = template.attribute.ResistanceEffectType[i];
				data.EffectResistances[resistanceEffectType] = 1;
			}
        }	

	}
}
