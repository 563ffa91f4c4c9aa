/*
 * Computes a pet's stats on top of CharacterBaseData by layering sources in a fixed order. Level
 * values are assigned first, then gradation basic stats are added, then quality-star and per-pet
 * multipliers are applied, then gradation enhance stats are added. After that come equipment, item
 * set, gem echo, spell, resonance, constellation and fish bonuses, each unless a PetDataFlag bit
 * excludes it. Each source reads templates from MetadataManager; a missing template or
 * out-of-range index logs an error and skips only that source, leaving earlier results in place.
 */
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PetBaseData : CharacterBaseData
    {
        /// <summary>
        /// Scratch buffer for per-set piece counts, cleared before and after each use by
        /// _AddItemsetStat.
        /// </summary>
        private List<Stock.ItemsetCount> _itemsets;

        public PetBaseData()
        {
            _itemsets = new List<Stock.ItemsetCount>(2);
        }

        /// <summary>
        /// Flags are bit masks tested with &amp;. For example, PetDataFlag.WithOutEquipStat |
        /// PetDataFlag.WithOutSpellStat skips equipment and spell bonuses but keeps the rest, and
        /// the default None applies every source. A null pet, or one without Detail, logs and
        /// returns before any stat is touched.
        /// </summary>
        public void SetStatValue(SinglePetInfo singlePetInfo, PlayerInfo playerInfo, PetTeamInfo petTeamInfo,
            PetDataFlag flag = PetDataFlag.None)
        {
            if (singlePetInfo == null || singlePetInfo.Detail == null)
            {
                global::Console.Error.WriteLine("pet info not exist");
                return;
            }

            // Base stats ignore the flags and always apply, since they set the starting values the
            // later bonuses build on.
            _AddBaseStat(singlePetInfo);

            if ((flag & PetDataFlag.WithOutEquipStat) == 0)
            {
                _AddEquipStat(petTeamInfo);
            }

            if ((flag & PetDataFlag.WithOutItemsetStat) == 0)
            {
                _AddItemsetStat(petTeamInfo);
            }

            if ((flag & PetDataFlag.WithOutGemEchoStat) == 0)
            {
                _AddGemEchoStat(playerInfo);
            }

            if ((flag & PetDataFlag.WithOutSpellStat) == 0)
            {
                _AddPetSpellStat(petTeamInfo);
            }

            if ((flag & PetDataFlag.WithOutPlayerPetEcho) == 0)
            {
                _AddPetsEchoStat(playerInfo);
            }

            if ((flag & PetDataFlag.WithOutPetConstellation) == 0)
            {
                _AddPetsConstellationStat(playerInfo,singlePetInfo);
            }

            if ((flag & PetDataFlag.WithOutFishStat) == 0)
            {
                _AddPetFishStat(singlePetInfo);
            }
        }

        /// <summary>
        /// These three public members forward straight to the base class implementations.
        /// </summary>
        public int GetCombatPower()
        {
            return base.GetCombatPower();
        }

        public float GetStatValue(EquipStatType stateType)
        {
            return base.GetStatValue(stateType);
        }

        public float GetFightStatValue(EquipStatType stateType)
        {
            return base.GetFightStatValue(stateType);
        }
        
        /// <summary>
        /// Order matters here. Basic gradation stats are added before the two multiplier steps and
        /// enhance stats after them, so only the basic ones pass through the multipliers.
        /// </summary>
        private void _AddBaseStat(SinglePetInfo singlePetInfo)
        {
            int petId = singlePetInfo.PetId;
            PetDetail detail = singlePetInfo.Detail;
            _AddLevelStat(detail.level);
            _AddGradationBasicStat(petId, detail.gradation);
            _MultiplyQualityStarScalar(singlePetInfo.quality, detail.star);
            _MultiplySelfMulti(petId);
            _AddGradationEnhanceStat(petId, detail.gradation);
        }

        /// <summary>
        /// The level itself is the template id. The fields below are assigned, not added, so this
        /// step sets the starting values that later steps add to or scale.
        /// </summary>
        private void _AddLevelStat(int level)
        {
            var levelStatTemplate =
                Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetLevelStatTemplate>(level);
            if( levelStatTemplate == null)
            {
                global::Console.Error.WriteLine("PetLevelStatTemplate not found for id=" + level);
                return ;
            }

            Metadata.PetStat state = levelStatTemplate.petstat;
            if (null == state)
            {
                global::Console.Error.WriteLine("new PetLevelStatTemplate but petstat is null for id=" + level);
                return ;
            }

            // Level and career are written only after both lookups succeed. On failure every field
            // keeps its previous value.
            _level = level;
            _career = 0;
            //actor常用属性

            max_health_point = state.max_health_point;                                                    // 最大生命值 绝对
            max_magic_point = state.max_magic_point;                                                      // 最大真气值 绝对
            attack_point = state.attack_point;                                                            // 攻击力 绝对
            armor_point = state.armor_point;                                                              // 防御力 绝对
            critical_hit_chance = state.critical_hit_chance;                                              // 暴击几率 绝对
            critical_hit_damage = state.critical_hit_damage;                                              // 暴击伤害 绝对
            block_chance = state.block_chance;                                                            // 格挡几率 绝对
            block_damage = state.block_damage;                                                            // 格挡伤害减免 绝对
            base_move_speed = state.base_move_speed;                                                      // 基础移速 绝对
            current_move_speed = state.current_move_speed;                                                // 当前移速 绝对
            attack_speed = state.attack_speed;                                                            // 攻击速度 绝对
            skill_cost_rate = state.skill_cost_rate;                                                      // 系数为  0 无消耗  1 正常消耗 2 两倍消耗
            skill_cool_speed = state.skill_cool_speed;                                                    // 冷却时间 绝对
            restore_health = state.restore_health;                                                        // 生命回复 绝对
            restore_magic = state.restore_magic;                                                          // 真气回复 绝对
            attack_restore_health = state.attack_restore_health;                                          // 击杀回复固定生命值
            attack_restore_magic = state.attack_restore_magic;                                            // 击杀回复固定真气值
            damage_bonus = state.damage_bonus;                                                            // 伤害加成 绝对
            damage_reduction = state.damage_reduction;                                                    // 伤害减免 绝对
            attack_restore_health_rate = state.attack_restore_health_rate;                                // 击杀回复生命百分比
            critical_hit_chance_rating = state.critical_hit_chance_rating;                                // 暴击等级 绝对
            critical_hit_damage_rating = state.critical_hit_damage_rating;                                // 暴击伤害等级 绝对
            block_chance_rating = state.block_chance_rating;                                              // 格挡等级 绝对
            block_damage_rating = state.block_damage_rating;                                              // 格挡伤害等级
            attack_speed_rating = state.attack_speed_rating;                                              // 攻击速度等级 绝对
            attack_point_rating = state.attack_point_rating;                                              // 攻击力等级 绝对
            attack_restore_health_rating = state.attack_restore_health_rating;                            // 击杀回复固定生命值等级
        }

        /// <summary>
        /// Reads the pet's gradation table by pet id and adds the basic stats of one row. The
        /// gradation must lie in 0..Count-1; for a table of 5 rows, 0–4 are accepted and 5 logs and
        /// adds nothing.
        /// </summary>
        private void _AddGradationBasicStat(int petid, int gradation)
        {
            var gradationTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetGradationStatTemplate>(petid);
            if (null == gradationTemplate)
            {
                global::Console.Error.WriteLine("PetGradationStatTemplate not found");
                return;
            }

            if (gradation >= gradationTemplate.gradation.Count || gradation < 0)
            {
                global::Console.Error.WriteLine("PetGradationStatTemplate not found for gradation=" + gradation);
                return;
            }

            Metadata.PetGradationStatUp statUp = gradationTemplate.gradation[gradation];
            List<Metadata.StatUp> statList = statUp.basic_states;
            for (int index = 0; index < statList.Count; ++index)
            {
                Metadata.StatUp stat = statList[index];
                if (stat != null)
                {
                    // The metadata's numeric stat_type is cast directly to EquipStatType, so both
                    // must use the same numbering.
                    __AddStat((EquipStatType)stat.stat_type, stat.stat_value);
                }
                else
                {
                    global::Console.Error.WriteLine("PetGradationStatTemplate WARNING, stat==null");
                }
            }
        }

        /// <summary>
        /// Looks up the scalar table by quality, picks the row by star, and passes each stat's
        /// scalar to __MultiplyStat.
        /// </summary>
        private void _MultiplyQualityStarScalar(int quality, int star)
        {
            var template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetQualityStarScalarTemplate>(quality);
            if (null == template)
            {
                global::Console.Error.WriteLine("PetQualityStarScalarTemplate not found for quality=" + quality);
                return;
            }

            List<Metadata.PetQualityStarScalar> stars = template.stars;
            if (star >= stars.Count || star < 0)
            {
                global::Console.Error.WriteLine("PetQualityStarScalarTemplate not found for quality = {0},star = {1}", quality, star);
                return;
            }

            Metadata.PetQualityStarScalar starScalar = stars[star];
            // A row is used only if its star_id equals its index. For example, star 2 needs the
            // entry at index 2 to carry star_id 2; otherwise nothing is scaled.
            if (null == starScalar || starScalar.star_id != star)
            {
                global::Console.Error.WriteLine("PetQualityStarScalarTemplate not found for quality = {0},star = {1}", quality, star);
                return;
            }

            List<Metadata.StatScalar> statList = starScalar.stats;
            for (int index = 0; index < statList.Count; ++index)
            {
                Metadata.StatScalar stat = statList[index];
                if (null != stat)
                {
                    __MultiplyStat((EquipStatType)stat.stat_type, stat.stat_scalar);
                }
                else
                {
                    global::Console.Error.WriteLine("PetQualityStarScalarTemplate WARNING, stat==null");
                }
            }
        }

        /// <summary>
        /// Scales each core field by the pet template's matching multiplier. For example,
        /// attack_point 150 with attack_point_multi 1.2 becomes 180, a multiplier of 1 leaves a
        /// field unchanged, and 0 zeroes it.
        /// </summary>
        private void _MultiplySelfMulti(int petid)
        {
            var template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(petid);
            if (null == template)
            {
                global::Console.Error.WriteLine("PetTemplate not found for id = " + petid);
                return;
            }

            var multi = template.multi;

            max_health_point *= multi.max_health_point_multi;
            max_magic_point *= multi.max_magic_point_multi;
            attack_point *= multi.attack_point_multi;
            armor_point *= multi.armor_point_multi;
            critical_hit_chance *= multi.critical_hit_chance_multi;
            critical_hit_damage *= multi.critical_hit_damage_multi;
            block_chance *= multi.block_chance_multi;
            block_damage *= multi.block_damage_multi;
            base_move_speed *= multi.base_move_speed_multi;
            current_move_speed *= multi.current_move_speed_multi;
            attack_speed *= multi.attack_speed_multi;
            skill_cost_rate *= multi.skill_cost_rate_multi;
            skill_cool_speed *= multi.skill_cool_speed_multi;
            restore_health *= multi.restore_health_multi;
            restore_magic *= multi.restore_magic_multi;
            attack_restore_health *= multi.attack_restore_health_multi;
            attack_restore_magic *= multi.attack_restore_magic_multi;
            damage_bonus *= multi.damage_bonus_multi;
            damage_reduction *= multi.damage_reduction_multi;
            attack_restore_health_rate *= multi.attack_restore_health_rate_multi;
            critical_hit_chance_rating *= multi.critical_hit_chance_rating_multi;
            critical_hit_damage_rating *= multi.critical_hit_damage_rating_multi;
            block_chance_rating *= multi.block_chance_rating_multi;
            block_damage_rating *= multi.block_damage_rating_multi;
            attack_speed_rating *= multi.attack_speed_rating_multi;
            attack_point_rating *= multi.attack_point_rating_multi;
            attack_restore_health_rating *= multi.attack_restore_health_rating_multi;
        }

        /// <summary>
        /// Same table and range checks as _AddGradationBasicStat, but it adds the row's
        /// enhance_states. It runs after the multipliers, so these values are added unscaled.
        /// </summary>
        private void _AddGradationEnhanceStat(int petid, int gradation)
        {
            var gradationTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetGradationStatTemplate>(petid);
            if (null == gradationTemplate)
            {
                global::Console.Error.WriteLine("PetGradationStatTemplate not found");
                return;
            }

            if (gradation >= gradationTemplate.gradation.Count || gradation < 0)
            {
                global::Console.Error.WriteLine("PetGradationStatTemplate not found for gradation=" + gradation);
                return;
            }

            Metadata.PetGradationStatUp statUp = gradationTemplate.gradation[gradation];
            List<Metadata.StatUp> statList = statUp.enhance_states;
            for (int index = 0; index < statList.Count; ++index)
            {
                Metadata.StatUp stat = statList[index];
                if (stat != null)
                {
                    __AddStat((EquipStatType)stat.stat_type, stat.stat_value);
                }
                else
                {
                    global::Console.Error.WriteLine("PetGradationStatTemplate WARNING, stat==null");
                }
            }
        }

        /// <summary>
        /// Every slot index from 0 to PetCfg.PetEquipLocNum - 1 is passed to __AddEquipData with no
        /// filtering here. A null team adds nothing.
        /// </summary>
        private void _AddEquipStat(PetTeamInfo petTeamInfo)
        {
            if (petTeamInfo == null)
            {
                return;
            }

            for (int index = 0; index < PetCfg.PetEquipLocNum; ++index)
            {
                Stock.EquipItem item = petTeamInfo.GetEquip(index).GetEquipItem();
                __AddEquipData(item);
            }
        }
        
        /// <summary>
        /// Counts equipped pieces per item set, then hands the counts over in one call. For
        /// example, slots holding sets 5, 5 and 7 give [(5, 2), (7, 1)]. A set is marked heirloom
        /// if any of its pieces is.
        /// </summary>
        private void _AddItemsetStat(PetTeamInfo petTeamInfo)
        {
            if (petTeamInfo == null)
            {
                return;
            }

            _itemsets.Clear();

            for (int index = 0; index < PetCfg.PetEquipLocNum; ++index)
            {
                Metadata.EquipItemTemplate tpl = petTeamInfo.GetEquip(index).GetTemplate();
                // A set id of 0 marks an item that belongs to no set.
                if (null != tpl && tpl.item_set_id != 0)
                {
                    var has = false;
                    for (var k = 0; k < _itemsets.Count; k++)
                    {
                        var itemsetcount = _itemsets[k];
                        if (itemsetcount.id == tpl.item_set_id)
                        {
                            //重复
                            has = true;
                            itemsetcount.count++;
                            if (tpl.heirloom)
                            {
                                itemsetcount.heirloomItemset = true;
                            }
                            // The updated entry is written back into the list, so the increment
                            // holds even when the element is a value type.
                            _itemsets[k] = itemsetcount;
                            break;
                        }
                    }

                    if (!has)
                    {
                        // First piece of a set: count 1, with heirloom taken from that piece.
                        _itemsets.Add(new Stock.ItemsetCount(tpl.item_set_id, 1, tpl.heirloom));
                    }
                }
            }

            // CareerType.Any is passed because pets have no career in this stat system.
            __AddEquipItemsetData(_itemsets, CareerType.Any);
            _itemsets.Clear();
        }

        /// <summary>
        /// Adds the pet-side stats of the player's current gem echo level. It adds nothing when no
        /// echo exists for that level or it lists no pet stats.
        /// </summary>
        private void _AddGemEchoStat(PlayerInfo info)
        {
            int gemCurrentLevel = PlayerGemTools.GetCurrentGemEchoLevel(info);
            var gemEcho = PlayerGemTools.GetGemEchoByLevel(gemCurrentLevel);
            if (null != gemEcho && gemEcho.pet_stat_items != null)
            {
                foreach (var vt in gemEcho.pet_stat_items)
                {
                    __AddStat((EquipStatType)vt.stat_type, vt.stat_value);
                }
            }
        }

        /// <summary>
        /// Feeds each spell in the pet team to __AddSpellData. A null team adds nothing.
        /// </summary>
        private void _AddPetSpellStat(PetTeamInfo petTeamInfo)
        {
            if (petTeamInfo == null)
            {
                return;
            }

            List<Spell> spells = petTeamInfo.GetSpells();
            for (int index = 0; index < spells.Count; ++index)
            {
                __AddSpellData(spells[index]);
            }
        }

        /// <summary>
        /// Chooses a resonance tier from the player's pets as a whole, not this pet alone, and adds
        /// that tier's stats.
        /// </summary>
        private void _AddPetsEchoStat(PlayerInfo playerInfo)
        {
            if (playerInfo == null)
            {
                return;
            }

            // The total pure combat power across the player's pets is what selects the tier.
            long pureCP = playerInfo.Pets.GetCombatPowerPure();

            // A null result means no tier matches this power, and the bonus is then skipped.
            var templateTarget = PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPet(pureCP);

            if (null == templateTarget)
            {
                //PlayerPetResonanceStatTemplate not found
                return;
            }

            __AddPlayerPetCombatPowerEchoStat(templateTarget);
        }

        /// <summary>
        /// Adds the constellation stats that the player's pets grant to this pet's career.
        /// </summary>
        private void _AddPetsConstellationStat(PlayerInfo playerInfo,SinglePetInfo singlePetInfo)
        {
            if (playerInfo == null)
            {
                return;
            }

            // The career comes from the pet's own template, so pets of different careers receive
            // different constellation tables.
            PetCareerEnum career = (PetCareerEnum) singlePetInfo.Template.pet_career;

            var constellationPetStats = playerInfo.Pets.GetConstellationPetStats(career);

            foreach (var vt in constellationPetStats.tables)
            {
                __AddStat((EquipStatType)vt.type, vt.value);
            }
        }

        /// <summary>
        /// Adds the stat bonuses of each fish this pet has been fed. Unfed entries add nothing, and
        /// a fish with no template is logged and skipped.
        /// </summary>
        private void _AddPetFishStat(SinglePetInfo singlePetInfo)
        {
            if (singlePetInfo == null || singlePetInfo.Detail == null)
            {
                return;
            }

            List<GradeFishState> gradeFishStates = singlePetInfo.Detail.gradeFishStates;
            for (int i = 0; i < gradeFishStates.Count; ++i)
            {
                if (!gradeFishStates[i].Feeded)
                {
                    continue;
                }

                var petFishTemplate = Metadata.MetadataManager.Instance
                    .GetTemplate<Metadata.PetEatFishTemplate>(gradeFishStates[i].ItemId);
                if (null == petFishTemplate)
                {
                    global::Console.Error.WriteLine("PetEatFishTemplate not found for id=" + gradeFishStates[i].ItemId);
                }
                else
                {
                    var statUps = petFishTemplate.stat_up;
                    for (int index = 0; index < statUps.Count; ++index)
                    {
                        var stat = statUps[index];
                        __AddStat((EquipStatType)stat.stat_type, stat.stat_value);
                    }
                }
            }
        }

        /// <summary>
        /// For each mate the template requires that the player owns and that has Detail, adds that
        /// mate's stat_up. Mates that are missing, unowned or have no Detail are skipped.
        /// </summary>
        private void _AddPetMatesStat(int petId, PlayerPetsInfo playerPetsInfo)
        {
            if (playerPetsInfo == null)
            {
                return;
            }

            var mateTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetMateTemplate>(petId);
            if (null == mateTemplate)
            {
                global::Console.Error.WriteLine("PetMateTemplate not found for id=" + petId.ToString());
                return;
            }

            List<Metadata.RequirePetStar> requirePets = mateTemplate.require_pets;
            for (int index = 0; index < requirePets.Count; ++index)
            {
                Metadata.RequirePetStar requirePet = requirePets[index];
                SinglePetInfo singlePetInfo = playerPetsInfo.GetSinglePetInfo(requirePet.require_id);
                if (null == singlePetInfo || !singlePetInfo.Owned || null == singlePetInfo.Detail)
                {
                    continue;
                }

                List<Metadata.StatUp> statUps = requirePet.stat_up;
                for (int i = 0; i < statUps.Count; ++i)
                {
                    var stat = statUps[i];
                    __AddStat((EquipStatType)stat.stat_type, stat.stat_value);
                }
            }
        }
    }
}
