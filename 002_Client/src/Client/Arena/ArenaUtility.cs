/*
 * Builds AI-controlled arena opponents on the client and reports the end of an arena challenge.
 * Sparring opponents mirror the host player: career defaults, default equipment, a skill-core set
 * sized by the host's own core count, and combat stats copied from the host and partly scaled by a
 * template factor. Robot opponents take career, look, equipment, skill cores, pet and flat stats
 * from rank and robot templates. Both kinds are spawned through DuplicatePlayer and hook
 * OnRebuildCharacterData, so template stats are written back after every rebuild of the unit's
 * data, followed by the stage's power-suppress bonuses when the unit is an enemy of the host.
 */
using System;
using System.Collections.Generic;
using Client.BattleFSM;
using Client.Character;
using Client.StageUnits;
using Metadata;
using Unique.Skill;
using UObject = UnityEngine.Object;
using UnityEngine;

namespace Client.Arena
{
    using CAPlayer = Client.Character.Player;
    using CAStock = Client.Stock;

    // 撼7v3舅舔酣
    [Lua.Wrappable]
    public static class ArenaUtility
    {
        #region 携畔答扬
        /// <summary>
        /// Returns the spawned player's ID, or 0 when sparringId is 0, the template is missing or
        /// spawning fails. Career and name come from the template, while level, gender and look
        /// come from the caller.
        /// </summary>
        public static int CreateSparringPlayer(int sparringId, int level, int gender, int look, int ai)
        {
            ArenaSparringTemplate sparringTemplate = sparringId == 0 ? null : MetadataManager.Instance.GetTemplate<ArenaSparringTemplate>(sparringId);
            if (sparringTemplate != null)
            {
                PlayerInfo playerInfo = new PlayerInfo(0, 0);
                playerInfo.Career = (CareerType)sparringTemplate.career;
                playerInfo.Level = level;
                playerInfo.Name = sparringTemplate.name;
                playerInfo.Gender = (GenderType)gender;
                playerInfo.SkinStyle = look;

                int armorId;
                int weaponId;
                // Either default id may come back as 0, and SetPlayerEquip ignores 0, so a career
                // without a configured armor or weapon simply spawns without it.
                _GetDefaultEquipId(playerInfo.Career, out armorId, out weaponId);
                SetPlayerEquip(playerInfo, armorId);
                SetPlayerEquip(playerInfo, weaponId);

                // 拣晌窍抛终
                _SetSparringSkillCore(playerInfo, sparringTemplate);

                playerInfo.SpellShelf.Clear();
                playerInfo.SpellShelf.RebuildPlayerSlots();

                // 崔暇
                HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                // Combat power is the host's power times stats_times, truncated. For example,
                // 10000 × 1.5 gives 15000. Without a host player info it stays 0.
                int power = 0;
                if (hostPlayerInfo != null)
                {
                    power = (int)(hostPlayerInfo.CombatPower * sparringTemplate.stats_times);
                }
                playerInfo.CombatPower = power;

                // Spawns at birth point 1 with the given AI id.
                PlayerUnit unit = GameStageUnitManager.Instance.DuplicatePlayer(playerInfo, BattleFSMUtility.getNthBirthPosition(1), BattleFSMUtility.getNthBirthRotation(1), true, ai);
                if (unit != null)
                {
                    // The lambda captures sparringTemplate, so each later rebuild of this unit's
                    // character data reapplies host-based stats through _OnSparringDataRebuild.
                    unit.player.OnRebuildCharacterData += (character) => _OnSparringDataRebuild(character, sparringTemplate);
                }

                return unit == null ? 0 : unit.player.ID;
            }

            return 0;
        }

        /// <summary>
        /// Builds a PlayerInfo without spawning it, or returns null when robotId is 0 or has no
        /// template. Career and sex default to 1 and look to 0 when the rank has no
        /// RankArenaRobotsTemplate.
        /// </summary>
        public static PlayerInfo CreateRobotPlayerInfo(int rank, int robotId, string name, int gender, int look, int petId)
        {
            ArenaRobotTemplate robotTemplate = robotId == 0 ? null : MetadataManager.Instance.GetTemplate<ArenaRobotTemplate>(robotId);
            if (robotTemplate != null)
            {
                PlayerInfo playerInfo = new PlayerInfo(0, 0);

                RankArenaRobotsTemplate rankArenaRobotTemplate = MetadataManager.Instance.GetTemplate<RankArenaRobotsTemplate>(rank);
                playerInfo.Career = (CareerType)(rankArenaRobotTemplate == null ? 1 : rankArenaRobotTemplate.career);
                playerInfo.Gender = (GenderType)(rankArenaRobotTemplate == null ? 1 : rankArenaRobotTemplate.sex);
                playerInfo.SkinStyle = rankArenaRobotTemplate == null ? 0 : rankArenaRobotTemplate.look;
                playerInfo.Name = name;
                playerInfo.Level = robotTemplate.level;

                SetPlayerEquip(playerInfo, robotTemplate.armor); // 白甲
                SetPlayerEquip(playerInfo, robotTemplate.weapon);// 武器

                // 拣晌窍抛终
                int[] coreIds = null;
                if (robotTemplate.skill_cores != null)
                {
                    // The template's core array is copied because _RandomSequence shuffles in
                    // place and would otherwise reorder the template's own array. A null core list
                    // leaves coreIds null, so no cores are set.
                    coreIds = new int[robotTemplate.skill_cores.Length];
                    robotTemplate.skill_cores.CopyTo(coreIds, 0);
                }
                _RandomSequence(coreIds);
                _SetPlayerSkillCores(playerInfo, coreIds);
                
                playerInfo.SpellShelf.RebuildPlayerSlots();

                // The pet is described only by its id and the template's level, gradation and
                // quality.
                playerInfo.Pets.SetSyncPetInfo(petId, robotTemplate.pet_level, robotTemplate.pet_gradation, robotTemplate.pet_quality);

                // The float sum is truncated. For example, player_power 8000 plus pet_power 1200.5
                // gives 9200.
                playerInfo.CombatPower = (int)(robotTemplate.player_power + robotTemplate.pet_power);

                return playerInfo;
            }

            return null;
        }

        /// <summary>
        /// Looks up the robot template here as well so that the rebuild handler can capture it.
        /// Returns 0 when robotId is 0, the template is missing or spawning fails.
        /// </summary>
        public static int CreateRobotPlayer(int rank, int robotId, string name, int gender, int look, int petId, int ai)
        {
            ArenaRobotTemplate robotTempalte = robotId == 0 ? null : MetadataManager.Instance.GetTemplate<ArenaRobotTemplate>(robotId);
            if (robotTempalte != null)
            {
                PlayerInfo playerInfo = CreateRobotPlayerInfo(rank, robotId, name, gender, look, petId);

                PlayerUnit unit = GameStageUnitManager.Instance.DuplicatePlayer(playerInfo, BattleFSMUtility.getNthBirthPosition(1), BattleFSMUtility.getNthBirthRotation(1), true, ai);
                if (unit != null)
                {
                    unit.player.OnRebuildCharacterData += (character) => _OnRobotDataRebuild(character, robotTempalte);
                }

                return unit == null ? 0 : unit.player.ID;
            }

            return 0;
        }
        #endregion

        #region 舅舔酣谅闺
        /// <summary>
        /// Statistics are stopped and the stage statistics refreshed before FightDetails is read,
        /// so the message carries this fight's final figures. The host fight's stageId is then
        /// overwritten with a fixed value before the message is sent.
        /// </summary>
        public static void SendArenaOverChallenge(int result, long rivalRid, int rivalRank)
        {
            GameBattleStatistics.Stop();
            GameStageManager.Instance.UpdateBattleStatistics();

            LanraRel.Bean.FightTotalDetails fightDetails = GameStageManager.Instance.FightDetails;

            LanraRel.Bean.ArenaOverChallenge overData = new LanraRel.Bean.ArenaOverChallenge(result, rivalRid, rivalRank, fightDetails);
            overData.fightDetails.hostPlayerFight.stageId = 300;
            GameLanraRelManager.Instance.SendDirect(overData);
        }
        #endregion

        #region Prive
        /// <summary>
        /// Both outputs start at 0 and stay 0 when the career has no equip configs or none qualify.
        /// An entry counts only when it is marked equiped == 1, has a non-zero item id and resolves
        /// to an EquipItemTemplate at Armor or MeleeWeapon. When several entries match one
        /// location, the last one wins.
        /// </summary>
        private static void _GetDefaultEquipId(CareerType career, out int defaultArmorId, out int defaultWeaponId)
        {
            defaultArmorId = 0;
            defaultWeaponId = 0;
            CreateRoleEquipConfig createRoleEquipConfig = MetadataManager.Instance.GetConfig<CreateRoleEquipConfig>();
            CreateRoleEquipConfig.CareerEquipConfig careerEquipConfig = createRoleEquipConfig.GetCareerEquipConfig(career);
            if (careerEquipConfig.equip_configs != null)
            {
                foreach (CreateRoleEquipConfig.EquipConfig equipConfig in careerEquipConfig.equip_configs)
                {
                    int itemId = equipConfig.itemId;
                    if (equipConfig.equiped == 1 && itemId != 0)
                    {
                        EquipItemTemplate template = ItemBaseTemplate.GetTemplate(itemId) as EquipItemTemplate;
                        if (template != null)
                        {
                            if (template.equip_location == (int)EquipLocation.Armor)
                            {
                                defaultArmorId = itemId;
                            }
                            else if (template.equip_location == (int)EquipLocation.MeleeWeapon)
                            {
                                defaultWeaponId = itemId;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignores id 0 and any id whose stock item is not an EquipItem. SetExtraData runs before
        /// the item is wrapped in a PlayerEquipInfo. The slot comes from the template's
        /// equip_location, so call order between armor and weapon does not matter.
        /// </summary>
        public static void SetPlayerEquip(PlayerInfo playerInfo, int equipId)
        {
            CAStock.EquipItem equipitem = equipId == 0 ? null : CAStock.StockItem.Create(equipId) as CAStock.EquipItem;
            if (equipitem != null)
            {
                equipitem.SetExtraData();
                EquipLocation location = (EquipLocation)equipitem.GetTemplate().equip_location;
                playerInfo.ChangeEquip(location, new PlayerEquipInfo(equipitem));
            }
        }

        /// <summary>
        /// This overload wraps an existing item without calling SetExtraData, and it ignores null.
        /// </summary>
        public static void SetPlayerEquip(PlayerInfo playerInfo, CAStock.EquipItem equipItem)
        {
            if (equipItem != null)
            {
                EquipLocation location = (EquipLocation)equipItem.GetTemplate().equip_location;
                playerInfo.ChangeEquip(location, new PlayerEquipInfo(equipItem));
            }
        }

        /// <summary>
        /// Sizes the sparring core set to the number of occupied core slots the host player has,
        /// then takes that many ids from skill_configs[count - 1]. For example, a host with 2
        /// filled slots selects skill_configs[1] and copies its first 2 ids.
        /// </summary>
        private static void _SetSparringSkillCore(PlayerInfo playerInfo, ArenaSparringTemplate sparringTemplate)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            int coreNum = 0;
            // This loop relies on the slot enum running as consecutive integers from 0 up to MAX.
            for (int i = 0; i < (int)SkillCoreSlotType.MAX; i++)
            {
                var skillCore = hostPlayerInfo.SkillSynthesizer.GetSkillCoreBySlot((SkillCoreSlotType)i);
                if (skillCore != null)
                {
                    coreNum++;
                }
            }

            int[] skillCoreIdList = null;
            // A count of 0, or one larger than the number of configs, leaves the list null.
            // _SetPlayerSkillCores then only clears the synthesizer, and the opponent has no
            // cores.
            if (coreNum > 0 && coreNum <= sparringTemplate.skill_configs.Length)
            {
                var skillConfig = sparringTemplate.skill_configs[coreNum - 1];
                if (skillConfig != null)
                {
                    if (skillConfig.skill_cores != null)
                    {
                        skillCoreIdList = new int[coreNum];
                        for (int i = 0; i < coreNum; i++)
                        {
                            skillCoreIdList[i] = skillConfig.skill_cores[i];
                        }
                    }
                }
            }

            // The shuffle randomizes which chosen core lands in which slot.
            _RandomSequence(skillCoreIdList);
            _SetPlayerSkillCores(playerInfo, skillCoreIdList);
        }

        /// <summary>
        /// Clears the synthesizer, then adds each non-zero id at a level derived from the player's
        /// level. Each core that SetSkillCore returns is given the next slot, starting at Major1.
        /// For example, ids {0, 12, 15} skip the 0, put 12 in Major1 and put 15 in the slot after
        /// it. A null result does not consume a slot. Once slots reach MAX, further cores are still
        /// set but keep their own Slot value. RebuildSlots runs once after all cores are placed.
        /// </summary>
        private static void _SetPlayerSkillCores(PlayerInfo playerInfo, int[] coreIds)
        {
            SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
            synthesizer.Clear();
            if (coreIds != null)
            {
                SkillCoreSlotType slotIndex = SkillCoreSlotType.Major1;
                for (int i = 0; i < coreIds.Length; i++)
                {
                    int coreId = coreIds[i];
                    if (coreId != 0)
                    {
                        SkillCore skillCore = synthesizer.SetSkillCore(coreId, _GetSkillCoreLevel(coreId, playerInfo.Level));
                        if (skillCore != null && slotIndex < SkillCoreSlotType.MAX)
                        {
                            skillCore.Slot = slotIndex;
                            slotIndex++;
                        }
                    }
                }
            }
            synthesizer.RebuildSlots();
        }

        /// <summary>
        /// Level is one more than the index of the last threshold the role level reaches, and the
        /// scan stops at the first unmet threshold. For example, thresholds {1, 10, 20} with role
        /// level 15 give level 2. A missing template or threshold list, or a role level below the
        /// first threshold, gives 1.
        /// </summary>
        private static int _GetSkillCoreLevel(int skill_core, int role_level)
        {
            int skill_core_level = 1;
            SkillCoreTemplate sc_data = MetadataManager.Instance.GetTemplate<SkillCoreTemplate>(skill_core);
            if (sc_data != null && sc_data.upgrade_required_level != null)
            {
                for (int i = 0; i < sc_data.upgrade_required_level.Length; i++)
                {
                    if (role_level >= sc_data.upgrade_required_level[i])
                    {
                        skill_core_level = i + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return skill_core_level;
        }

        /// <summary>
        /// Copies the host player's current character data onto the sparring unit. Only health,
        /// attack and armor are multiplied by stats_times. For each Basic/Relative/Absolute stat,
        /// only Basic is scaled and the other two are copied.
        /// </summary>
        private static void _OnSparringDataRebuild(Character.Character character, ArenaSparringTemplate sparringTemplate)
        {
            Character.HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            CharacterData hostCData = hostPlayer.GetCharacterData();
            CharacterData cd = character.GetCharacterData();
            if (cd != null)
            {
                float stats_times = sparringTemplate.stats_times;
                // The health maximum becomes the host's maximum times the factor. For example,
                // host max 5000 × 1.2 gives 6000. Magic uses the host's maximum unscaled.
                cd.HealthPoint.Redefine(0, hostCData.HealthPoint.Max * stats_times, hostCData.HealthPoint.Max * stats_times, 1, 0, 1, 0);
                cd.MagicPoint.Redefine(0, hostCData.MagicPoint.Max, hostCData.MagicPoint.Max, 1, 0, 1, 0);
                cd.AttackPoint.Redefine(hostCData.AttackPoint.Basic * stats_times, hostCData.AttackPoint.Relative, hostCData.AttackPoint.Absolute);
                cd.ArmorPoint.Redefine(hostCData.ArmorPoint.Basic * stats_times, hostCData.ArmorPoint.Relative, hostCData.ArmorPoint.Absolute);
                // Resetting the factor to 1 makes every stat below an unscaled copy of the host's
                // value.
                stats_times = 1;
                cd.CriticalHitChance.Redefine(hostCData.CriticalHitChance.Basic * stats_times, hostCData.CriticalHitChance.Relative, hostCData.CriticalHitChance.Absolute);
                cd.CriticalHitDamage.Redefine(hostCData.CriticalHitDamage.Basic * stats_times, hostCData.CriticalHitDamage.Relative, hostCData.CriticalHitDamage.Absolute);
                cd.BlockChance.Redefine(hostCData.BlockChance.Basic * stats_times, hostCData.BlockChance.Relative, hostCData.BlockChance.Absolute);
                cd.BlockDamage.Redefine(hostCData.BlockDamage.Basic * stats_times, hostCData.BlockDamage.Relative, hostCData.BlockDamage.Absolute);
                cd.RealMoveSpeed.Redefine(hostCData.RealMoveSpeed.Basic * stats_times, hostCData.RealMoveSpeed.Relative, hostCData.RealMoveSpeed.Absolute);
                cd.EscapeSpeedRate.Redefine(hostCData.EscapeSpeedRate.Basic * stats_times, hostCData.EscapeSpeedRate.Relative, hostCData.EscapeSpeedRate.Absolute);
                cd.AttackSpeed.Redefine(hostCData.AttackSpeed.Basic * stats_times, hostCData.AttackSpeed.Relative, hostCData.AttackSpeed.Absolute);
                cd.SkillCostRate.Redefine(hostCData.SkillCostRate.Basic * stats_times, hostCData.SkillCostRate.Relative, hostCData.SkillCostRate.Absolute);
                cd.SkillCoolSpeed.Redefine(hostCData.SkillCoolSpeed.Basic * stats_times, hostCData.SkillCoolSpeed.Relative, hostCData.SkillCoolSpeed.Absolute);
                cd.RestoreHealth.Redefine(hostCData.RestoreHealth.Basic * stats_times, hostCData.RestoreHealth.Relative, hostCData.RestoreHealth.Absolute);
                // Restore-magic is never copied from the host: mages get a fixed value and every
                // other career gets 0.
                if (sparringTemplate.career == (int)CareerType.Mage)
                {
                    // 忙袄吉绿乖侣侥闹欺恒强焚秸，兼仓俊傈拱弊侣陪笼悸贱傍
                    cd.RestoreMagic.Redefine(10f, 1, 0);
                }
                else
                {
                    cd.RestoreMagic.Redefine(0, 1, 0);
                }
                cd.AttackRestoreHealth.Redefine(hostCData.AttackRestoreHealth.Basic * stats_times, hostCData.AttackRestoreHealth.Relative, hostCData.AttackRestoreHealth.Absolute);
                cd.AttackRestoreMagic.Redefine(hostCData.AttackRestoreMagic.Basic * stats_times, hostCData.AttackRestoreMagic.Relative, hostCData.AttackRestoreMagic.Absolute);
                cd.AttackRestoreHealthRate.Redefine(hostCData.AttackRestoreHealthRate.Basic * stats_times, hostCData.AttackRestoreHealthRate.Relative, hostCData.AttackRestoreHealthRate.Absolute);
                cd.DamageBonus.Redefine(hostCData.DamageBonus.Basic * stats_times, hostCData.DamageBonus.Relative, hostCData.DamageBonus.Absolute);
                cd.DamageReduction.Redefine(hostCData.DamageReduction.Basic * stats_times, hostCData.DamageReduction.Relative, hostCData.DamageReduction.Absolute);
                cd.TotalDamageBonus.Redefine(hostCData.TotalDamageBonus.Basic * stats_times, hostCData.TotalDamageBonus.Relative, hostCData.TotalDamageBonus.Absolute);
                cd.TotalDamageReduction.Redefine(hostCData.TotalDamageReduction.Basic * stats_times, hostCData.TotalDamageReduction.Relative, hostCData.TotalDamageReduction.Absolute);
                cd.CriticalHitChanceRating.Redefine(hostCData.CriticalHitChanceRating.Basic * stats_times, hostCData.CriticalHitChanceRating.Relative, hostCData.CriticalHitChanceRating.Absolute);
                cd.CriticalHitDamageRating.Redefine(hostCData.CriticalHitDamageRating.Basic * stats_times, hostCData.CriticalHitDamageRating.Relative, hostCData.CriticalHitDamageRating.Absolute);
                cd.BlockChanceRating.Redefine(hostCData.BlockChanceRating.Basic * stats_times, hostCData.BlockChanceRating.Relative, hostCData.BlockChanceRating.Absolute);
                cd.BlockDamageRating.Redefine(hostCData.BlockDamageRating.Basic * stats_times, hostCData.BlockDamageRating.Relative, hostCData.BlockDamageRating.Absolute);
                cd.AttackSpeedRating.Redefine(hostCData.AttackSpeedRating.Basic * stats_times, hostCData.AttackSpeedRating.Relative, hostCData.AttackSpeedRating.Absolute);
                cd.SkillCostRateRating.Redefine(hostCData.SkillCostRateRating.Basic * stats_times, hostCData.SkillCostRateRating.Relative, hostCData.SkillCostRateRating.Absolute);
                cd.SkillCoolSpeedRating.Redefine(hostCData.SkillCoolSpeedRating.Basic * stats_times, hostCData.SkillCoolSpeedRating.Relative, hostCData.SkillCoolSpeedRating.Absolute);
                cd.AttackPointRating.Redefine(hostCData.AttackPointRating.Basic * stats_times, hostCData.AttackPointRating.Relative, hostCData.AttackPointRating.Absolute);
                cd.AttackRestoreHealthRating.Redefine(hostCData.AttackRestoreHealthRating.Basic * stats_times, hostCData.AttackRestoreHealthRating.Relative, hostCData.AttackRestoreHealthRating.Absolute);

                // 樟极己法
                Player player = character as Player;
                if (player != null)
                {
                    // Armor damage reduction is recomputed from the final ArmorPoint value and the
                    // unit's career and level, because the armor copied above may have been
                    // scaled.
                    float armorDamageReduction = CombatRatingTemplate2.ConvertCombatRatingStat((int)EquipStatType.ArmorPoint, cd.ArmorPoint.Value, (int)player.Career, player.Level);
                    cd.ArmorDamageReduction.Redefine(armorDamageReduction, 1, 0);
                }

                // Power suppress must run last. It adds onto the DamageBonus and DamageReduction
                // basics set above, and those Redefine calls would otherwise overwrite its
                // additions.
                _CalculatePowerSuppress(character);
            }
        }

        /// <summary>
        /// Robot stats come only from the template, each with relative 1 and absolute 0, and none
        /// depend on the host. Stats not listed here keep whatever the rebuild produced.
        /// </summary>
        private static void _OnRobotDataRebuild(Character.Character character, ArenaRobotTemplate robotTemplate)
        {
            CharacterData cd = character.GetCharacterData();
            if (cd != null)
            {
                cd.HealthPoint.Redefine(0, robotTemplate.max_health_point, robotTemplate.max_health_point, 1, 0, 1, 0);
                cd.MagicPoint.Redefine(0, robotTemplate.max_magic_point, robotTemplate.max_magic_point, 1, 0, 1, 0);
                cd.AttackPoint.Redefine(robotTemplate.attack_point, 1, 0);
                cd.ArmorPoint.Redefine(robotTemplate.armor_point, 1, 0);
                cd.CriticalHitChance.Redefine(robotTemplate.critical_hit_chance, 1, 0);
                cd.CriticalHitDamage.Redefine(robotTemplate.critical_hit_damage, 1, 0);
                cd.BlockChance.Redefine(robotTemplate.block_chance, 1, 0);
                cd.BlockDamage.Redefine(robotTemplate.block_damage, 1, 0);
                cd.RealMoveSpeed.Redefine(robotTemplate.move_speed, 1, 0);
                cd.AttackSpeed.Redefine(robotTemplate.attack_speed, 1, 0);
                cd.SkillCostRate.Redefine(robotTemplate.skill_cost_rate, 1, 0);
                cd.SkillCoolSpeed.Redefine(robotTemplate.skill_cool_speed, 1, 0);
                cd.RestoreHealth.Redefine(robotTemplate.restore_health, 1, 0);
                cd.RestoreMagic.Redefine(robotTemplate.restore_magic, 1, 0);
                cd.AttackRestoreHealth.Redefine(robotTemplate.attack_restore_health, 1, 0);
                cd.AttackRestoreMagic.Redefine(robotTemplate.attack_restore_magic, 1, 0);
                cd.AttackRestoreHealthRate.Redefine(robotTemplate.attack_restore_health_rate, 1, 0);
                cd.DamageBonus.Redefine(robotTemplate.damage_bonus, 1, 0);
                cd.DamageReduction.Redefine(robotTemplate.damage_reduction, 1, 0);

                // 樟极己法
                Player player = character as Player;
                if (player != null)
                {
                    float armorDamageReduction = CombatRatingTemplate2.ConvertCombatRatingStat((int)EquipStatType.ArmorPoint, cd.ArmorPoint.Value, (int)player.Career, player.Level);
                    cd.ArmorDamageReduction.Redefine(armorDamageReduction, 1, 0);
                }

                // As in the sparring handler, this runs after the basics are set so that its
                // additions are kept.
                _CalculatePowerSuppress(character);
            }
        }

        /// <summary>
        /// Applies only to units in a camp hostile to the host player, and only when the current
        /// stage's powerSuppressTemplate is set. A DamageBonus entry adds to DamageBonus, a
        /// MeleeDefenseRating entry adds to DamageReduction, and other stat types are ignored. For
        /// example, a basic of 0.10 plus a stat_value of 0.05 becomes 0.15. Because each rebuild
        /// handler redefines these basics first, the addition is not compounded across rebuilds.
        /// </summary>
        private static void _CalculatePowerSuppress(Character.Character character)
        {
            if (EffectData.IsEnemy(PlayerManager.Instance.GetHostPlayer().Camp, character.Camp))
            {
                var clientStage = GameStageManager.Instance.CurrentStage as Stages.ClientStage;
                PowerSuppressTemplate template = clientStage.powerSuppressTemplate;
                if (template != null)
                {
                    for (int i = 0; i < template.stat_ups.Count; i++)
                    {
                        Metadata.StatUp stat_up = template.stat_ups[i];
                        switch ((EquipStatType)stat_up.stat_type)
                        {
                            case EquipStatType.DamageBonus:
                                character.GetCharacterData().DamageBonus.Redefine(character.GetCharacterData().DamageBonus.Basic + stat_up.stat_value, 1, 0);
                                break;
                            case EquipStatType.MeleeDefenseRating:
                                character.GetCharacterData().DamageReduction.Redefine(character.GetCharacterData().DamageReduction.Basic + stat_up.stat_value, 1, 0);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shuffles the array in place as a Fisher–Yates shuffle. Null is ignored, and arrays of
        /// length 0 or 1 are left unchanged.
        /// </summary>
        private static void _RandomSequence(int[] list)
        {
            if (list != null)
            {
                System.Random random = new System.Random();
                int len = list.Length;
                for (int i = 0; i < len - 1; i++)
                {
                    // Random.Next excludes its upper bound, so j ranges over i to len - 1. For len
                    // 3, the first swap picks from indexes 0 to 2 and the second from 1 to 2.
                    int j = random.Next(i, len);
                    var temp = list[j];
                    list[j] = list[i];
                    list[i] = temp;
                }
            }
        }

        private static void _CacPlayerCombatPower(PlayerInfo playerInfo)
        {
        }
        #endregion
    }
}
