/*
 * Turns a PlayerInfo into a playable character: combat stats, skills, models and animation names.
 * SetPlayerInfo subscribes to the info's change events, and every handler calls
 * RebuildCharacterData(false). The _RebuildCharacterData override checks metadata and then
 * rebuilds the static _CharacterStat from level, gear, sets, gems, spells and pets. It copies that
 * into this character's data with rating conversions, passes server values in last, and then
 * refreshes skills and models. Skill IDs live in _skillList; ReloadSkill creates skill objects
 * from it, and transformation swaps temporary IDs in and out. Because _CharacterStat is static, it
 * is filled and read within one rebuild.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique.Skill;
using Unique;
using Unique.Collections;
using Client.StageUnits;
using Metadata;
using Client.Network;

namespace Client.Character
{
    [Lua.Wrappable]
    public class Player : Character
    {
        /// <summary>
        /// Raised at the very end of _OnTransformation, after the transformation skills are created
        /// and the base handler has run, with this player as the argument.
        /// </summary>
        public event Action<Player> OnTransformation;
        /// <summary>
        /// Raised at the end of _OnStopTransformation, after AttackSections is restored and the
        /// passive groups are restarted.
        /// </summary>
        public event Action<Player> OnStopTransformation;

        /// <summary>
        /// Only allocates containers and sets defaults; no PlayerInfo is attached yet.
        /// _AssertPlayer returns false while PlayerInfo is null, so a rebuild does nothing until
        /// SetPlayerInfo has run. Equipment effects start visible, and action names get a weapon
        /// suffix.
        /// </summary>
        public Player()
        {
            _playerData             = new PlayerData();
            _skillList              = new PlayerSkillList();
            _itemsetSeriesInfo      = new Dictionary<int, _SeriesInfo>();
            _showEquipGfx           = true;
            Camp                    = EffectCampType.Blue;
            UseWeaponActionPostfix  = true;
        }

        /// <summary>
        /// Players report a fixed 0 here instead of any base-class value.
        /// </summary>
        public override float GetSFXRTPCValue                       { get { return 0f; } }
        public PlayerSkillList GetSkillList()                       { return _skillList; }

        //
        // Player Info
        //
        public void SetPlayerInfo(PlayerInfo info)
        {
            // uninstall
            if (_playerData.PlayerInfo != null)
            {
                // Detaching before attaching means a second call with the same object does not
                // subscribe the handlers twice, and an old PlayerInfo stops triggering rebuilds of
                // this player. One handler serves both spell shelf events.
                _playerData.PlayerInfo.OnRoleLevelChanged 		-= _OnLevelChanged;
                _playerData.PlayerInfo.OnEquipChanged			-= _OnEquipChanged;
				_playerData.PlayerInfo.SpellShelf.onPlayerEquipSpellChanged -= _OnSpellShelfChanged;
                _playerData.PlayerInfo.SpellShelf.onPetEquipSpellChanged -= _OnSpellShelfChanged;
                _playerData.PlayerInfo.OnGodStonesFinishedSync 	-= _OnGodStonesFinishedSync;
                _playerData.PlayerInfo.OnGodStoneChanged 		-= _OnGodStoneChanged;
			    _playerData.PlayerInfo.OnGodStoneSympathy 		-= _OnGodStoneSympathy;
				_playerData.PlayerInfo.OnGuildTechSkillChanged  -= _OnGuildTechSkillChanged;

				// Clearing _defaultWeapon drops the template cached by _GetDefaultWeapon, because
				// the next info may have a different career.
				_playerData.PlayerInfo	=	null;
                _defaultWeapon          =   null;
            }

            // install
            if (info != null)
            {
                // Only subscribes; nothing is rebuilt here, so stats and models change on the next
                // RebuildCharacterData call or the first change event.
                _playerData.PlayerInfo  = info;
                _playerData.PlayerInfo.OnRoleLevelChanged   	+= _OnLevelChanged;
                _playerData.PlayerInfo.OnEquipChanged			+= _OnEquipChanged;
				_playerData.PlayerInfo.SpellShelf.onPlayerEquipSpellChanged += _OnSpellShelfChanged;
                _playerData.PlayerInfo.SpellShelf.onPetEquipSpellChanged += _OnSpellShelfChanged;
                _playerData.PlayerInfo.OnGodStonesFinishedSync 	+= _OnGodStonesFinishedSync;
                _playerData.PlayerInfo.OnGodStoneChanged 		+= _OnGodStoneChanged;
			    _playerData.PlayerInfo.OnGodStoneSympathy 		+= _OnGodStoneSympathy;
				_playerData.PlayerInfo.OnGuildTechSkillChanged  += _OnGuildTechSkillChanged;
            }
        }

        /// <summary>
        /// Returns null when no info is attached; _playerData itself is created in the constructor
        /// and is readonly.
        /// </summary>
        public PlayerInfo GetPlayerInfo()
        {
            if (_playerData != null) { return _playerData.PlayerInfo; }
            return null;
        }

        /// <summary>
        /// Answers skill-formula variables for players and falls back to the base class for any
        /// other key. Each skill-slot key returns the equipped skill ID at that position as a
        /// float, or 0 when fewer skills are equipped. For example, with professional skills {101,
        /// 102}, SkillWeaponType2 yields 102 and SkillWeaponType3 yields 0.
        /// </summary>
        public override float GetVariableValue(string key)
        {
            switch (key)
            {
                // The motion variable is the numeric value of this player's WeaponType enum.
                case Unique.Skill.Formula.VariableKeyPlayerAgentMotion:                     return (int)this.WeaponType;
                case Unique.Skill.Formula.VariableKeyPlayerAgentSkillWeaponType1:
                {
                    int[] proSkills = this._skillList.GetEquippedProfessionalSkills();
                    if (proSkills.Length >= 1)
                    {
                        return proSkills[0];
                    }
                    return 0;
                }
                case Unique.Skill.Formula.VariableKeyPlayerAgentSkillWeaponType2:
                {
                    int[] proSkills = this._skillList.GetEquippedProfessionalSkills();
                    if (proSkills.Length >= 2)
                    {
                        return proSkills[1];
                    }
                    return 0;
                }
                case Unique.Skill.Formula.VariableKeyPlayerAgentSkillWeaponType3:
                {
                    int[] proSkills = this._skillList.GetEquippedProfessionalSkills();
                    if (proSkills.Length >= 3)
                    {
                        return proSkills[2];
                    }
                    return 0;
                }
                case Unique.Skill.Formula.VariableKeyPlayerAgentSkillAppearNormalAttack1:
                {
                    // Normal-attack keys read the equipped normal-attack list rather than
                    // AttackSections, so a transformation's attack skills do not show up here.
                    int[] norSkills = this._skillList.GetEquippedNormalAttackSkills();
                    if (norSkills.Length >= 1)
                    {
                        return norSkills[0];
                    }
                    return 0;
                }
                case Unique.Skill.Formula.VariableKeyPlayerAgentSkillAppearNormalAttack2:
                {
                    int[] norSkills = this._skillList.GetEquippedNormalAttackSkills();
                    if (norSkills.Length >= 2)
                    {
                        return norSkills[1];
                    }
                    return 0;
                }
                case Unique.Skill.Formula.VariableKeyPlayerAgentSkillAppearNormalAttack3:
                {
                    int[] norSkills = this._skillList.GetEquippedNormalAttackSkills();
                    if (norSkills.Length >= 3)
                    {
                        return norSkills[2];
                    }
                    return 0;
                }
            }

            return base.GetVariableValue(key);
        }

        /// <summary>
        /// Only stores the flag; armor and weapon model builders read it on the next rebuild, while
        /// wings and fashion pieces load their effects regardless of it.
        /// </summary>
        public void ShowEquipGfx(bool value)
        {
            _showEquipGfx   = value;
        }

        /// <summary>
        /// Order matters here. Stats are computed and applied before the model reload, because
        /// weapon damage there is scaled by AttackPointPercent read from the character data.
        /// _RebuildSkill and _ReloadModel fill the skill lists before ReloadSkill creates skill
        /// objects from them. _ReplaceSkill runs after ReloadSkill because it destroys and
        /// recreates skills that ReloadSkill just made.
        /// </summary>
        protected override void _RebuildCharacterData()
        {
            // Aborts the whole rebuild and leaves the previous stats, skills and models as they
            // were when metadata or PlayerInfo is missing.
            if (!_AssertPlayer()) { return; }
            
            _RebuildCharacterStat();
            _ApplyCharacterStat();
            _ApplyServerData();
            
            var stat    = GetCharacterData();
            // Armor damage reduction is derived from the final ArmorPoint, read after server data
            // has been applied, through conversion code 4 with career and level.
            float value = _ConvertArmorDamageReduction(stat.ArmorPoint.Value);
            GetCharacterData().ArmorDamageReduction.Redefine(value, 1f, 0f);

            ModelGender = Gender;
            _RebuildSkill();
            _ReloadModel();
            ReloadSkill();
            _ReplaceSkill();

            // The base rebuild runs last, once all player-specific data is in place.
            base._RebuildCharacterData();
        }

        /// <summary>
        /// Copies the stats accumulated in the shared _CharacterStat into this character's data.
        /// Rating fields are stored scaled by their percent bonus; for example, a crit chance
        /// rating of 100 with a 0.2 rating percent is stored as 120. Each flat stat then adds a
        /// conversion of the rating read from _CharacterStat, which is the unscaled value. The
        /// conversion goes through CombatRatingTemplate2 with a fixed per-stat code, the career and
        /// the level.
        /// </summary>
        private void _ApplyCharacterStat()
        {
            var stat = GetCharacterData();
            stat.CriticalHitChanceRating.Redefine(_CharacterStat.CriticalHitChanceRating.Value * (1f + _CharacterStat.CriticalHitChanceRatingPercent.Value), 1f, 0f);
            stat.CriticalHitDamageRating.Redefine(_CharacterStat.CriticalHitDamageRating.Value * (1f + _CharacterStat.CriticalHitDamageRatingPercent.Value), 1f, 0f);
            stat.BlockChanceRating.Redefine(_CharacterStat.BlockChanceRating.Value, 1f, 0f);
            stat.BlockDamageRating.Redefine(_CharacterStat.BlockDamageRating.Value, 1f, 0f);
            stat.AttackSpeedRating.Redefine(_CharacterStat.AttackSpeedRating.Value * (1f + _CharacterStat.AttackSpeedRatingPercent.Value), 1f, 0f);
            stat.SkillCostRateRating.Redefine(_CharacterStat.SkillCostRateRating.Value, 1f, 0f);
            stat.SkillCoolSpeedRating.Redefine(_CharacterStat.SkillCoolSpeedRating.Value, 1f, 0f);
            stat.AttackPointRating.Redefine(_CharacterStat.AttackPointRating.Value * (1f + _CharacterStat.AttackPointRatingPercent.Value), 1f, 0f);
            stat.AttackRestoreHealthRating.Redefine(_CharacterStat.AttackRestoreHealthRating.Value, 1f, 0f);

			// Max health is scaled by its percent bonus, and the same number is passed as both the
			// second and the third argument. With Max 1000 and MaxHealthPointPercent 0.05, both
			// become 1050.
			float maxHealthPoint = _CharacterStat.HealthPoint.Max * (1f + _CharacterStat.MaxHealthPointPercent.Value);
			stat.HealthPoint.Redefine(0, maxHealthPoint, maxHealthPoint, 1f, 0f, 1f, 0f);

            // The magic pool's third argument depends on the career, so it is set in its own
            // helper between the rating fields and the converted stats.
            _RebuildPlayerMagicPoint();

            float critChance        = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(19, _CharacterStat.CriticalHitChanceRating.Value, (int)Career, Level);
            stat.CriticalHitChance.Redefine(_CharacterStat.CriticalHitChance.Value + critChance, 1f, 0f);

            float critDamage        = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(20, _CharacterStat.CriticalHitDamageRating.Value, (int)Career, Level);
            stat.CriticalHitDamage.Redefine(_CharacterStat.CriticalHitDamage.Value + critDamage, 1f, 0f);

            float blockChance       = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(21, _CharacterStat.BlockChanceRating.Value, (int)Career, Level);
            stat.BlockChance.Redefine(_CharacterStat.BlockChance.Value + blockChance, 1f, 0f);

            float blockDamage       = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(22, _CharacterStat.BlockDamageRating.Value, (int)Career, Level);
            stat.BlockDamage.Redefine(_CharacterStat.BlockDamage.Value + blockDamage, 1f, 0f);

            float attackSpeed       = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(23, _CharacterStat.AttackSpeedRating.Value, (int)Career, Level);
            stat.AttackSpeed.Redefine(_CharacterStat.AttackSpeed.Value + attackSpeed, 1f, 0f);

			float sckillCost        = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(24, _CharacterStat.SkillCostRateRating.Value, (int)Career, Level);
			stat.SkillCostRate.Redefine(_CharacterStat.SkillCostRate.Value + sckillCost, 1f, 0f);

            float skillCool         = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(25, _CharacterStat.SkillCoolSpeedRating.Value, (int)Career, Level);
			stat.SkillCoolSpeed.Redefine(_CharacterStat.SkillCoolSpeed.Value + skillCool, 1f, 0f);

            float attackPoint       = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(26, _CharacterStat.AttackPointRating.Value, (int)Career, Level);
            // Attack point is the only stat whose converted rating is also scaled by a percent. A
            // flat 500 plus a converted 50, with AttackPointPercent 0.1, gives 605.
            stat.AttackPoint.Redefine((_CharacterStat.AttackPoint.Value + attackPoint) * (1f + _CharacterStat.AttackPointPercent.Value), 1f, 0f);

            float restoreHealth     = Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(28, _CharacterStat.AttackRestoreHealthRating.Value, (int)Career, Level);
			stat.AttackRestoreHealthRate.Redefine(_CharacterStat.AttackRestoreHealthRate.Value + restoreHealth, 1f, 0f);

            // Armor gets its percent bonus here; _RebuildCharacterData later reads the resulting
            // value, after server data, to derive damage reduction.
            stat.ArmorPoint.Redefine(_CharacterStat.ArmorPoint.Value * (1f + _CharacterStat.ArmorPointPercent.Value), 1f, 0f);

			// ModelMoveSpeed is a plain value and is assigned directly, unlike the other stats,
			// which are redefined.
			stat.ModelMoveSpeed = _CharacterStat.ModelMoveSpeed;
            stat.RealMoveSpeed.Redefine(_CharacterStat.RealMoveSpeed.Value, 1f, 0f);
            stat.RestoreHealth.Redefine(_CharacterStat.RestoreHealth.Value, 1f, 0f);
            stat.RestoreMagic.Redefine(_CharacterStat.RestoreMagic.Value, 1f, 0f);
            stat.AttackRestoreHealth.Redefine(_CharacterStat.AttackRestoreHealth.Value, 1f, 0f);
            stat.AttackRestoreMagic.Redefine(_CharacterStat.AttackRestoreMagic.Value, 1f, 0f);
            stat.DamageBonus.Redefine(_CharacterStat.DamageBonus.Value, 1f, 0f);
            stat.DamageReduction.Redefine(_CharacterStat.DamageReduction.Value, 1f, 0f);
            // These two are set from constants, with arguments (1, 0, 0) rather than the (value,
            // 1, 0) pattern used for other fields; nothing from _CharacterStat feeds them.
            stat.TotalDamageBonus.Redefine(1f, 0f, 0f);
            stat.TotalDamageReduction.Redefine(1f, 0f, 0f);

            // Percent fields are copied as they are, so later steps such as weapon damage in
            // _ReloadModel can read them from the character data.
            stat.AttackPointPercent.Redefine(_CharacterStat.AttackPointPercent.Value, 1f, 0f);
            stat.MaxHealthPointPercent.Redefine(_CharacterStat.MaxHealthPointPercent.Value, 1f, 0f);
            stat.ArmorPointPercent.Redefine(_CharacterStat.ArmorPointPercent.Value, 1f, 0f);

            stat.CriticalHitChanceRatingPercent.Redefine(_CharacterStat.CriticalHitChanceRatingPercent.Value, 1f, 0f);
            stat.CriticalHitDamageRatingPercent.Redefine(_CharacterStat.CriticalHitDamageRatingPercent.Value, 1f, 0f);
            stat.AttackSpeedRatingPercent.Redefine(_CharacterStat.AttackSpeedRatingPercent.Value, 1f, 0f);
            stat.AttackPointRatingPercent.Redefine(_CharacterStat.AttackPointRatingPercent.Value, 1f, 0f);

            stat.FireElement.Redefine(_CharacterStat.FireElement.Value, 1f, 0f);
            stat.IceElement.Redefine(_CharacterStat.IceElement.Value, 1f, 0f);
            stat.ThunderElement.Redefine(_CharacterStat.ThunderElement.Value, 1f, 0f);

            // Placed after the SkillCoolSpeed redefine, this raises the absolute part of cooldown
            // speed by 1e8 whenever CastSkillFreely is set on the character data.
            if (stat.CastSkillFreely)
            {
                stat.SkillCoolSpeed.Absolute += 1e8f;
            }
        }

        /// <summary>
        /// Uses conversion code 4 with this player's career and level; _RebuildCharacterData calls
        /// it with the armor point read after server data.
        /// </summary>
        private float _ConvertArmorDamageReduction(float armorPoint)
        {
            return Metadata.CombatRatingTemplate2.ConvertCombatRatingStat(4, armorPoint, (int)Career, Level);
        }

        /// <summary>
        /// Sets the magic pool from _CharacterStat's max with a career-specific third argument.
        /// WuShen, XiaoYao and YuQian get the full max, WuZong gets two thirds, and YaoZu, WuSheng,
        /// ShengWei and any unlisted career get 0. No percent bonus is applied to magic.
        /// </summary>
        private void _RebuildPlayerMagicPoint()
        {
            switch (Career)
            {
                case CareerType.WuShen:
                    {
                        this.GetCharacterData().MagicPoint.Redefine(0, _CharacterStat.MagicPoint.Max, _CharacterStat.MagicPoint.Max, 1f, 0f, 1f, 0f);
                        break;
                    }
                case CareerType.WuZong:
                    {
                        // With a max of 300, this passes 200 as the third argument.
                        this.GetCharacterData().MagicPoint.Redefine(0, _CharacterStat.MagicPoint.Max, _CharacterStat.MagicPoint.Max * 2 / 3, 1f, 0f, 1f, 0f);
                        break;
                    }
                case CareerType.XiaoYao:
                    {
                        this.GetCharacterData().MagicPoint.Redefine(0, _CharacterStat.MagicPoint.Max, _CharacterStat.MagicPoint.Max, 1f, 0f, 1f, 0f);
                        break;
                    }
                case CareerType.YuQian:
                    {
                        this.GetCharacterData().MagicPoint.Redefine(0, _CharacterStat.MagicPoint.Max, _CharacterStat.MagicPoint.Max, 1f, 0f, 1f, 0f);
                        break;
                    }
                case CareerType.YaoZu:
                case CareerType.WuSheng:
                case CareerType.ShengWei:
                default:
                    {
                        this.GetCharacterData().MagicPoint.Redefine(0, _CharacterStat.MagicPoint.Max, 0f, 1f, 0f, 1f, 0f);
                        break;
                    }
            }
        }

        //
        // Change Model
        //
        private void _ReloadModel()
        {
            // PlayerInfo must be attached; in the rebuild path, _AssertPlayer has already returned
            // false otherwise.
            var playerInfo  = _playerData.PlayerInfo;

            // load armor model
            PlayerEquipInfo armorInfo    = playerInfo.GetEquip(EquipLocation.Armor);
            // If the armor slot is empty, or holds a template that is not armor, the career's
            // default armor is used. If the career template is missing too, armor stays null and
            // _RebuildPlayerArmorModel loads nothing.
            Metadata.ArmorItemTemplate   armor          = armorInfo.GetTemplate() as Metadata.ArmorItemTemplate;
            if (armor == null)
            {
                var career  = Metadata.PlayerTemplate.GetCareerTemplate(Career);
                if (career != null)
                {
                    armor   = Metadata.ItemBaseTemplate.GetTemplate(career.default_armor) as Metadata.ArmorItemTemplate;
                }
            }
            _RebuildPlayerArmorModel(armor);

            // load weapon model
            PlayerEquipInfo weaponInfo = playerInfo.GetEquip(EquipLocation.Weapon);
            Metadata.WeaponItemTemplate weapon          = weaponInfo.GetTemplate() as Metadata.WeaponItemTemplate;
            // Without an equipped weapon template, the career default is used, so damage and
            // normal attacks come from that template.
            if (weapon == null)
            {
                weapon                                  = _GetDefaultWeapon();
            }

            if (weapon != null)
            {
                float minDamage = 0.0f;
                float maxDamage = 0.0f;

                // Damage comes from the equipped item's rolled range when there is an item, and
                // otherwise from the template's fixed range, which is the path a default weapon
                // takes.
                Stock.WeaponItem equip1     = playerInfo.GetEquip(EquipLocation.Weapon).GetEquipItem() as Stock.WeaponItem;
                if (equip1 != null)
                {
                    minDamage = equip1.GetMinRandomDamage();
                    maxDamage = equip1.GetMaxRandomDamage();
                }
                else
                {
                    minDamage = weapon.min_random_damage;
                    maxDamage = weapon.max_random_damage;
                }

                // Scaled by the AttackPointPercent already set on the character data; a 10 to 20
                // range with 0.5 becomes 15 to 30.
                minDamage *= 1.0f + GetCharacterData().AttackPointPercent.Value;
                maxDamage *= 1.0f + GetCharacterData().AttackPointPercent.Value;
                GetCharacterData().WeaponAttackPoint.Redefine(minDamage, maxDamage, 1f, 0f, 1f, 0f);

                // The normal attacks are replaced as a whole with the weapon's list at level 0;
                // _ReplaceEquippedNormalAttackSkills may swap individual entries later in the
                // rebuild.
                _skillList.ClearNormalAttackSkills();
                _skillList.EquipNormalAttackSkill(weapon.normal_attack_skills, 0);

                // Weapon power is equipped only for a real item, because its level comes from that
                // item; a default weapon leaves the slot cleared.
                _skillList.ClearWeaponPowerSkills();
                if( equip1 != null) 
                {
                    _skillList.EquipWeaponPowerSkill(0, weapon.weapon_power_skill, equip1.GetWeaponPowerSkillLevel());
                }
            }
            else
            {
                // With no weapon at all, damage is zeroed and both the normal attack and weapon
                // power lists are emptied, so ReloadSkill has none of them to create.
                GetCharacterData().WeaponAttackPoint.Redefine(0f, 0f, 1f, 0f, 1f, 0f);

                _skillList.ClearNormalAttackSkills();
                _skillList.ClearWeaponPowerSkills();
            }
            _RebuildPlayerWeaponModel(weapon);

            _RebuildPlayerWingsModel(playerInfo);

            _RebuildCampIndicator();

            // Runs after the armor step, so a visible fashion body model passed to LoadModel
            // replaces the armor's base model.
            _RebuildPlayerFashionModel();
        }

        /// <summary>
        /// Checks, in order, the career template, the level stat for this career and level, the
        /// player data, and the attached PlayerInfo. The first three failures log an error. A
        /// missing PlayerInfo returns false without logging, which is the state before
        /// SetPlayerInfo and after Destroy.
        /// </summary>
        private bool _AssertPlayer()
        {
            var careerTemplate  = Metadata.PlayerTemplate.GetCareerTemplate(Career);
            if (careerTemplate == null)
            {
                Console.Error.WriteLine(@"_AssertPlayer: '{0}'(GSID:{1})角色缺少Career元数据");
                return false;
            }

            var levelStat       = Metadata.PlayerTemplate.GetLevelStat(Career, Level);
            if (levelStat == null)
            {
                Console.Error.WriteLine(@"_AssertPlayer: '{0}'(GSID:{1})角色缺少Stat元数据");
                return false;
            }

            var data            = this._playerData;
            if (data == null)
            {
                Console.Error.WriteLine(@"_AssertPlayer: '{0}'(GSID:{1})角色缺少角色信息");
                return false;
            }
            
            PlayerInfo player   = data.PlayerInfo;
            if (player == null) { return false; }

            return true;
        }
        //
        // Skill
        //
        private void _RebuildSkill()
        {
            // Refills every skill slot list from PlayerInfo. Professional skills and passives come
            // from the synthesizer and spell passives from the spell shelf. Equipment passives
            // come from the level template, each of the ten equipment locations, item sets and gem
            // echo. Each list is cleared before it is filled, so repeated rebuilds do not stack
            // entries.
            PlayerInfo player               = _playerData.PlayerInfo;
            SkillCoreSynthesizer synthSkill = player.SkillSynthesizer;

            _skillList.ClearProfessionalSkills();
            // Slots 0 to 2 map to Skill1 to Skill3; the professional passives below are equipped
            // without a level.
            _skillList.EquipProfessionalSkill(0, synthSkill.GetSynthSkill(SynthSkillType.Skill1), synthSkill.GetSynthSkillLevel(SynthSkillType.Skill1));
            _skillList.EquipProfessionalSkill(1, synthSkill.GetSynthSkill(SynthSkillType.Skill2), synthSkill.GetSynthSkillLevel(SynthSkillType.Skill2));
            _skillList.EquipProfessionalSkill(2, synthSkill.GetSynthSkill(SynthSkillType.Skill3), synthSkill.GetSynthSkillLevel(SynthSkillType.Skill3));

            _skillList.ClearProfessionalPassiveSkills();
            _skillList.EquipProfessionalPassiveSkill(0, synthSkill.GetSynthSkill(SynthSkillType.Passive1));
            _skillList.EquipProfessionalPassiveSkill(1, synthSkill.GetSynthSkill(SynthSkillType.Passive2));
            _skillList.EquipProfessionalPassiveSkill(2, synthSkill.GetSynthSkill(SynthSkillType.Passive3));

            SpellShelf spellShelf           = player.SpellShelf;
            _skillList.ClearSpellPassiveSkills();
            _skillList.EquipSpellPassiveSkill(0, spellShelf.GetSpellSkill(SpellSlotType.Slot1, false));
            _skillList.EquipSpellPassiveSkill(1, spellShelf.GetSpellSkill(SpellSlotType.Slot2, false));
            _skillList.EquipSpellPassiveSkill(2, spellShelf.GetSpellSkill(SpellSlotType.Slot3, false));

            // The equipment passive list is cleared here even though _RebuildCharacterStat's item
            // set step may already have added skills to it; everything is added again below.
            _skillList.ClearEquipmentPassiveSkills();
            var levelStat                   = Metadata.PlayerTemplate.GetLevelStat(Career, Level);
            if (levelStat != null)
            {
                for (int index = 0; index < levelStat.passive_skills.Length; index++)
                {
                    // Zero IDs are skipped, as in the other equipment skill loops.
                    if (levelStat.passive_skills[index] != 0)
                    {
                        _skillList.AddEquipmentPassiveSkill(levelStat.passive_skills[index]);
                    }
                }
            }

            // Locations 0 to 9 are cast straight to EquipLocation, so only the enum members with
            // those values contribute equipment skills.
            for (int location = 0; location < 10; ++location)
            {
                PlayerEquipInfo equipInfo   = player.GetEquip((EquipLocation)location);
                _AddPlayerEquipSkill(equipInfo);
            }
            
            // Item set skills read PlayerInfo equipment again through GetItemsetSeriesInfo, which
            // rebuilds the shared series dictionary.
            _AddPlayerItemsetSkill();
            _AddPlayerGemEchoSkill();
        }

        /// <summary>
        /// Adds item set skills series by series. Set IDs in a series are sorted descending, and
        /// the set at position index supplies the entries with piece index + 1. For example, IDs
        /// 301, 305 and 303 sort to 305, 303, 301, so piece 1 comes from 305, piece 2 from 303 and
        /// piece 3 from 301. Unlike _AddPlayerItemsetData, any entry with a nonzero skill counts
        /// here, even one that also has a stat.
        /// </summary>
        private void _AddPlayerItemsetSkill()
        {
            Dictionary<int, _SeriesInfo> series = GetItemsetSeriesInfo();
            var it = series.GetEnumerator();
            while (it.MoveNext())
            {
                _SeriesInfo info    = it.Current.Value;
                if (info != null)
                {
                    int count       = info.setIds.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        int setID       = info.setIds[index];
                        var itemSet     = Metadata.MetadataManager.Instance.GetTemplate<Metadata.ItemSetTemplate>(setID);
                        if (itemSet != null)
                        {
                            var stats   = itemSet.GetCareerStats((int)_playerData.PlayerInfo.Career);
                            if (stats != null)
                            {
                                foreach (var s in stats)
                                {
                                    if (s.piece == index + 1 && s.skill != 0)
                                    {
                                        _skillList.AddEquipmentPassiveSkill(s.skill);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The dictionary is the shared _itemsetSeriesInfo field, so it is emptied once it has
            // been read.
            series.Clear();
        }

        /// <summary>
        /// Adds at most one passive skill: the roleSkill of the current gem echo level, when the
        /// level is 0 or above and the template's skill ID is nonzero.
        /// </summary>
        private void _AddPlayerGemEchoSkill()
        {
            Client.Stock.EquipStat stat     = new Client.Stock.EquipStat()
            {
                quality     = StockItemQuality.Common,
                delta       = 0f
            };
            
            int level = PlayerGemTools.GetCurrentGemEchoLevel(this.GetPlayerInfo());
            if(level >= 0)
            {
                var gemEcho = PlayerGemTools.GetGemEchoByLevel(level);
                if(null != gemEcho && 0 != gemEcho.roleSkill)
                {
                    this._skillList.AddEquipmentPassiveSkill(gemEcho.roleSkill);
                }
            }
        }

        /// <summary>
        /// Adds the item's fixed passive skills, then its random-roll skills, then gem skills,
        /// skipping zero IDs; a location with no item adds nothing.
        /// </summary>
        private void _AddPlayerEquipSkill(PlayerEquipInfo equipInfo)
        {
            Stock.EquipItem equip               = equipInfo.GetEquipItem();
            if (equip != null)
            {
                int[] equipPasSkillIDs          = equip.GetPassiveSkillIds();
                for (int i = 0; i < equipPasSkillIDs.Length; i++)
                {
                    if (equipPasSkillIDs[i] != 0)
                    {
                        _skillList.AddEquipmentPassiveSkill(equipPasSkillIDs[i]);
                    }
                }

                int[] roundSkillIDs             = equip.GetRandomSkillIds();
                for (int index = 0; index < roundSkillIDs.Length; index++)
                {
                    if (roundSkillIDs[index] != 0)
                    {
                        _skillList.AddEquipmentPassiveSkill(roundSkillIDs[index]);
                    }
                }

                _AddPlayerEquipGemSkill(equip);
            }
        }

        /// <summary>
        /// Gem skills apply only when the host item's template has equip_type 2, taken from each
        /// gem's weapon_passive_skill. Holes with gem ID 0, IDs that are not props templates, and
        /// zero skill IDs are skipped.
        /// </summary>
        private void _AddPlayerEquipGemSkill(Stock.EquipItem equip)
        {
            for (int i = 0; i < equip.GetHoleCount(); i++)
            {
                int gemId       = equip.GetGemID(i);
                Metadata.PropsItemTemplate gemTemplate  = gemId == 0 ? null : Metadata.ItemBaseTemplate.GetTemplate(gemId) as Metadata.PropsItemTemplate;
                if (gemTemplate != null)
                {
                    int equipType = equip.GetTemplate().equip_type;
                    if (equipType == 2 && gemTemplate.weapon_passive_skill != 0)
                    {
                        _skillList.AddEquipmentPassiveSkill(gemTemplate.weapon_passive_skill);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the weapon model of the first item in the career's create-role equipment config. A
        /// missing config, career entry or item, or a first item that is not a weapon, passes null.
        /// _RebuildPlayerWeaponModel reads the equipped weapon from PlayerInfo, so an info must be
        /// attached before this runs.
        /// </summary>
        public override void RebuildCharacterDefaultWeapon()
        {
            base.RebuildCharacterDefaultWeapon();

            Metadata.WeaponItemTemplate weapon          = null;

            var config          = Metadata.MetadataManager.Instance.GetConfig<Metadata.CreateRoleEquipConfig>(false);
            if (config != null)
            {
                var equipConfig = config.GetCareerEquipConfig(Career);
                if (equipConfig != null && equipConfig.equip_configs.Length > 0)
                {
                    weapon          = Metadata.ItemBaseTemplate.GetTemplate(equipConfig.equip_configs[0].itemId) as Metadata.WeaponItemTemplate;
                }
            }

            _RebuildPlayerWeaponModel(weapon);
        }
        
        //
        // Skill Replace
        //
        protected void _ReplaceSkill()
        {
            // Professional skills are replaced before normal attacks. Both steps run after
            // ReloadSkill so that they can destroy and recreate skill objects that already exist.
            _ReplaceEquippedProfessionalSkills();
            _ReplaceEquippedNormalAttackSkills();
        }

        /// <summary>
        /// Collects the replacements first and then applies them in ascending slot order, so the
        /// equipped list is not changed while it is scanned. A replacement keeps the old slot's
        /// level. With slots [11, 12, 13] and 12 mapping to 42, only slot 1 changes, to 42 at 12's
        /// level; skill 12 is destroyed and then 42 is created.
        /// </summary>
        protected virtual void _ReplaceEquippedProfessionalSkills()
        {
            SortedDictionary<int, int>  toReplace       = new SortedDictionary<int, int>();
            int[]                       skills          = _skillList.GetEquippedProfessionalSkills();
            for (int index = 0; index < skills.Length; ++index)
            {
                int skillID         = skills[index];
                int replaceID       = SkillReplaceTools.GetReplaceSkillID(this, skillID);
                if (skillID != replaceID)
                {
                    toReplace.Add(index, replaceID);
                }
            }

            var it  = toReplace.GetEnumerator();
            while (it.MoveNext())
            {
                int index           = it.Current.Key;
                int oldSkillID      = _skillList.GetEquippedProfessionalSkill(index);
                int oldSkillLevel   = _skillList.GetEquippedProfessionalSkillLevel(index);
                int newSkillID      = it.Current.Value;
                _skillList.EquipProfessionalSkill(index, newSkillID, oldSkillLevel);
                DestroySkill(oldSkillID);
                CreateSkill(newSkillID, oldSkillLevel);
            }
        }
        
        protected virtual void _ReplaceEquippedNormalAttackSkills()
        {
            // Every normal attack is re-equipped at the one shared normal-attack level, and only
            // sections whose ID changed have their skill objects swapped. AttackSections is then
            // set to the replaced array, overriding the one ReloadSkill assigned.
            int[] skills            = _skillList.GetEquippedNormalAttackSkills();
            int[] replaceSkills     = new int[skills.Length];
            for (int index = 0; index < skills.Length; ++index)
            {
                int skillID         = skills[index];
                int replaceID       = SkillReplaceTools.GetReplaceSkillID(this, skillID);
                replaceSkills[index]= replaceID;
            }

            int skillLevel          = _skillList.GetEquippedNormalAttackSkillLevel();
            _skillList.EquipNormalAttackSkill(replaceSkills, skillLevel);
            
            for (int index = 0; index < skills.Length; ++index)
            {
                int oldSkillID      = skills[index];
                int newSkillID      = replaceSkills[index];
                if (oldSkillID != newSkillID)
                {
                    DestroySkill(oldSkillID);
                    CreateSkill(newSkillID, skillLevel);
                }
            }

            GetCharacterData().AttackSections   = replaceSkills;
        }
      
        //
        // Rebuild Stat
        //
        protected virtual void _ApplyServerData()
        {
            // Runs after the locally computed stats. Each stat is handed to Monster._Assign
            // together with its server counterpart as the final step before armor reduction is
            // derived. MainElement is copied directly.
            PlayerInfo info = this.GetPlayerInfo();
            if (info != null)
            {
                CharacterData serverData    = info.severCharacterData;
                CharacterData stat          = this.GetCharacterData();
                
                Client.StageUnits.Monster._Assign(stat.HealthPoint, serverData.HealthPoint);
                Client.StageUnits.Monster._Assign(stat.MagicPoint, serverData.MagicPoint);
                Client.StageUnits.Monster._Assign(stat.AttackPoint, serverData.AttackPoint);
				Client.StageUnits.Monster._Assign(stat.ArmorPoint, serverData.ArmorPoint);
                Client.StageUnits.Monster._Assign(stat.CriticalHitChance, serverData.CriticalHitChance);
                Client.StageUnits.Monster._Assign(stat.CriticalHitDamage, serverData.CriticalHitDamage);
                Client.StageUnits.Monster._Assign(stat.BlockChance, serverData.BlockChance);
                Client.StageUnits.Monster._Assign(stat.BlockDamage, serverData.BlockDamage);
                Client.StageUnits.Monster._Assign(stat.RealMoveSpeed, serverData.RealMoveSpeed);
                Client.StageUnits.Monster._Assign(stat.AttackSpeed, serverData.AttackSpeed);
                Client.StageUnits.Monster._Assign(stat.SkillCostRate, serverData.SkillCostRate);
                Client.StageUnits.Monster._Assign(stat.SkillCoolSpeed, serverData.SkillCoolSpeed);
                Client.StageUnits.Monster._Assign(stat.RestoreHealth, serverData.RestoreHealth);
                Client.StageUnits.Monster._Assign(stat.RestoreMagic, serverData.RestoreMagic);
                Client.StageUnits.Monster._Assign(stat.AttackRestoreHealth, serverData.AttackRestoreHealth);
                Client.StageUnits.Monster._Assign(stat.AttackRestoreMagic, serverData.AttackRestoreMagic);
                Client.StageUnits.Monster._Assign(stat.DamageBonus, serverData.DamageBonus);
                Client.StageUnits.Monster._Assign(stat.DamageReduction, serverData.DamageReduction);

                Client.StageUnits.Monster._Assign(stat.CriticalHitChanceRating, serverData.CriticalHitChanceRating);
				Client.StageUnits.Monster._Assign(stat.CriticalHitDamageRating, serverData.CriticalHitDamageRating);
                Client.StageUnits.Monster._Assign(stat.BlockChanceRating, serverData.BlockChanceRating);
                Client.StageUnits.Monster._Assign(stat.BlockDamageRating, serverData.BlockDamageRating);
                Client.StageUnits.Monster._Assign(stat.AttackSpeedRating, serverData.AttackSpeedRating);
                Client.StageUnits.Monster._Assign(stat.SkillCostRateRating, serverData.SkillCostRateRating);
                Client.StageUnits.Monster._Assign(stat.SkillCoolSpeedRating, serverData.SkillCoolSpeedRating);
                Client.StageUnits.Monster._Assign(stat.AttackPointRating, serverData.AttackPointRating);
                Client.StageUnits.Monster._Assign(stat.AttackRestoreHealthRate, serverData.AttackRestoreHealthRate);
                Client.StageUnits.Monster._Assign(stat.AttackRestoreHealthRating, serverData.AttackRestoreHealthRating);

                Client.StageUnits.Monster._Assign(stat.MaxHealthPointPercent, serverData.MaxHealthPointPercent);
                Client.StageUnits.Monster._Assign(stat.AttackPointPercent, serverData.AttackPointPercent);
                Client.StageUnits.Monster._Assign(stat.ArmorPointPercent, serverData.ArmorPointPercent);

                Client.StageUnits.Monster._Assign(stat.CriticalHitChanceRatingPercent, serverData.CriticalHitChanceRatingPercent);
                Client.StageUnits.Monster._Assign(stat.CriticalHitDamageRatingPercent, serverData.CriticalHitDamageRatingPercent);
                Client.StageUnits.Monster._Assign(stat.AttackSpeedRatingPercent, serverData.AttackSpeedRatingPercent);
                Client.StageUnits.Monster._Assign(stat.AttackPointRatingPercent, serverData.AttackPointRatingPercent);

                Client.StageUnits.Monster._Assign(stat.IceElement, serverData.IceElement);
                Client.StageUnits.Monster._Assign(stat.FireElement, serverData.FireElement);
                Client.StageUnits.Monster._Assign(stat.ThunderElement, serverData.ThunderElement);
                stat.MainElement = serverData.MainElement;
            }
        }

        /// <summary>
        /// Prefers the newer per-gender model info indexed by SkinStyle. The mesh goes to the base
        /// model through LoadModel, and child slot 4 receives the bone, transform and, when
        /// enabled, effect data, with a null model of its own. If SkinStyle is past the end of the
        /// newer list, the older path list is tried, and a path found there changes only the base
        /// model.
        /// </summary>
        private void _RebuildPlayerArmorModel(Metadata.ArmorItemTemplate armor)
        {
            if (armor != null)
            {
                var armorModelTmpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.ArmorItemModelTemplate>(armor.armor_model_template);
                if (armorModelTmpl != null)
                {
                    Metadata.WeaponItemTemplate.ModelInfo modelInfo = null;
                    if (Gender == GenderType.Male)
                    {
                        if (SkinStyle < armorModelTmpl.male_model_paths_new.Length)
                        {
                            modelInfo = armorModelTmpl.male_model_paths_new[SkinStyle];
                        }
                    }
                    else
                    {
                        if (SkinStyle < armorModelTmpl.female_model_paths_new.Length)
                        {
                            modelInfo = armorModelTmpl.female_model_paths_new[SkinStyle];
                        }
                    }

                    if (modelInfo != null)
                    {
                        ChildModelInfo info;
                        info.Model                              = null;
                        info.AttachBone                         = modelInfo.bone;
                        info.Position                           = modelInfo.position;
                        info.Rotation                           = Quaternion.Euler(modelInfo.rotation);
                        info.Scale                              = modelInfo.scale;
                        info.GFXPath                            = _showEquipGfx ? modelInfo.gfx : string.Empty;
                        info.GFXAttachBone                      = _showEquipGfx ? modelInfo.gfx_bone : string.Empty;
                        LoadModel(modelInfo.model);
                        LoadChildModel(4, info);
                    }
                    else
                    {
                        string modelPath                        = string.Empty;
                        if (Gender == GenderType.Male)
                        {
                            if (SkinStyle < armorModelTmpl.male_model_paths.Length)
                            {
                                modelPath                       = armorModelTmpl.male_model_paths[SkinStyle];
                            }
                        }
                        else
                        {
                            if (SkinStyle < armorModelTmpl.female_model_paths.Length)
                            {
                                modelPath                       = armorModelTmpl.female_model_paths[SkinStyle];
                            }
                        }

                        if(!string.IsNullOrEmpty(modelPath))
                        {
                            LoadModel(modelPath);
                        }
                    } 
                }
            }
        }

        /// <returns>true时则武器使用fashion模型(可能找不到时也需要隐藏武器)</returns> 
        private bool _GetFashionWeaponModelInfo(int weaponType, out Metadata.WeaponItemTemplate.ModelInfo leftHandWeaponModel, out Metadata.WeaponItemTemplate.ModelInfo rightHandWeaponModel)
        {
            // Both outputs start null, so returns that happen before a template is found leave
            // them unset.
            leftHandWeaponModel = null;
            rightHandWeaponModel = null;

            var fashionEquip = GetPlayerInfo().GetEquip(EquipLocation.FashionWeapon);
            var fashionItem = fashionEquip.GetEquipItem() as Client.Stock.FashionItem;
            // Only a visible item in the FashionWeapon slot counts; a hidden or absent one returns
            // false, and the caller uses regular weapon models.
            if (fashionItem != null && fashionItem.Visible)
            {
                //找到对应武器类型的时装模型
                Metadata.FashionWeaponItemModelTemplate fashionWeaponModelTemplate = null;
                // Scans the whole template table for the first entry that matches both the weapon
                // type and the fashion ID, so the cost grows with the table size.
                var fashionWeaponItemTemplates = Metadata.MetadataManager.Instance.GetTemplateTable<Metadata.FashionWeaponItemModelTemplate>(false);
                var it = fashionWeaponItemTemplates.GetEnumerator();
                while (it.MoveNext())
                {
                    var wt = it.Current.Value as Metadata.FashionWeaponItemModelTemplate;
                    if (wt.weaponType == weaponType && wt.fashionId == fashionItem.FashionID)
                    {
                        fashionWeaponModelTemplate = wt;
                        break;
                    }
                }

                // No fashion model for this weapon type logs a warning and returns false, so the
                // caller falls back to the weapon's own models.
                if (fashionWeaponModelTemplate == null)
                {
                    Console.Warning.WriteLine("找不到时装武器模型:{0}, {1}", weaponType, fashionItem.FashionID);
                    return false;
                }

                leftHandWeaponModel = Gender == GenderType.Male ? fashionWeaponModelTemplate.male_left_hand_model : fashionWeaponModelTemplate.female_left_hand_model;
                rightHandWeaponModel = Gender == GenderType.Male ? fashionWeaponModelTemplate.male_right_hand_model : fashionWeaponModelTemplate.female_right_hand_model;

                // True only when both hand models exist. With one missing it returns false even
                // though one output may be set; the caller overwrites both when it has a weapon.
                return leftHandWeaponModel != null && rightHandWeaponModel != null;
            }

            return false;
        }

        /// <summary>
        /// Walks the fashion locations from FashionHead to FashionBack and maps each one to child
        /// slot 5 plus its offset, so FashionHead uses 5 and the next location 6. A missing or
        /// hidden item yields an all-empty ChildModelInfo, which is still loaded so that the slot
        /// is cleared. The body piece replaces the base model instead, and its child slot gets the
        /// attach data with a null model.
        /// </summary>
        private void _RebuildPlayerFashionModel()
        {
            for (EquipLocation equipLoc = EquipLocation.FashionHead; equipLoc <= EquipLocation.FashionBack; ++equipLoc)
            {
                PlayerEquipInfo equipInfo = GetPlayerInfo().GetEquip(equipLoc);
                Client.Stock.FashionItem fashionItem = equipInfo.GetEquipItem() as Client.Stock.FashionItem;

                Metadata.WeaponItemTemplate.ModelInfo modelInfo = null;
                if (fashionItem != null && fashionItem.Visible)
                {
                    // The model is chosen by gender, career and skin style through the item's
                    // fashion model template.
                    var template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.FashionItemModelTemplate>(fashionItem.GetTemplate().fashion_model_template);
                    modelInfo = template.GetModelInfo(Gender, Career, SkinStyle);
                }

                var data = new ChildModelInfo
                {
                    Model = modelInfo == null ? string.Empty : modelInfo.model,
                    AttachBone = modelInfo == null ? string.Empty : modelInfo.bone,
                    Position = modelInfo == null ? Vector3.zero : modelInfo.position,
                    Rotation = modelInfo == null ? Quaternion.identity : Quaternion.Euler(modelInfo.rotation),
                    Scale = modelInfo == null ? 1 : modelInfo.scale,
                    GFXPath = modelInfo == null ? string.Empty : modelInfo.gfx,
                    GFXAttachBone = modelInfo == null ? string.Empty : modelInfo.gfx_bone,
                };

                int modelLoc = 5 + (equipLoc - EquipLocation.FashionHead);
                if (equipLoc == EquipLocation.FashionBody)
                {
                    //时装上衣装在base模型上
                    if (!string.IsNullOrEmpty(data.Model))
                    {
                        LoadModel(data.Model);
                    }
                    data.Model = null;

                    LoadChildModel(modelLoc, data);
                }
                else
                {
                    LoadChildModel(modelLoc, data);
                }
            }
        }

        /// <summary>
        /// Fills two child models, the left hand into the first and the right hand into the second.
        /// Both start empty, so LoadWeapon clears both hands when nothing qualifies.
        /// </summary>
        private void _RebuildPlayerWeaponModel( Metadata.WeaponItemTemplate weapon)
        {
            ChildModelInfo weaponModel;
            weaponModel.Model = string.Empty;
            weaponModel.AttachBone = string.Empty;
            weaponModel.Position = Vector3.zero;
            weaponModel.Rotation = Quaternion.identity;
            weaponModel.Scale = 1f;
            weaponModel.GFXPath = string.Empty;
            weaponModel.GFXAttachBone = string.Empty;

            ChildModelInfo secondWeaponModel;
            secondWeaponModel.Model = string.Empty;
            secondWeaponModel.AttachBone = string.Empty;
            secondWeaponModel.Position = Vector3.zero;
            secondWeaponModel.Rotation = Quaternion.identity;
            secondWeaponModel.Scale = 1f;
            secondWeaponModel.GFXPath = string.Empty;
            secondWeaponModel.GFXAttachBone = string.Empty;

            Metadata.WeaponItemTemplate.ModelInfo leftHandWeaponModelInfo = null;
            Metadata.WeaponItemTemplate.ModelInfo rightHandWeaponModelInfo = null;
            // When a weapon is equipped, its template decides the weapon type for the fashion
            // lookup, even if a different weapon was passed in.
            Metadata.WeaponItemTemplate equippedWeapon = _playerData.PlayerInfo.GetEquip(EquipLocation.Weapon).GetTemplate() as Metadata.WeaponItemTemplate;
            // A visible fashion weapon wins. Otherwise the passed weapon's template models are
            // used, whether it is the equipped item or a default weapon. With neither, both sides
            // stay null and empty models are loaded.
            Metadata.WeaponItemTemplate typeWeapon = equippedWeapon != null ? equippedWeapon : weapon;
            if (typeWeapon != null && !_GetFashionWeaponModelInfo(typeWeapon.weapon_type, out leftHandWeaponModelInfo, out rightHandWeaponModelInfo) && weapon != null)
            {
                if (Gender == GenderType.Male)
                {
                    leftHandWeaponModelInfo = weapon.GetMaleLeftHandModel();
                    rightHandWeaponModelInfo = weapon.GetMaleRightHandModel();
                }
                else
                {
                    leftHandWeaponModelInfo = weapon.GetFemaleLeftHandModel();
                    rightHandWeaponModelInfo = weapon.GetFemaleRightHandModel();
                }
            }

            // Both hands must resolve; a template with only one hand model shows no weapon at all.
            // Effect paths are blanked when ShowEquipGfx has turned them off.
            if (leftHandWeaponModelInfo != null && rightHandWeaponModelInfo != null)
            {
                weaponModel.Model = leftHandWeaponModelInfo.model;
                weaponModel.AttachBone = leftHandWeaponModelInfo.bone;
                weaponModel.Position = leftHandWeaponModelInfo.position;
                weaponModel.Rotation = Quaternion.Euler(leftHandWeaponModelInfo.rotation);
                weaponModel.Scale = leftHandWeaponModelInfo.scale;
                weaponModel.GFXPath = _showEquipGfx ? leftHandWeaponModelInfo.gfx : string.Empty;
                weaponModel.GFXAttachBone = _showEquipGfx ? leftHandWeaponModelInfo.gfx_bone : string.Empty;

                secondWeaponModel.Model = rightHandWeaponModelInfo.model;
                secondWeaponModel.AttachBone = rightHandWeaponModelInfo.bone;
                secondWeaponModel.Position = rightHandWeaponModelInfo.position;
                secondWeaponModel.Rotation = Quaternion.Euler(rightHandWeaponModelInfo.rotation);
                secondWeaponModel.Scale = rightHandWeaponModelInfo.scale;
                secondWeaponModel.GFXPath = _showEquipGfx ? rightHandWeaponModelInfo.gfx : string.Empty;
                secondWeaponModel.GFXAttachBone = _showEquipGfx ? rightHandWeaponModelInfo.gfx_bone : string.Empty;
            }

            this.LoadWeapon(weaponModel, secondWeaponModel);
        }

        //
        // Invent
        //
        private void _OnLevelChanged(PlayerInfo info, int oldLevel, int newLevel)
        {
            // Every change handler makes the same RebuildCharacterData(false) call, whatever
            // changed, and none of them uses its arguments.
            RebuildCharacterData(false);
        }

        private void _OnEquipChanged(PlayerInfo info, EquipLocation location)
        {
            RebuildCharacterData(false);
        }

        private  void _OnSpellShelfChanged(SpellShelf spellShelf)
        {
            RebuildCharacterData(false);
        }

        private void _OnGodStonesFinishedSync()
        {
            RebuildCharacterData(false);
        }

        private void _OnGodStoneChanged(int godStoneId)
        {
            RebuildCharacterData(false);
        }

        private void _OnGodStoneSympathy(int sympathyId)
        {
            RebuildCharacterData(false);
        }

        private void _OnGuildTechSkillChanged()
        {
            RebuildCharacterData(false);
        }

        /// <summary>
        /// Looks up the career's default weapon once and caches it. A null result is not cached, so
        /// the lookup repeats on the next call; SetPlayerInfo clears the cache when an info is
        /// detached.
        /// </summary>
        private Metadata.WeaponItemTemplate _GetDefaultWeapon()
        {
            if (_defaultWeapon == null)
            {
                var career  = Metadata.PlayerTemplate.GetCareerTemplate(Career);
                if (career != null)
                {
                    _defaultWeapon      = Metadata.ItemBaseTemplate.GetTemplate(career.default_weapon) as Metadata.WeaponItemTemplate;
                }
            }

            return _defaultWeapon;
        }

        private struct  _ItemsetCount
        {
            public int  id;
            public int  count;
            public bool heirloomItemset;

            public _ItemsetCount(int id, int count, bool heirloomSet)
            {
                this.id = id;
                this.count = count;
                heirloomItemset = heirloomSet;
            }
        }

        /// <summary>
        /// Per-series accumulation built by GetItemsetSeriesInfo: the summed item level, whether
        /// any piece is an heirloom, and the set ID of each equipped piece. There is one list entry
        /// per piece, so a set ID repeats once for each piece of that set.
        /// </summary>
        private class   _SeriesInfo
        {
            public bool         isHeirloom;
            public int          totalLevel;
            public List<int>    setIds;

            public _SeriesInfo()
            {
                setIds      = new List<int>(0);
                totalLevel  = 0;
                isHeirloom  = false;
            }
        }

        /// <summary>
        /// Groups equipment in locations 0 to 9 by item set series, skipping items with no set ID
        /// or with series 0. It refills and returns the shared _itemsetSeriesInfo field, so a
        /// second call wipes the previous result and callers must finish with it first. Each
        /// series' set IDs are sorted descending with y - x; for example, [301, 305, 303] becomes
        /// [305, 303, 301].
        /// </summary>
        private  Dictionary<int, _SeriesInfo> GetItemsetSeriesInfo()
        {
            _itemsetSeriesInfo.Clear();
            for (int i = 0; i < 10; ++i)
            {
                PlayerEquipInfo equipInfo       = _playerData.PlayerInfo.GetEquip((EquipLocation)i);
                Metadata.EquipItemTemplate      template    = equipInfo.GetTemplate();
                if (template != null && template.item_set_id != 0)
                {
                    int series      = Metadata.ItemSetTemplate.GetSeries(template.item_set_id);
                    if(series != 0)
                    {
                        // When GetEx yields null for a series, a fresh entry is stored under that
                        // series before the piece is added.
                        _SeriesInfo info    = _itemsetSeriesInfo.GetEx(series);
                        if (info == null) { _itemsetSeriesInfo[series] = info = new _SeriesInfo(); }

                        Stock.EquipItem equip   = equipInfo.GetEquipItem();
                        info.totalLevel += equip.GetItemLevel();
                        if (equip.IsHeirloom) { info.isHeirloom = true; }
                        info.setIds.Add(template.item_set_id);
                    }
                }
            }
            
            var it              = _itemsetSeriesInfo.GetEnumerator();
            while (it.MoveNext())
            {
                _SeriesInfo info    = it.Current.Value;
                if (info != null)
                {
                    info.setIds.Sort((int x, int y) => { return y - x; });
                }
            }

            return _itemsetSeriesInfo;
        }

        //
        // Getter
        //
        public long         RoleID                          { get { return _playerData.PlayerInfo != null ? _playerData.PlayerInfo.RoleID : -1; } }
        /// <summary>
        /// Like RoleID, GSID falls back to -1 when no PlayerInfo is attached; the remaining getters
        /// read PlayerData directly.
        /// </summary>
        public int          GSID                            { get { return _playerData.PlayerInfo != null ? _playerData.PlayerInfo.GSID : -1; } }
        public string       Name                            { get { return _playerData.Name; } }
        public int          Level                           { get { return _playerData.Level; } }
        public GenderType   Gender                          { get { return _playerData.Gender; } }
        public CareerType   Career                          { get { return _playerData.Career; } }
        public int          SkinStyle                       { get { return _playerData.SkinStyle; } }
        public WeaponType   WeaponType                      { get { return _playerData.WeaponType; } }

        //
        // Position
        //

        public void         SetPositionForLua(Vector3 position){SetPosition(position);}

        //
        // Wings
        //
        public static Metadata.ClientConfig.WingsModelConfig _wingsModelConfig = null;
        /// <summary>
        /// The wings config is static, fetched on first use and then shared by every player; it is
        /// fetched again only while it is null. Wings show when the configured spell is equipped
        /// and no visible fashion back piece exists. Otherwise ChildModelInfo.Empty clears child
        /// slot 2. Wing effects ignore the ShowEquipGfx flag.
        /// </summary>
        private void _RebuildPlayerWingsModel(PlayerInfo playerInfo)
        {
            ChildModelInfo wingsModel = ChildModelInfo.Empty;
            if(null == _wingsModelConfig)
            {
                _wingsModelConfig   =   Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>(false).wings;
            }

            if(null != _wingsModelConfig && playerInfo.SpellShelf.IsEquipedSpell(_wingsModelConfig.spellID) && !this._IsFashionBackVisible(playerInfo))
            {
                Metadata.ClientConfig.ModelInfo modelInfo   =  playerInfo.Gender == GenderType.Male?_wingsModelConfig.male_wings :  _wingsModelConfig.female_wings;
                wingsModel.Model                            =  modelInfo.model;
                wingsModel.AttachBone                       =  modelInfo.bone;
                wingsModel.Position                         =  modelInfo.position;
                wingsModel.Rotation                         =  Quaternion.Euler(modelInfo.rotation);
                wingsModel.Scale                            =  modelInfo.scale;
                wingsModel.GFXPath                          =  modelInfo.gfx;
                wingsModel.GFXAttachBone                    =  modelInfo.gfx_bone;
            }

            this.LoadChildModel(2, wingsModel);
        }

        /// <summary>
        /// Same visibility rule as for fashion weapons: the item must be a FashionItem and must be
        /// Visible.
        /// </summary>
        private bool _IsFashionBackVisible(PlayerInfo playerInfo)
        {
            var fashionEquip = playerInfo.GetEquip(EquipLocation.FashionBack);
            var fashionItem = fashionEquip.GetEquipItem() as Client.Stock.FashionItem;

            return fashionItem != null && fashionItem.Visible;
        }

        /// <summary>
        /// Maps a weapon type to the suffix appended to action names. Several types share a suffix:
        /// RiceSpoon, TeaSpoon and JingoGlove all use _ricespoon, and DragonSword and StarSword use
        /// _dragon. Empty and any unlisted type give an empty string.
        /// </summary>
        public static string GetWeaponActionPostfix(WeaponType weaponType)
        {
            switch (weaponType)
            {
                case WeaponType.Sword:          return @"_sword";
                case WeaponType.TongueDart:     return @"_tongue";
                case WeaponType.Fan:            return @"_fan";
                case WeaponType.RiceSpoon:      return @"_ricespoon";
                case WeaponType.TeaSpoon:       return @"_ricespoon";
                case WeaponType.TradItter:      return @"_tradItter";
                case WeaponType.TradLotus:      return @"_tradLotus";
                case WeaponType.FingerDart:     return @"_dart";
                case WeaponType.Axe:            return @"_axe";
                case WeaponType.JingoGlove:     return @"_ricespoon";
                case WeaponType.DragonSword:    return @"_dragon";
                case WeaponType.StarSword:      return @"_dragon";
                case WeaponType.Banner:         return @"_banner";
                case WeaponType.StarTongue:     return @"_startongue";
                case WeaponType.TeaSaucer:      return @"_teasaucer";
                case WeaponType.TeaCup:         return @"_teacup";
                case WeaponType.Throw:          return @"_throw";
            }

            return @"";
        }

        /// <summary>
        /// Builds a weapon-specific action name and memoizes it in a static per-weapon-type table
        /// shared by all players. A hidden weapon counts as Empty unless ignoreWeaponVisible is
        /// set, and Empty then borrows the default weapon's type except for stand and stand_buzhen.
        /// For example, attack1 with a Fan gives attack1_fan, while stand with no visible weapon
        /// stays stand because Empty has no suffix. With UseWeaponActionPostfix off, the name is
        /// returned unchanged.
        /// </summary>
        public override string GetCommonActionName(string          actionName,
                                                          bool   ignoreWeaponVisible = false)
        {
            if (UseWeaponActionPostfix)
            {
                var weaponType
                    = (!WeaponVisible && !ignoreWeaponVisible)
                    ? WeaponType.Empty
                    : WeaponType;

                if (weaponType == WeaponType.Empty
                    && actionName != @"stand"
                    && actionName != @"stand_buzhen")
                {
                    // The default weapon depends on this player's career, but the cache below is
                    // keyed only by weapon type and action name.
                    var weaponTemplate = _GetDefaultWeapon();
                    if (weaponTemplate != null)
                    {
                        weaponType = (WeaponType)weaponTemplate.weapon_type;
                    }
                }

                // The weapon type indexes a static cache with one entry per type, up to Throw.
                var actions = _weaponActions[(int)weaponType];
                if (actions == null)
                {
                    actions = new SortedTable<string, string>();
                    _weaponActions[(int)weaponType] = actions;
                }

                string result;
                if (!actions.TryGetValue(actionName, out result))
                {
                    // wait gets no weapon suffix. Instead, a XiaoYao career adds a gender suffix,
                    // giving for example wait_female. That check reads the host player from
                    // PlayerManager rather than this instance, and the result is cached for every
                    // player with the same weapon type.
                    if (actionName != @"wait")
                    {
                        result = actionName + GetWeaponActionPostfix(weaponType);
                    }
                    else
                    {
                        result = actionName;

                        var player = PlayerManager.Instance.GetHostPlayer();
                        if (player.Career == CareerType.XiaoYao)
                        {
                            if (player.Gender == GenderType.Female)
                            {
                                result += @"_female";
                            }
                            else if (player.Gender == GenderType.Male)
                            {
                                result += @"_male";
                            }
                        }
                    }

                    // Cached entries are never removed, so a later change of career or gender does
                    // not alter a name that is already cached.
                    actions.Add(actionName, result);
                }

                return result;
            }

            return actionName;
        }

        public override int GetSkillParticipantType()
        {
            // Returns the fixed participant type 2 for every player.
            return 2;
        }

        //
        // Skill
        //
        public void ReloadSkill()
        {
            //@clear: clear all skill
            this.ResetFSM(false);
            // The FSM and the skill processor are reset before anything is recreated, so skills
            // from the previous loadout do not carry over. Everything below is created from
            // _skillList as it stands, so the lists must be filled first.
            this.ClearSkillProcessor();

            //@echo: normal skill
            var normalSkills = this._skillList.GetEquippedNormalAttackSkills();
            var normalSkillLevel = this._skillList.GetEquippedNormalAttackSkillLevel();
            // AttackSections holds the pre-replacement IDs until
            // _ReplaceEquippedNormalAttackSkills overwrites it during a rebuild.
            GetCharacterData().AttackSections = normalSkills;
            for (int i = 0; i < normalSkills.Length; ++i)
            {
                this.CreateSkill(normalSkills[i], normalSkillLevel);
            }

            //@echo: professional skills
            this.CreateSkill(this._skillList.GetEquippedProfessionalSkill(0), this._skillList.GetEquippedProfessionalSkillLevel(0));
            this.CreateSkill(this._skillList.GetEquippedProfessionalSkill(1), this._skillList.GetEquippedProfessionalSkillLevel(1));
            this.CreateSkill(this._skillList.GetEquippedProfessionalSkill(2), this._skillList.GetEquippedProfessionalSkillLevel(2));

            //@echo: weaponpower skill
            this.CreateSkill(this._skillList.GetEquippedWeaponPowerSkill(0), this._skillList.GetEquippedWeaponPowerSkillLevel());

            //@echo: passive skill
            this.CreatePassiveSkills();
            // Passives are created before they are started; StartPassiveSkills decides which
            // groups run, based on the transformation state.
            this.StartPassiveSkills();
        }

        /// <summary>
        /// Reads AttackSections, so during a transformation it returns the transformation attack
        /// skills; an out-of-range index returns null.
        /// </summary>
        public Unique.Skill.Skill GetNormalAttackSkills(int index)
        {
            int[] attackSections = GetCharacterData().AttackSections;
            if (index >= 0 && index < attackSections.Length)
            {
                int skillId         = attackSections[index];
                return this.GetSkill(skillId, true);
            }
            return null;
        }

        public void CastNormalAttack()
        {
            // Normal attacks go through the FSM as an AttackEvent instead of casting a skill ID
            // directly.
            this.InputFSMEvent(new AttackEvent());
        }

        public  Unique.Skill.Skill GetProfessionalSkill(int index)
        {
            int skillId = _skillList.GetEquippedProfessionalSkill(index);
            return this.GetSkill(skillId, true);
        }

        /// <summary>
        /// Looks up the slot's skill and, for a charge skill, starts charging instead of casting.
        /// skillRef is set only when the skill exists; otherwise it keeps the caller's value and
        /// Faild is returned.
        /// </summary>
        public CastSkillResult CastProfessionalSkill(int index, ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetEquippedProfessionalSkill(index);
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                if (skill.IsCharge)
                {
                    return this.StartChargeSkill(skill.ID);
                }
                else
                {
                    return this.CastSkill(skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// Ends a charge skill or a loop skill. Any other kind of skill, or an empty slot, returns
        /// Faild, although skillRef is still set for any skill found.
        /// </summary>
        public CastSkillResult StopProfessionalSkill(int index, ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetEquippedProfessionalSkill(index);
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                if(skill.IsCharge)
                {
                    return this.StopChargeSkill(skill.ID);
                }
                else if(skill.IsLoop)
                {
                    return this.StopLoopSkill(skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }
        /// <summary>
        /// The weapon power index goes straight to _skillList; ReloadSkill creates only the skill
        /// in slot 0.
        /// </summary>
        public Unique.Skill.Skill GetWeaponPower(int index)
        {
            int skillId = this._skillList.GetEquippedWeaponPowerSkill(index);
            return this.GetSkill(skillId, true);
        }

        /// <summary>
        /// Same charge-or-cast rule as CastProfessionalSkill, applied to the weapon power slot.
        /// </summary>
        public CastSkillResult CastWeaponPower(int index, ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetEquippedWeaponPowerSkill(index);
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                if (skill.IsCharge)
                {
                    return this.StartChargeSkill(skill.ID);
                }
                else
                {
                    return this.CastSkill(skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// Same stop rule as StopProfessionalSkill, applied to the weapon power slot.
        /// </summary>
        public CastSkillResult StopWeaponPower(int index, ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetEquippedWeaponPowerSkill(index);
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                if(skill.IsCharge)
                {
                    return this.StopChargeSkill(skill.ID);
                }
                else if(skill.IsLoop)
                {
                    return this.StopLoopSkill(skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }

        public Unique.Skill.Skill GetStopTransformSkill()
        {
            int skillId = this._skillList.GetStopTransSkill();
            return this.GetSkill(skillId, true);
        }

        /// <summary>
        /// Always a plain cast, even when the stop-transformation skill is a charge skill.
        /// </summary>
        public CastSkillResult CastStopTransformSkill(ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetStopTransSkill();
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                return this.CastSkill(skill.ID);
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// Transformation slots 0 to 2, filled by _DoSelfTransformation and created in
        /// _OnTransformation.
        /// </summary>
        public Unique.Skill.Skill GetTransformSkill(int index)
        {
            int skillId = this._skillList.GetTransSkill(index);
            return this.GetSkill(skillId, true);
        }

        /// <summary>
        /// Same charge-or-cast rule as CastProfessionalSkill, applied to the transformation slots.
        /// </summary>
        public CastSkillResult CastTransformSkill(int index, ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetTransSkill(index);
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                if (skill.IsCharge)
                {
                    return this.StartChargeSkill(skill.ID);
                }
                else
                {
                    return this.CastSkill(skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }

        public CastSkillResult StopTransformSkill(int index, ref Unique.Skill.Skill skillRef)
        {
            int skillId = this._skillList.GetTransSkill(index);
            Unique.Skill.Skill skill = this.GetSkill(skillId, true);
            if (skill != null)
            {
                skillRef = skill;
                if(skill.IsCharge)
                {
                    return this.StopChargeSkill(skill.ID);
                }
                else if(skill.IsLoop)
                {
                    return this.StopLoopSkill(skill.ID);
                }
            }
            return CastSkillResult.Faild;
        }

        /// <summary>
        /// Starts the passive groups according to the transformation state. When not transforming,
        /// it starts the equipment, professional and spell passives. When transforming without
        /// IgnoreOtherPassiveSkill, it starts those three plus the transformation passives. When
        /// transforming with that flag, it starts only the transformation passives.
        /// </summary>
        public virtual void StartPassiveSkills()
        {
            if (!this.IsTransformating() || !this.TransIgnoreOtherPassiveSkill())
            {
                var equippedPassiveSkills = this._skillList.GetEquippedEquipmentPassiveSkills();
                for (int i = 0; i < equippedPassiveSkills.Length; ++i)
                {
                    this.StartPassiveSkill(equippedPassiveSkills[i]);
                }

                equippedPassiveSkills = this._skillList.GetEquippedProfessionalPassiveSkills();
                for (int i = 0; i < equippedPassiveSkills.Length; ++i)
                {
                    this.StartPassiveSkill(equippedPassiveSkills[i]);
                }

                equippedPassiveSkills = this._skillList.GetEquippedSpellPassiveSkills();
                for (int i = 0; i < equippedPassiveSkills.Length; ++i)
                {
                    this.StartPassiveSkill(equippedPassiveSkills[i]);
                }
            }

            if (this.IsTransformating())
            {
                int[] passiveSkills = this._skillList.GetTransPassiveSkills();
                for (int i = 0; i < passiveSkills.Length; ++i)
                {
                    this.StartPassiveSkill(passiveSkills[i]);
                }
            }
        }

        /// <summary>
        /// Stops every passive skill through the skill processor; nothing in this method starts
        /// them again.
        /// </summary>
        public void StopPassiveSkills()
        {
            this.GetSkillProcessor().StopAllPassiveSkills(false);
        }

        //
        // Skill Effecting
        //
        public override void DoCastSkillEffecting(Unique.Skill.Skill skill, Unique.Skill.ISkillReceiver receiver, Unique.Skill.EffectData data)
        {
            // The base effect handling runs first. The player-only effects are handled only when
            // there is no receiver and this player accepts the effect from itself.
            base.DoCastSkillEffecting(skill, receiver, data);
            if (receiver == null && this.CanReceiveEffect(this, data))
            {
                switch (data.EffectType)
                {
                    case Unique.Skill.EffectType.SelfTransformation:
                        // The transformation receives the casting skill's ID and level; that level
                        // becomes the level of any literal transformation skill ID.
                        _DoSelfTransformation(data as Unique.Skill.SelfTransformationEffectData, skill.ID, skill.Level);
                        break;
                    case Unique.Skill.EffectType.SkillInvisible:
                        Unique.Skill.SkillInvisibleEffectData skillInvisibleEffectData = data as Unique.Skill.SkillInvisibleEffectData;
                        this.StartSkillInvisible(skillInvisibleEffectData.Duration, skill.ID, skill.Level);

                        break;
                }
            }
        }

        public override void DoCastPassiveSkillEffecting(Unique.Skill.PassiveSkill skill, Unique.Skill.ISkillReceiver receiver, Unique.Skill.EffectData data)
        {
            // Same dispatch as DoCastSkillEffecting, for passive skills; the passive skill's ID
            // and level feed the transformation.
            base.DoCastPassiveSkillEffecting(skill, receiver, data);
            if (receiver == null && this.CanReceiveEffect(this, data))
            {
                switch (data.EffectType)
                {
                    case Unique.Skill.EffectType.SelfTransformation:
                        _DoSelfTransformation(data as Unique.Skill.SelfTransformationEffectData, skill.ID, skill.Level);
                        break;
                    case Unique.Skill.EffectType.SkillInvisible:
                        Unique.Skill.SkillInvisibleEffectData skillInvisibleEffectData = data as Unique.Skill.SkillInvisibleEffectData;
                        this.StartSkillInvisible(skillInvisibleEffectData.Duration, skill.ID, skill.Level);
                        break;
                }
            }
        }
        
        //
        // Transformation
        //
        protected override void _OnTransformation()
        {
            // ResetFSM(true) clears the action state before the attack sections switch.
            // Transformation attacks are created at the normal-attack level and become the
            // AttackSections. Then the slot skills, the stop skill and the transformation passives
            // (source Effect) are created, and the passive groups restart before the base handler
            // and the event run.
            this.ResetFSM(true);
            int[] transNormalAtkSkills  = this._skillList.GetTransAttackSkills();
            int transNormalAtkSkillLevel = _skillList.GetEquippedNormalAttackSkillLevel();
            for (int i = 0; i < transNormalAtkSkills.Length; ++i)
            {
                CreateSkill(transNormalAtkSkills[i], transNormalAtkSkillLevel);
            }
            GetCharacterData().AttackSections = transNormalAtkSkills;

            this.CreateSkill(this._skillList.GetTransSkill(0), this._skillList.GetTransSkillLevel(0));
            this.CreateSkill(this._skillList.GetTransSkill(1), this._skillList.GetTransSkillLevel(1));
            this.CreateSkill(this._skillList.GetTransSkill(2), this._skillList.GetTransSkillLevel(2));
            this.CreateSkill(this._skillList.GetStopTransSkill(), this._skillList.GetStopTransSkillLevel());

            int[] transPassiveSkills = this._skillList.GetTransPassiveSkills();
            for (int i = 0; i < transPassiveSkills.Length; ++i)
            {
                this.CreatePassiveSkill(transPassiveSkills[i], Unique.Skill.PassiveCreateSource.Effect, 0);
            }

            this.StartPassiveSkills();

            base._OnTransformation();

            if(this.OnTransformation != null) 
            { 
                this.OnTransformation(this); 
            }
        }

        protected override void _OnStopTransformation()
        {
            // Restores AttackSections to the regular normal attacks and restarts the passives;
            // this method itself destroys none of the transformation skills.
            this.ResetFSM(true);
            GetCharacterData().AttackSections = this._skillList.GetEquippedNormalAttackSkills();

            this.StartPassiveSkills();

            base._OnStopTransformation();

            if(this.OnStopTransformation != null) 
            { 
                this.OnStopTransformation(this); 
            }
        }

        protected virtual void  CreatePassiveSkills()
        {
            // Creates each passive group with its source tag (Equipment, Professional or Spell)
            // and level 0; ReloadSkill calls this before starting the groups.
            var equippedPassiveSkills = this._skillList.GetEquippedEquipmentPassiveSkills();
            for (int i = 0; i < equippedPassiveSkills.Length; ++i)
            {
                this.CreatePassiveSkill(equippedPassiveSkills[i], Unique.Skill.PassiveCreateSource.Equipment, 0);
            }

            equippedPassiveSkills = this._skillList.GetEquippedProfessionalPassiveSkills();
            for (int i = 0; i < equippedPassiveSkills.Length; ++i)
            {
                this.CreatePassiveSkill(equippedPassiveSkills[i], Unique.Skill.PassiveCreateSource.Professional, 0);
            }

            equippedPassiveSkills = this._skillList.GetEquippedSpellPassiveSkills();
            for (int i = 0; i < equippedPassiveSkills.Length; ++i)
            {
                this.CreatePassiveSkill(equippedPassiveSkills[i], Unique.Skill.PassiveCreateSource.Spell, 0);
            }
        }

        private void _DoSelfTransformation(Unique.Skill.SelfTransformationEffectData effect, int transSkillID, int level)
        {
            // An immediate effect ends the current transformation instead of starting one.
            // Otherwise the transformation skills, attacks and passives are written into
            // _skillList first. Then the model path, effective time, passive ignore flag, skill ID
            // and KeepWeapon are handed to Transformation.
            if (effect != null)
            {
                if (effect.IsImmediately)
                {
                    this.StopTransformation();
                }
                else
                {
                    //@trans normal skills
                    {
                        // Each code is resolved through _GetTransformationSkillID and
                        // _GetTransformationSkillLevel with slot index 0 to 2. The stop skill uses
                        // index 3, so a code of -1 or -2 there refers to weapon power.
                        _skillList.EquipTransSkills(0, this._GetTransformationSkillID((int)effect.Skill1, 0), this._GetTransformationSkillLevel((int)effect.Skill1, level, 0));
                        _skillList.EquipTransSkills(1, this._GetTransformationSkillID((int)effect.Skill2, 1), this._GetTransformationSkillLevel((int)effect.Skill2, level, 1));
                        _skillList.EquipTransSkills(2, this._GetTransformationSkillID((int)effect.Skill3, 2), this._GetTransformationSkillLevel((int)effect.Skill3, level, 2));
                        _skillList.EquipTransStopSkill(this._GetTransformationSkillID((int)effect.StopTransSkill, 3), this._GetTransformationSkillLevel((int)effect.StopTransSkill, level, 3));
                    }

                    //@trans attack skills
                    {
                        // An attack code of -1 keeps the equipped normal attack at the same index:
                        // {-1, 501, -1, 503} with equipped {401, 402, 403} becomes {401, 501, 403,
                        // 503}. The loop runs over the equipped list's length, so a -1 past that
                        // length stays -1.
                        int[] transSkills = new int[]{(int)effect.Attack1, (int)effect.Attack2, (int)effect.Attack3, (int)effect.Attack4};
                        var equippedNormalAttackSkills = this._skillList.GetEquippedNormalAttackSkills();
                        for (int i = 0; i < equippedNormalAttackSkills.Length; i++)
                        {
                            if (transSkills[i] == -1)
                            {
                                transSkills[i] = equippedNormalAttackSkills[i];
                            }
                        }
                        this._skillList.EquipTransAttackSkills(transSkills);
                    }

                    //@trans passive skills
                    {
                        // Passive codes are stored unchanged; no -1 or -2 translation applies to
                        // them.
                        int[] passiveSkills = new int[]{(int)effect.PassiveSkill1, (int)effect.PassiveSkill2, (int)effect.PassiveSkill3};

                        this._skillList.EquipTransPassiveSkills(passiveSkills);
                    }

                    this.Transformation(effect.ModelPath, effect.EffectiveTime, effect.IgnoreOtherPassiveSkill, transSkillID, effect.KeepWeapon);
                }

            }
        }

        /// <summary>
        /// 0 means no skill, -1 means the skill currently equipped at that index, and -2 means that
        /// skill's transformation counterpart from SkillConfig. Any other value is a literal skill
        /// ID. Indexes 0 to 2 read the professional slots and index 3 reads weapon power slot 0;
        /// any other index with -1 or -2 yields 0.
        /// </summary>
        private int _GetTransformationSkillID(int skillID, int index)
        {
            switch (skillID)
            {
                case 0:
                {
                    return 0;
                }
                case -1:
                {
                    if (index >= 0 && index < 3)
                    {
                        return this._skillList.GetEquippedProfessionalSkill(index);
                    }
                    else if (index == 3)
                    {
                        return this._skillList.GetEquippedWeaponPowerSkill(0);
                    }
                    break;
                }
                case -2:
                {
                    if (index >= 0 && index < 3)
                    {
                        int formalID = this._skillList.GetEquippedProfessionalSkill(index);
                        return Metadata.SkillConfig.GetTransSkill(formalID);
                    }
                    else if (index == 3)
                    {
                        int formalID = this._skillList.GetEquippedWeaponPowerSkill(0);
                        return Metadata.SkillConfig.GetTransSkill(formalID);
                    }
                    break;
                }
                default:
                {
                    return skillID;   
                }
            }

            return 0;
        }

        /// <summary>
        /// Mirrors _GetTransformationSkillID. A code of 0 gives level 0; -1 and -2 borrow the level
        /// of the equipped skill at that index, or the weapon power level for index 3; a literal ID
        /// gets the triggering skill's level. For example, code -2 on slot 0 holding a level 4
        /// skill gives level 4.
        /// </summary>
        private int _GetTransformationSkillLevel(int skillID, int level, int index)
        {
            switch (skillID)
            {
                case 0:
                {
                    return 0;
                }
                case -1:
                case -2:
                {
                    if (index >= 0 && index < 3)
                    {
                        return this._skillList.GetEquippedProfessionalSkillLevel(index);
                    }
                    else if (index == 3)
                    {
                        return this._skillList.GetEquippedWeaponPowerSkillLevel();
                    }
                    break;
                }
                default:
                {
                    return level;
                }
            }

            return 0;
        }

        //
        // Stat
        //

        protected virtual void _RebuildCharacterStat()
        {
            // Resets _CharacterStat from the level template and then adds each source in turn.
            // Nothing runs when the level stat is missing, but _AssertPlayer has already checked
            // it on the rebuild path. The item set step also adds passive skills to _skillList,
            // and _RebuildSkill clears and refills that list later.
            var levelStat       = Metadata.PlayerTemplate.GetLevelStat(Career, Level);
            if (levelStat != null)
            {
                _RebuildPlayerBaseData(levelStat.stat);
                _AddEquipStat();
                _AddPlayerItemsetData();
                _AddPlayerGemEchoStat();
                _AddSpellStat();
                _AddPlayerPetCombatPowerEchoStat();
                _AddPlayerPetsConstellationStat();
                _AddGuildTechSkillData();
                _AddPlayerGodStoneData();
                _AddArsenalData();
                _AddPlayerElementStat();
                _AddPlayerTitleStat();
                _AddPlayerFashionStat();
				_AddPlayerEquipEnhaneStat();
            }
        }

        private void _AddPlayerPetCombatPowerEchoStat()
        {
            // Looks up the pet resonance template for the pets' pure combat power and adds each
            // stat_up entry. A missing template adds nothing, and null entries are logged and
            // skipped.
            var combat = _playerData.PlayerInfo.Pets.GetCombatPowerPure();
            var resonance = PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPlayer(combat);
            if(null == resonance)
            {
                return;
            }
            var statUps = resonance.stat_up;
            for(int i=0; i<statUps.Count; i++)
            {
                var one = statUps[i];
                if(null!=one)
                {
                    this._AddPlayerStat(new Client.Stock.EquipStat(){type = (EquipStatType)one.stat_type,value = one.stat_value});
                }else
                {
                    Console.Error.WriteLine("[灵兽记录] StatUp is null");
                }
            }
        }

        private void _AddPlayerPetsConstellationStat()
        {
            // Adds each constellation stat entry from the pets; a null list adds nothing.
            StatUpList tables = GetPlayerInfo().Pets.GetConstellationPlayerStats();
            if (null != tables)
            {
                var values = tables.tables;
                for (int i = 0; i < values.Count; i++)
                {
                    this._AddPlayerStat(new Client.Stock.EquipStat() { type = (EquipStatType)values[i].type, value = values[i].value });
                }
            }
        }

        private void _AddPlayerItemsetData()
        {
            // Same series and piece walk as _AddPlayerItemsetSkill, but an entry with a stat_type
            // adds only the stat, and only an entry without one adds its skill. These skills go
            // into the equipment passive list before _RebuildSkill clears it.
            Dictionary<int, _SeriesInfo> series = GetItemsetSeriesInfo();
            var it = series.GetEnumerator();
            while (it.MoveNext())
            {
                _SeriesInfo info = it.Current.Value;
                if (info != null)
                {
                    int count = info.setIds.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        int setID = info.setIds[index];
                        var itemSet = Metadata.MetadataManager.Instance.GetTemplate<Metadata.ItemSetTemplate>(setID);
                        if (itemSet != null)
                        {
                            var stats = itemSet.GetCareerStats((int)_playerData.PlayerInfo.Career);
                            if (stats != null)
                            {
                                foreach (var s in stats)
                                {
                                    if (s.piece == index + 1)
                                    {
                                        if (s.stat_type != 0)
                                        {
                                            Client.Stock.EquipStat stat = new Client.Stock.EquipStat
                                            {
                                                type = (EquipStatType)s.stat_type,
                                                value = s.stat_value
                                            };

                                            _AddPlayerStat(stat);
                                        }
                                        else if (s.skill != 0)
                                        {
                                            _skillList.AddEquipmentPassiveSkill(s.skill);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            series.Clear();
        }

        private void _AddSpellStat() 
        {
            // Only the three player spell slots contribute stats.
            SpellShelf spellShelf = _playerData.PlayerInfo.SpellShelf;
            _AddPlayerSpellData(spellShelf.GetPlayerSpellBySlot(SpellSlotType.Slot1));
            _AddPlayerSpellData(spellShelf.GetPlayerSpellBySlot(SpellSlotType.Slot2));
            _AddPlayerSpellData(spellShelf.GetPlayerSpellBySlot(SpellSlotType.Slot3));
        }

        private void _AddPlayerSpellData(Spell spell) 
        {
            if (spell != null)
            {
                Metadata.SpellAdvancePropertyTemplate.PropertyStat[] spellStats = spell.GetStatsForRole();
                if (spellStats != null)
                {
                    for (int i = 0; i < spellStats.Length; ++i)
                    {
                        Metadata.SpellAdvancePropertyTemplate.PropertyStat stat = spellStats[i];
                        if (stat != null)
                        {
                            Client.Stock.EquipStat targetStat = new Client.Stock.EquipStat();
                            targetStat.quality = StockItemQuality.Common;
                            targetStat.delta = 0f;
                            // Stat types are clamped into 0..1027 before the cast, so -5 becomes 0
                            // and 2000 becomes 1027; types that _AddPlayerStat does not handle add
                            // nothing.
                            targetStat.type = (EquipStatType)System.Math.Min(System.Math.Max(stat.stat_type, 0), 1027);
                            targetStat.value = stat.stat_value;

                            _AddPlayerStat(targetStat);

                        }
                    }
                }
            }
        }

        private void _AddPlayerGemEchoStat()
        {
            // One EquipStat is reused for every entry; _AddPlayerStat only reads its type and
            // value during the call.
            Client.Stock.EquipStat stat     =
                new Client.Stock.EquipStat()
                    {
                        quality = StockItemQuality.Common,
                        delta = 0f
                    };

            int level                       = PlayerGemTools.GetCurrentGemEchoLevel(GetPlayerInfo());

            // A negative echo level adds no bonus.
            if (level >= 0)
            {
                var gemEcho                     = PlayerGemTools.GetGemEchoByLevel(level);
                if (null != gemEcho)
                {
                    for (int i = 0; i < gemEcho.player_stat_items.Length; i++)
                    {
                        stat.type = (EquipStatType)gemEcho.player_stat_items[i].stat_type;
                        stat.value = gemEcho.player_stat_items[i].stat_value;

                        _AddPlayerStat(stat);
                    }
                }
            }
        }

        private void _AddEquipStat()
        {
            PlayerInfo info = _playerData.PlayerInfo;
            // Covers equipment locations 0 to 9, the same range the skill and item set code use.
            for (int i = 0; i < 10; ++i)
            {
                PlayerEquipInfo equipInfo = info.GetEquip((EquipLocation)i);
                _AddPlayerEquipStat(equipInfo);
            }
        }


        private void _AddPlayerEquipStat(PlayerEquipInfo equipInfo)
        {
            Client.Stock.EquipItem equip        = equipInfo.GetEquipItem();
            // Base stats are added, then random rolls, then gems; a location with no item adds
            // nothing.
            if (equip != null)
            {
                Client.Stock.EquipStat[] baseStats   = equip.GetBaseStats();
                foreach (Client.Stock.EquipStat stat in baseStats)
                {
                    _AddPlayerStat(stat);
                }

                Client.Stock.EquipStat[] randomStats = equip.GetRandomStats();
                foreach (Client.Stock.EquipStat stat in randomStats)
                {
                    _AddPlayerStat(stat);
                }

                _AddPlayerEquipGemStat(equip);
            }
        }

        private void _AddPlayerEquipGemStat(Client.Stock.EquipItem equip)
        {
            for (int i = 0; i < equip.GetHoleCount(); i++)
            {
                int gemId                   = equip.GetGemID(i);
                Metadata.PropsItemTemplate gemTemplate =
                    gemId == 0
                    ? null
                    : Metadata.ItemBaseTemplate.GetTemplate(gemId) as Metadata.PropsItemTemplate;
                if (gemTemplate != null)
                {
                    // Each gem gets its own EquipStat, reused for that gem's two stat entries.
                    Client.Stock.EquipStat stat = new Client.Stock.EquipStat();
                    stat.quality = StockItemQuality.Common;
                    stat.delta = 0f;

                    // The gem's stat pair depends on the host item's equip_type: 2 reads the
                    // weapon_* pair, 1 reads the armor_* pair, and any other type adds nothing.
                    // Each type is clamped to 0..1027, as in _AddPlayerSpellData.
                    int equipType = equip.GetTemplate().equip_type;
                    if (equipType == 2)
                    {
                        stat.type = (EquipStatType)System.Math.Min(System.Math.Max(gemTemplate.weapon_stat_type1, 0), 1027);
                        stat.value = gemTemplate.weapon_stat_value1;
                        _AddPlayerStat(stat);

                        stat.type = (EquipStatType)System.Math.Min(System.Math.Max(gemTemplate.weapon_stat_type2, 0), 1027);
                        stat.value = gemTemplate.weapon_stat_value2;
                        _AddPlayerStat(stat);
                    }
                    else if (equipType == 1)
                    {
                        stat.type = (EquipStatType)System.Math.Min(System.Math.Max(gemTemplate.armor_stat_type1, 0), 1027);
                        stat.value = gemTemplate.armor_stat_value1;
                        _AddPlayerStat(stat);

                        stat.type = (EquipStatType)System.Math.Min(System.Math.Max(gemTemplate.armor_stat_type2, 0), 1027);
                        stat.value = gemTemplate.armor_stat_value2;
                        _AddPlayerStat(stat);
                    }
                }
            }
        }

        /// <summary>
        /// Adds nothing in this class; because it is virtual, a subclass may override it to feed
        /// _AddPlayerStat during _RebuildCharacterStat. The hooks that follow, up to
        /// _AddPlayerEquipEnhaneStat, are likewise empty here.
        /// </summary>
        protected virtual void _AddGuildTechSkillData()
        {
        }

        protected virtual void _AddPlayerGodStoneData()
        {
        }

        protected virtual void _AddArsenalData()
        {
        }

        protected virtual void _AddPlayerElementStat()
        {
        }

        protected virtual void _AddPlayerTitleStat()
        {
        }

        protected virtual void _AddPlayerFashionStat()
        {
        }

        protected virtual void _AddPlayerEquipEnhaneStat()
        {
        }

        protected void _AddPlayerStat(Client.Stock.EquipStat stat)
        {
            // Adds one stat into the shared _CharacterStat, mostly into the Basic part. Max health
            // and max magic go to MaxBasic, and move speed goes to Relative. Types with no case
            // are ignored. For example, two MaxHealthPoint entries of 100 and 50 raise
            // HealthPoint.MaxBasic by 150, and _ApplyCharacterStat then reads HealthPoint.Max.
            CharacterData data      = _CharacterStat;
            switch (stat.type)
            {
                case EquipStatType.MaxHealthPoint:
                    {
                        data.HealthPoint.MaxBasic += (float)stat.value;
                        break;
                    }
                case EquipStatType.MaxMagicPoint:
                    {
                        data.MagicPoint.MaxBasic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackPoint:
                    {
                        data.AttackPoint.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.ArmorPoint:
                    {
                        data.ArmorPoint.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.CriticalHitChance:
                    {
                        data.CriticalHitChance.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.CriticalHitDamage:
                    {
                        data.CriticalHitDamage.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.BlockChance:
                    {
                        data.BlockChance.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.BlockDamage:
                    {
                        data.BlockDamage.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.MoveSpeed:
                    {
                        data.RealMoveSpeed.Relative += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackSpeed:
                    {
                        data.AttackSpeed.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.SkillCostRate:
                    {
                        data.SkillCostRate.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.SkillCoolSpeed:
                    {
                        data.SkillCoolSpeed.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.RestoreHealth:
                    {
                        data.RestoreHealth.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.RestoreMagic:
                    {
                        data.RestoreMagic.Basic += (float)stat.value;
                        break;
                    }
				case EquipStatType.AttackRestoreHealth:
				{
					data.AttackRestoreHealth.Basic += (float)stat.value;
					break;
				}
                case EquipStatType.AttackRestoreMagic:
                    {
                        data.AttackRestoreMagic.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackRestoreHealthRate:
                    {
                        data.AttackRestoreHealthRate.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.DamageBonus:
                    {
                        data.DamageBonus.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.DamageReduction:
                    {
                        data.DamageReduction.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.CriticalHitChanceRating:
                    {
                        data.CriticalHitChanceRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.CriticalHitDamageRating:
                    {
                        data.CriticalHitDamageRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.BlockChanceRating:
                    {
                        data.BlockChanceRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.BlockDamageRating:
                    {
                        data.BlockDamageRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackSpeedRating:
                    {
                        data.AttackSpeedRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.SkillCostRateRating:
                    {
                        data.SkillCostRateRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.SkillCoolSpeedRating:
                    {
                        data.SkillCoolSpeedRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackPointRating:
                    {
                        data.AttackPointRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackRestoreHealthRating:
                    {
                        data.AttackRestoreHealthRating.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.CriticalHitChanceRatingPercent:
                    {
                        data.CriticalHitChanceRatingPercent.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.CriticalHitDamageRatingPercent:
                    {
                        data.CriticalHitDamageRatingPercent.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackSpeedRatingPercent:
                    {
                        data.AttackSpeedRatingPercent.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackPointRatingPercent:
                    {
                        data.AttackPointRatingPercent.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.AttackPointPercent:
                    {
                        data.AttackPointPercent.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.MaxHealthPointPercent:
                    {
                        data.MaxHealthPointPercent.Basic += (float)stat.value;
                        break;
                    }
                case EquipStatType.ArmorPointPercent:
                    {
                        data.ArmorPointPercent.Basic += (float)stat.value;
                        break;
                    }
            }
        }

        private void _RebuildPlayerBaseData(Metadata.PlayerTemplate.Stat stat)
        {
            // Redefines every field that later steps add to, so values from the previous rebuild
            // of any player do not carry over in the shared _CharacterStat. Health is given its
            // template max as the third argument and magic is given 0. Percent and rating fields
            // start at 0, and the rest come from the level template.
            if (stat != null)
            {
                CharacterData data      = _CharacterStat;
                data.HealthPoint.Redefine(0f, stat.max_health_point, stat.max_health_point, 1f, 0f, 1f, 0f);
                data.MagicPoint.Redefine(0f, stat.max_magic_point, 0f, 1f, 0f, 1f, 0f);
                data.AttackPoint.Redefine(stat.attack_point, 1f, 0f);
                data.ArmorPoint.Redefine(stat.armor_point, 1f, 0f);
                data.CriticalHitChance.Redefine(stat.critical_hit_chance, 1f, 0f);
                data.CriticalHitDamage.Redefine(stat.critical_hit_damage, 1f, 0f);
                data.BlockChance.Redefine(stat.block_chance, 1f, 0f);
                data.BlockDamage.Redefine(stat.block_damage, 1f, 0f);
                data.ModelMoveSpeed = stat.base_move_speed;
                data.RealMoveSpeed.Redefine(stat.current_move_speed, 1f, 0f);
                data.AttackSpeed.Redefine(stat.attack_speed, 1f, 0f);
                data.SkillCostRate.Redefine(stat.skill_cost_rate, 1f, 0f);
                data.SkillCoolSpeed.Redefine(stat.skill_cool_speed, 1f, 0f);
                data.RestoreHealth.Redefine(stat.restore_health, 1f, 0f);
                data.RestoreMagic.Redefine(stat.restore_magic, 1f, 0f);
				data.AttackRestoreHealth.Redefine(stat.attack_restore_health, 1f, 0f);
                data.AttackRestoreMagic.Redefine(stat.attack_restore_magic, 1f, 0f);
                data.DamageBonus.Redefine(stat.damage_bonus, 1f, 0f);
                data.DamageReduction.Redefine(stat.damage_reduction, 1f, 0f);
                // Redefined with (0, 1, 0) like the other zeroed fields; _ApplyCharacterStat does
                // not read these two and sets its own constants on the character data.
                data.TotalDamageBonus.Redefine(0f, 1f, 0f);
                data.TotalDamageReduction.Redefine(0f, 1f, 0f);
                data.ArmorDamageReduction.Redefine(0f, 1f, 0f);

                data.AttackPointPercent.Redefine(0f, 1f, 0f);
                data.MaxHealthPointPercent.Redefine(0f, 1f, 0f);
                data.ArmorPointPercent.Redefine(0f, 1f, 0f);
                data.CriticalHitChanceRatingPercent.Redefine(0f, 1f, 0f);
                data.CriticalHitDamageRatingPercent.Redefine(0f, 1f, 0f);
                data.AttackSpeedRatingPercent.Redefine(0f, 1f, 0f);
                data.AttackPointRatingPercent.Redefine(0f, 1f, 0f);
                data.AttackRestoreHealthRate.Redefine(stat.attack_restore_health_rate, 1f, 0f);

                data.FireElement.Redefine(stat.element_fire, 1f, 0f);
                data.IceElement.Redefine(stat.element_ice, 1f, 0f);
                data.ThunderElement.Redefine(stat.element_lightning, 1f, 0f);

                data.CriticalHitChanceRating.Redefine(0f, 1f, 0f);
                data.CriticalHitDamageRating.Redefine(0f, 1f, 0f);
                data.BlockChanceRating.Redefine(0f, 1f, 0f);
                data.BlockDamageRating.Redefine(0f, 1f, 0f);
                data.AttackSpeedRating.Redefine(0f, 1f, 0f);
                data.SkillCostRateRating.Redefine(0f, 1f, 0f);
                data.SkillCoolSpeedRating.Redefine(0f, 1f, 0f);
                data.AttackPointRating.Redefine(0f, 1f, 0f);
                data.AttackRestoreHealthRating.Redefine(0f, 1f, 0f);
            }
        }

        
        /// <summary>
        /// Reused by GetItemsetSeriesInfo on every call; it holds meaningful data only between that
        /// call and the caller's Clear.
        /// </summary>
        private Dictionary<int, _SeriesInfo>    _itemsetSeriesInfo;
        /// <summary>
        /// Cache for _GetDefaultWeapon, cleared when PlayerInfo is detached.
        /// </summary>
        private Metadata.WeaponItemTemplate     _defaultWeapon;
        /// <summary>
        /// Read by the armor and weapon model builders when they choose effect paths.
        /// </summary>
        private bool                            _showEquipGfx;

        //
        // Ignore
        //
        private static readonly Unique.Collections.SortedTable<string, string>[] _weaponActions = new Unique.Collections.SortedTable<string, string>[(int)WeaponType.Throw + 1];
        /// <summary>
        /// Static, so every Player and derived instance shares one accumulator. A rebuild resets
        /// it, fills it and copies it out within the same call; nothing should rely on its values
        /// between rebuilds.
        /// </summary>
        protected static        CharacterData                                    _CharacterStat  = new CharacterData();

        public override void    Destroy()
        {
            // Detaches PlayerInfo first, which removes this player's handlers from its events,
            // before the base cleanup runs.
            this.SetPlayerInfo(null);

            base.Destroy();
        }

        public void     Exile()
        {
            // Moves the player to -10240 on every axis; no other state changes.
            this.SetPosition(new Vector3(-10240.0f, -10240.0f, -10240.0f));
        }

        public override void    Tick(float deltaTime)
        {
            // Adds nothing to the base tick.
            base.Tick(deltaTime);
        }
        
        /// <summary>
        /// Defaults to false until SetHideModelOnDead is called; HideModelOnDead returns it.
        /// </summary>
        private bool                _hideModelOnDead;
        public void SetHideModelOnDead(bool hideModelOnDead)
        {
            this._hideModelOnDead   = hideModelOnDead;
        }

        public override bool HideModelOnDead()
        {
            return this._hideModelOnDead;
        }

        /// <summary>
        /// Defaults to false until SetDisappearable is called; ShouldDisappear returns it.
        /// </summary>
        private bool                _disappearable;
        public void SetDisappearable(bool disappearable)
        {
            this._disappearable = disappearable;
        }

        public override bool ShouldDisappear()
        {
            return _disappearable;
        }

        //
        // Relation
        //
        public override Unique.Relationship GetRelationship()
        {
            // Every player reports the Player relationship, regardless of its Camp.
            return Unique.Relationship.Player;
        }

        //
        // Member
        //
        protected readonly PlayerData       _playerData;
        /// <summary>
        /// Holds skill IDs and levels only. ReloadSkill and the transformation handlers create
        /// skill objects from it, so edits here take effect only after those run.
        /// </summary>
        protected readonly PlayerSkillList  _skillList;
    }
}
