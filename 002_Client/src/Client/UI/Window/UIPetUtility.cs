/*
 * Turns pet-related game values into the strings and colors the pet UI shows: sprite and texture
 * names, localized labels, NGUI-style colored markup and formatted stat lines. Most sprite lookups
 * either switch an enum onto fixed indexes of a private static table or clamp an integer into that
 * table's range. Tables reserve index 0 for an empty or inactive entry, so the enum cases start at
 * 1. The stat formatters build on one another: the list methods call the single-stat methods,
 * which use GetPetStatName for the label and GetF0String or GetF2String for the number. Localized
 * text comes from metadata configs, and one of them is cached in a static field on first use.
 */
using UnityEngine;
using Metadata;
using System.Collections.Generic;
using System.Linq;

namespace Client.UI.Window
{
    /// <summary>
    /// Static and marked for the Lua wrapper, so scripts can call these helpers as well as C# code.
    /// It holds no state apart from the lazily cached locale config at the bottom.
    /// </summary>
    [Lua.Wrappable]
    public static class UIPetUtility
    {
        /// <summary>
        /// Maps the four pet tags onto indexes 1 through 4 of the tag sprite table. Index 0 is
        /// never returned, and any other tag value gives an empty string.
        /// </summary>
        public static string GetPetTagSpriteName(PetTagEnum petTag)
        {
            switch (petTag)
            {
                case PetTagEnum.Attack:
                    return _petTagSpriteNames[1];
                case PetTagEnum.Assist:
                    return _petTagSpriteNames[2];
                case PetTagEnum.Tank:
                    return _petTagSpriteNames[3];
                case PetTagEnum.Special:
                    return _petTagSpriteNames[4];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps Wild, Element and Survive onto indexes 1 to 3 of the first career sprite table. Any
        /// other career gives an empty string, which callers get instead of an exception.
        /// </summary>
        public static string GetPetCareerSpriteName(PetCareerEnum petcareer)
        {
            switch (petcareer)
            {
                case PetCareerEnum.Wild:
                    return _petCareerSpriteNames[1];
                case PetCareerEnum.Element:
                    return _petCareerSpriteNames[2];
                case PetCareerEnum.Survive:
                    return _petCareerSpriteNames[3];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same career-to-index mapping as GetPetCareerSpriteName, but reads the second
        /// career sprite table.
        /// </summary>
        public static string GetPetCareerSpriteName2(PetCareerEnum petcareer)
        {
            switch (petcareer)
            {
                case PetCareerEnum.Wild:
                    return _petCareerSpriteNames2[1];
                case PetCareerEnum.Element:
                    return _petCareerSpriteNames2[2];
                case PetCareerEnum.Survive:
                    return _petCareerSpriteNames2[3];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the career-to-index mapping of 1 to 3 to pick the career's border sprite. Unmatched
        /// careers return an empty string.
        /// </summary>
        public static string GetPetCareerBoarderSpriteName(PetCareerEnum petcareer)
        {
            switch (petcareer)
            {
                case PetCareerEnum.Wild:
                    return _petCareerBoarderSpriteNames[1];
                case PetCareerEnum.Element:
                    return _petCareerBoarderSpriteNames[2];
                case PetCareerEnum.Survive:
                    return _petCareerBoarderSpriteNames[3];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Picks the constellation main-star sprite for a career, using indexes 1 to 3.
        /// </summary>
        public static string GetPetCareerConstellationMainStarSpriteName(PetCareerEnum petcareer)
        {
            switch (petcareer)
            {
                case PetCareerEnum.Wild:
                    return _petCareerConstellationMainStarSpriteNames[1];
                case PetCareerEnum.Element:
                    return _petCareerConstellationMainStarSpriteNames[2];
                case PetCareerEnum.Survive:
                    return _petCareerConstellationMainStarSpriteNames[3];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other career lookups, index 0 of this table holds a real sprite, the inactive
        /// star. When active is false, that sprite is returned for every career, even an unmatched
        /// one.
        /// </summary>
        public static string GetPetCareerConstellationViceStarSpriteName(PetCareerEnum petcareer, bool active = true)
        {
            if (!active)
            {
                return _petCareerConstellationViceStarSpriteNames[0];
            }
            switch (petcareer)
            {
                case PetCareerEnum.Wild:
                    return _petCareerConstellationViceStarSpriteNames[1];
                case PetCareerEnum.Element:
                    return _petCareerConstellationViceStarSpriteNames[2];
                case PetCareerEnum.Survive:
                    return _petCareerConstellationViceStarSpriteNames[3];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Picks the constellation galaxy sprite for a career, using indexes 1 to 3 of its table.
        /// </summary>
        public static string GetPetCareerConstellationGalaxySpriteName(PetCareerEnum petcareer)
        {
            switch (petcareer)
            {
                case PetCareerEnum.Wild:
                    return _petCareerConstellationGalaxySpriteNames[1];
                case PetCareerEnum.Element:
                    return _petCareerConstellationGalaxySpriteNames[2];
                case PetCareerEnum.Survive:
                    return _petCareerConstellationGalaxySpriteNames[3];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Clamps the index into the four-entry fish table, so any int is accepted. For example, -2
        /// gives entry 0 and 9 gives entry 3.
        /// </summary>
        public static string GetPetDefaultUpgradeFish(int index)
        {
            index = Mathf.Clamp(index, 0, _petDefaultUpgradeFishes.Length - 1);
            return _petDefaultUpgradeFishes[index];
        }

        /// <summary>
        /// Index 0 of the adorn table is never reached: false picks entry 1 and true picks entry 2.
        /// </summary>
        public static string GetSuperPetAdornSpriteName(bool isSuperPet)
        {
            if (!isSuperPet)
                return _isSuperPetAdornSpriteName[1];
            else
                return _isSuperPetAdornSpriteName[2];
        }

        /// <summary>
        /// Both quality tables have six entries, so the clamp limits the quality to 0..5. A quality
        /// of 7 shows entry 5, and a negative one shows the empty entry 0.
        /// </summary>
        public static string GetPetQualityNameAdornSpriteName(PetQualityEnum quality)
        {
            var petQuality = Mathf.Clamp((int)quality, 0, _qualitySpriteNames.Length - 1);
            return _qualityNameAdornSpriteNames[petQuality];
        }

        /// <summary>
        /// Entries 0 and 1 of the quality sprite table are empty, so the two lowest quality values
        /// produce no sprite name.
        /// </summary>
        public static string GetPetQualitySpriteName(PetQualityEnum quality)
        {
            var petQuality = Mathf.Clamp((int)quality, 0, _qualitySpriteNames.Length - 1);
            return _qualitySpriteNames[petQuality];
        }

        /// <summary>
        /// The star table has 31 entries, so the star is clamped to 0..30. From index 5 onward
        /// every entry is the same string, so stars 5 and 25 give the same result.
        /// </summary>
        public static string GetPetStarSpriteName(int star)
        {
            var petStar = Mathf.Clamp(star, 0, _starSpriteNames.Length - 1);
            return _starSpriteNames[petStar];
        }

        /// <summary>
        /// The quality is clamped to the six entries of the tip-title table. Entry 0 is empty.
        /// </summary>
        public static string GetQualitySpriteName_TipTitle(PetQualityEnum quality)
        {
            var petQuality = Mathf.Clamp((int)quality, 0, _qualitySpriteNames_TipTitle.Length - 1);
            return _qualitySpriteNames_TipTitle[petQuality];
        }


        /// <summary>
        /// The argument is clamped to 0..3 of the team table, whose entry 0 is empty. Values of 3
        /// or more all give the last team sprite.
        /// </summary>
        public static string GetPetTeamIdSpriteName(int petId)
        {
            int index = Mathf.Clamp(petId, 0, _petTeamIdSpriteNames.Length - 1);
            return _petTeamIdSpriteNames[index];
        }

        /// <summary>
        /// Uses the quality's integer value as a star count, so the result comes from the clamped
        /// star table and not from a quality table.
        /// </summary>
        public static string GetPetQualityStarSpriteName(PetQualityEnum quality)
        {
            return GetPetStarSpriteName((int)quality);
        }

        /// <summary>
        /// Looks up the resonance stat template by id. If it is missing, logs an error and returns
        /// an empty string.
        /// </summary>
        public static string GetResonanceString(int resonanceStatId)
        {
            var resonanceStatTemplate = MetadataManager.Instance.GetTemplate<PlayerPetResonanceStatTemplate>(resonanceStatId);
            if (resonanceStatTemplate == null)
            {
                Console.Error.WriteLine("no resonance stat catch. resonanceStatId :" + resonanceStatId);
                return string.Empty;
            }

            // Every stat is followed by a comma, including the last one. Two stats therefore give
            // "A: 1,B: 2," and an empty stat_up list gives an empty string.
            var resonanceString = string.Empty;
            var statUpList = resonanceStatTemplate.stat_up;
            for (int i = 0; i < statUpList.Count; ++i)
            {
                resonanceString += _GetStatString(statUpList[i].stat_type, statUpList[i].stat_value) + ",";
            }

            return resonanceString;
        }

        /// <summary>
        /// Builds a "Label: value" pair with no color markup. A stat type of 1001 or more is
        /// treated as a fraction shown as a percentage: 0.125 becomes 12.5 and is formatted as
        /// "12.5%". A type with no localized label still produces ": value" here, because the label
        /// is not checked.
        /// </summary>
        static string _GetStatString(int stat_type, float stat_value)
        {
            var type = GetPetStatName((EquipStatType)stat_type);
            bool isPercent = stat_type >= 1001;
            string value = isPercent
                ? string.Format("{0}%", GetF2String(stat_value * 100))
                : GetF2String(stat_value);
            return type + ": " + value;
        }

        /// <summary>
        /// Accepts only the exact, case-sensitive strings "Buff" and "DeBuff". Anything else,
        /// including null, falls to the default and returns an empty string.
        /// </summary>
        public static string GetPetFishStatusSpriteNames(string typeName)
        {
            switch (typeName)
            {
                case "Buff":
                    return _petFishStatusSpriteNames[0];
                case "DeBuff":
                    return _petFishStatusSpriteNames[1];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Recognizes only "White", "Green" and "Yellow". Unknown names fall back to Color.white,
        /// which matches the first table entry.
        /// </summary>
        public static Color GetPetFishStatusSpriteColors(string colorName)
        {
            switch (colorName)
            {
                case "White":
                    return _petFishStatusSpriteColors[0];
                case "Green":
                    return _petFishStatusSpriteColors[1];
                case "Yellow":
                    return _petFishStatusSpriteColors[2];
                default:
                    return Color.white;
            }
        }

        /// <summary>
        /// Builds a comma-separated list of multiplier stats from a StatUpList. Values within
        /// ±0.000001 of zero are skipped, so stats that have no effect do not appear.
        /// </summary>
        public static string GetStatMultiStringsByStatUpList(StatUpList statMultis, string color_prefix = "[ffffff]")
        {
            float epsilon = 0.000001f;
            string result = string.Empty;
            var tableList = statMultis.tables;
            for (int i = 0; i < tableList.Count; ++i)
            {
                // The epsilon band treats float rounding noise as zero. A value of 0.0000005 is
                // dropped, while 0.00001 is kept.
                if (tableList[i].value <= epsilon && tableList[i].value >= -epsilon)
                {
                    continue;
                }

                string statString = GetStatMultiString(tableList[i].type, tableList[i].value, color_prefix);
                // Stats with no localized label come back as an empty string and are skipped.
                if (string.IsNullOrEmpty(statString))
                {
                    continue;
                }
                // The separator is added only after something has already been written. Skipped
                // entries therefore never leave a leading or doubled comma.
                string comma = !string.IsNullOrEmpty(result) ? "," : string.Empty;
                result += comma + statString;
            }
            return result;
        }
        /// <summary>
        /// Works like GetStatMultiStringsByStatUpList, but the stat types and values come from two
        /// parallel lists matched by index.
        /// </summary>
        public static string GetStatMultiStrings(
            List<StatUp> statUps,
            List<float> statMultis,
            string color_prefix = "[ffffff]")
        {
            float epsilon = 0.000001f;
            string result = string.Empty;
            // Stops at the shorter list, so extra entries in either list are ignored. With three
            // StatUps and two multipliers, only the first two pairs are shown.
            for (int i = 0; i < statUps.Count && i < statMultis.Count; ++i)
            {
                if (statMultis[i] <= epsilon && statMultis[i] >= -epsilon)
                {
                    continue;
                }

                string statString = GetStatMultiString(statUps[i].stat_type, statMultis[i], color_prefix);
                if (string.IsNullOrEmpty(statString))
                {
                    continue;
                }
                string comma = !string.IsNullOrEmpty(result) ? "," : string.Empty;
                result += comma + statString;
            }
            return result;
        }

        /// <summary>
        /// Turns a fractional multiplier into a whole-number percentage inside the caller's color
        /// prefix and a "[-]" closing tag. For example, 0.12 gives "Label: [ffffff]Buff12%[-]". An
        /// unlabeled stat type returns an empty string, which the list builders use to skip it.
        /// </summary>
        public static string GetStatMultiString(int statType, float statMulti, string color_prefix = "[ffffff]")
        {
            var type = GetPetStatName((EquipStatType)statType);
            if (string.IsNullOrEmpty(type))
            {
                return string.Empty;
            }
            // Percentages over 1000, that is multipliers above 10, are handed to
            // CommonValueToString instead of being formatted directly.
            var value = string.Format("{0}%", GetF0String(statMulti * 100));

            return type + ": " + color_prefix + "Buff" + value + "[-]";
        }

        /// <summary>
        /// Builds a comma-separated list of flat stat values from a StatUpList. Unlike the
        /// multiplier version, it does not filter out zero values.
        /// </summary>
        public static string GetStatStringsByStatUpList(StatUpList statUpList, string color_prefix = "[ffffff]")
        {
            string result = string.Empty;
            var tables = statUpList.tables;
            for (int i = 0; i < tables.Count; ++i)
            {
                // Entries whose stat type has no localized label are dropped.
                string statString = GetStatString(tables[i].type, tables[i].value, color_prefix);
                if (string.IsNullOrEmpty(statString))
                {
                    continue;
                }
                string comma = i != 0 ? "," : string.Empty;
                result += comma + statString;
            }
            return result;
        }

        /// <summary>
        /// Works like GetStatStringsByStatUpList, but reads the type and value from each StatUp in
        /// the list.
        /// </summary>
        public static string GetStatStrings(List<StatUp> statUps, string color_prefix = "[ffffff]")
        {
            string result = string.Empty;
            for (int i = 0; i < statUps.Count; ++i)
            {
                string statString = GetStatString(statUps[i].stat_type, statUps[i].stat_value, color_prefix);
                if (string.IsNullOrEmpty(statString))
                {
                    continue;
                }
                string comma = i != 0 ? "," : string.Empty;
                result += comma + statString;
            }
            return result;
        }

        /// <summary>
        /// Formats one flat stat as a whole number, without a percent sign, wrapped in the color
        /// prefix and the "[-]" closing tag. For example, 35.4 shows as 35. An unlabeled type
        /// returns an empty string.
        /// </summary>
        public static string GetStatString(int statUpType, float statUpValue, string color_prefix = "[ffffff]")
        {
            var type = GetPetStatName((EquipStatType)statUpType);
            if (string.IsNullOrEmpty(type))
            {
                return string.Empty;
            }
            var value = GetF0String(statUpValue);

            return type + ": " + color_prefix + "Buff" + value + "[-]";
        }

        /// <summary>
        /// Chooses between two fixed background texture names, depending on whether the super
        /// variant is shown.
        /// </summary>
        public static string GetPetBackgroundName(bool show_super)
        {
            if (show_super)
            {
                return "Window_2_Texture_0851";
            }
            else
            {
                return "Window_2_Texture_0852";
            }
        }

        /// <summary>
        /// Reads the locale config fresh on every call instead of using the cached property.
        /// Unknown tags return an empty string.
        /// </summary>
        public static string GetPetTagName(PetTagEnum petTag)
        {
            var config = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);
            switch (petTag)
            {
                case PetTagEnum.Attack:
                    return config.pet_tag_attack;
                case PetTagEnum.Assist:
                    return config.pet_tag_assist;
                case PetTagEnum.Tank:
                    return config.pet_tag_tank;
                case PetTagEnum.Special:
                    return config.pet_tag_special;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The color list is treated as 1-based. Quality 3 needs at least three colors and uses
        /// quality_colors[2]. The name is then wrapped as color + name + "[-]". If the list is null
        /// or too short, the name is returned uncolored.
        /// </summary>
        public static string GetPetBBName(string PetName, int quality)
        {
            var config = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
            if (config.quality_colors != null && config.quality_colors.Count >= quality)
            {
                return config.quality_colors[quality - 1] + PetName + "[-]";
            }
            else
            {
                return PetName;
            }
        }

        /// <summary>
        /// Zero gives an empty string, so callers can append the result without a check. A
        /// gradation of 5 gives " +5".
        /// </summary>
        public static string GetPetBBGradation(int gradation)
        {
            if (gradation == 0)
            {
                return string.Empty;
            }

            return string.Concat(" +", gradation, string.Empty);
        }

        /// <summary>
        /// Unlike GetPetTagName, this checks the config for null. A missing config and an unmatched
        /// career both give an empty string.
        /// </summary>
        public static string GetPetCareerName(PetCareerEnum petcareer)
        {
            var config = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);
            if (config != null)
            {
                switch (petcareer)
                {
                    case PetCareerEnum.Wild:
                        return config.pet_wild;
                    case PetCareerEnum.Element:
                        return config.pet_element;
                    case PetCareerEnum.Survive:
                        return config.pet_survive;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The host player's shapeshift pet takes priority. If it has a resource template, that
        /// icon is used and petId is ignored. Otherwise the lookup falls back to petId.
        /// </summary>
        public static string GetHostPlayerPetHeadTexture(int petId)
        {
            HostPlayerInfo hostInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();

            PetResourceTemplate template = hostInfo.Pets.shapeshiftingPet.PetResourceTemplate;
            if (template != null)
                return template.icon_texture_path;
            else
                return GetPetHeadTexture(petId);
        }

        /// <summary>
        /// Other players do not get the shapeshift check, so the icon always comes from the pet's
        /// own templates.
        /// </summary>
        public static string GetOtherPlayerPetHeadTexture(int petId)
        {
            return GetPetHeadTexture(petId);
        }

        /// <summary>
        /// Looks up the icon in two steps: pet template, then pet_res_id, then resource template.
        /// If either template is missing, the result is an empty string.
        /// </summary>
        public static string GetPetHeadTexture(int petId)
        {
            PetTemplate petTemplate = MetadataManager.Instance.GetTemplate<PetTemplate>(petId);
            if (petTemplate != null)
            {
                PetResourceTemplate petResTemplate = MetadataManager.Instance.GetTemplate<PetResourceTemplate>(petTemplate.pet_res_id);
                if (petResTemplate != null)
                {
                    return petResTemplate.icon_texture_path;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps a stat type to the text of its localized label in the cached locale config. Every
        /// stat formatter relies on the empty string it returns for unmapped types to decide what
        /// to skip.
        /// </summary>
        public static string GetPetStatName(EquipStatType stateType)
        {
            var petUiText = uiPetLocaleConfig;
            switch (stateType)
            {
                case EquipStatType.MaxHealthPoint:
                    return petUiText.max_health_point.text;
                case EquipStatType.MaxMagicPoint:
                    return petUiText.max_magic_point.text;
                case EquipStatType.AttackPoint:
                    return petUiText.attack_point.text;
                case EquipStatType.ArmorPoint:
                    return petUiText.armor_point.text;
                case EquipStatType.CriticalHitChance:
                    return petUiText.critical_hit_chance.text;
                case EquipStatType.CriticalHitDamage:
                    return petUiText.critical_hit_damage.text;
                case EquipStatType.BlockChance:
                    return petUiText.block_chance.text;
                case EquipStatType.BlockDamage:
                    return petUiText.block_damage.text;
                case EquipStatType.CurrentMoveSpeed:
                    return petUiText.current_move_speed.text;
                case EquipStatType.AttackSpeed:
                    return petUiText.attack_speed.text;
                case EquipStatType.SkillCostRate:
                    return petUiText.skill_cost_rate.text;
                case EquipStatType.SkillCoolSpeed:
                    return petUiText.skill_cool_speed.text;
                case EquipStatType.RestoreHealth:
                    return petUiText.restore_health.text;
                case EquipStatType.RestoreMagic:
                    return petUiText.restore_magic.text;
                case EquipStatType.AttackRestoreHealth:
                    return petUiText.attack_restore_health.text;
                case EquipStatType.AttackRestoreMagic:
                    return petUiText.attack_restore_magic.text;
                case EquipStatType.DamageBonus:
                    return petUiText.damage_bonus.text;
                case EquipStatType.DamageReduction:
                    return petUiText.damage_reduction.text;
                case EquipStatType.CriticalHitChanceRating:
                    return petUiText.critical_hit_chance_rating.text;
                case EquipStatType.CriticalHitDamageRating:
                    return petUiText.critical_hit_damage_rating.text;
                case EquipStatType.BlockChanceRating:
                    return petUiText.block_chance_rating.text;
                case EquipStatType.BlockDamageRating:
                    return petUiText.block_damage_rating.text;
                case EquipStatType.AttackSpeedRating:
                    return petUiText.attack_speed_rating.text;
                case EquipStatType.SkillCostRateRating:
                    return petUiText.skill_cost_rate_rating.text;
                case EquipStatType.SkillCoolSpeedRating:
                    return petUiText.skill_cool_speed_rating.text;
                case EquipStatType.AttackPointRating:
                    return petUiText.attack_point_rating.text;
                case EquipStatType.AttackRestoreHealthRate:
                    return petUiText.attack_restore_health_rate.text;
                case EquipStatType.AttackRestoreHealthRating:
                    return petUiText.attack_restore_health_rating.text;
                case EquipStatType.ElementIce:
                    return petUiText.element_ice.text;
                case EquipStatType.ElementFire:
                    return petUiText.element_fire.text;
                case EquipStatType.ElementThunder:
                    return petUiText.element_thunder.text;
                case EquipStatType.MaxHealthPointPercent:
                    return petUiText.max_health_point_percent.text;
                case EquipStatType.AttackPointPercent:
                    return petUiText.attack_point_percent.text;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the first mutate title for star counts below PetMutateStar1, and the second
        /// title for counts below PetMutateStar2. Any other count returns an empty string.
        /// </summary>
        public static string GetPetMutateTitle(int PetStar)
        {
            var petUiText = uiPetLocaleConfig;
            if (PetStar < PetCfg.PetMutateStar1)
            {
                return petUiText.pet_mutate_star1.text;
            }
            else if (PetStar < PetCfg.PetMutateStar2)
            {
                return petUiText.pet_mutate_star2.text;
            }

            return string.Empty;
        }

        /// <summary>
        /// Values above 1000 are cut to a long and passed to CommonValueToString. Values up to
        /// 1000, including negative ones, keep at most two decimals: 12.5 gives "12.5" and 3 gives
        /// "3".
        /// </summary>
        public static string GetF2String(float fvalue)
        {
            if (fvalue > 1000)
            {
                return Client.Stock.EquipStatTools.CommonValueToString((long)fvalue);
            }

            var result = fvalue.ToString("#0.##");
            if (result.EndsWith("E+03"))
            {
                result = result.Remove(result.Length - 3);
            }
            return result;
        }

        /// <summary>
        /// Uses the same 1000 threshold as GetF2String. At or below it, the value is formatted with
        /// no decimals.
        /// </summary>
        public static string GetF0String(float fvalue)
        {
            if (fvalue > 1000)
            {
                return Client.Stock.EquipStatTools.CommonValueToString((long)fvalue);
            }

            return fvalue.ToString("#0");
        }

        /// <summary>
        /// Indexes 1 to 3 match the Wild, Element and Survive cases. Index 0 is an empty
        /// placeholder the switch never returns.
        /// </summary>
        static readonly string[] _petCareerSpriteNames = new[]
        {
            string.Empty,
            "Window_2_2_Texture_8732",
            "Window_2_2_Texture_8752",
            "Window_2_2_Texture_8772"
        };

        static readonly string[] _petCareerSpriteNames2 = new[]
        {
            string.Empty,
            "Window_2_2_Texture_8792",
            "Window_2_2_Texture_8812",
            "Window_2_2_Texture_8832"
        };

        static readonly string[] _petCareerBoarderSpriteNames = new[]
        {
            string.Empty,
            "Window_2_3_Texture_WuShenSe_01",
            "Window_2_3_Texture_XingHunLan_01",
            "Window_2_3_Texture_FuZhaoCheng_01",
        };

        static readonly string[] _petCareerConstellationMainStarSpriteNames = new[]
        {
            string.Empty,
            "Window_2_3_Texture_WuShenSe_02",
            "Window_2_3_Texture_XingHunLan_02",
            "Window_2_3_Texture_FuZhaoCheng_02",
        };

        /// <summary>
        /// Unlike the other career tables, entry 0 here is used: it is the inactive vice-star
        /// sprite.
        /// </summary>
        static readonly string[] _petCareerConstellationViceStarSpriteNames = new[]
        {
            "Window_2_3_Texture_HuiSe_0",
            "Window_2_3_Texture_WuShenSe_03_0",
            "Window_2_3_Texture_XingHunLan_03_0",
            "Window_2_3_Texture_FuZhaoCheng_03_0"
        };

        static readonly string[] _petCareerConstellationGalaxySpriteNames = new[]
        {
            string.Empty,
            "Window_2_3_Texture_WuShenSe_04",
            "Window_2_3_Texture_XingHunLan_04",
            "Window_2_3_Texture_FuZhaoCheng_04"
        };

        /// <summary>
        /// The four default upgrade fish textures, reached by clamped index.
        /// </summary>
        static readonly string[] _petDefaultUpgradeFishes = new[]
        {
            "Tex_pet_upgrade_fish_icon_blue",
            "Tex_pet_upgrade_fish_icon_purple",
            "Tex_pet_upgrade_fish_icon_red",
            "Tex_pet_upgrade_fish_icon_yellow",
        };

        /// <summary>
        /// Lookup table for GetPetStarSpriteName and GetPetQualityStarSpriteName. Its 31 entries
        /// set the clamp range 0..30.
        /// </summary>
        static readonly string[] _starSpriteNames = new[]
        {
            "0xFFFFFF",
            "0x9EEC8A",
            "0x7B96F4",
            "0xEF5BF4",
            "0xEE8631",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646",
            "0xC94646"
        };

        /// <summary>
        /// Entry 0 is never read. GetSuperPetAdornSpriteName uses only entries 1 and 2.
        /// </summary>
        static readonly string[] _isSuperPetAdornSpriteName = new[]
        {
            string.Empty,
            "Window_Texture_2_Texture_8752",
            "Window_Texture_2_Texture_8772"
        };

        /// <summary>
        /// Shares its six-entry length with the quality sprite table, whose length sets the clamp
        /// for this lookup.
        /// </summary>
        static readonly string[] _qualityNameAdornSpriteNames = new[]
        {
            string.Empty,
            "Window_2_Texture_2191",
            "Window_2_Texture_2201",
            "Window_2_Texture_2212",
            "Window_2_Texture_2222",
            "Window_2_Texture_2232"
        };

        static readonly string[] _qualitySpriteNames = new[]
        {
            string.Empty,
            string.Empty,
            "Window_2_Texture_2243",
            "Window_2_Texture_2253",
            "Window_2_Texture_2263",
            "Window_2_Texture_2273"
        };

        static readonly string[] _qualitySpriteNames_TipTitle = new[]
        {
            string.Empty,
            "test_img_02_weapamt_status_003",
            "test_img_02_weapamt_status_002",
            "test_img_02_weapamt_status_001",
            "test_img_02_weapamt_status_015",
            "test_img_02_weapamt_status_016"
        };
        /// <summary>
        /// Entries 1 to 4 match the Attack, Assist, Tank and Special tags.
        /// </summary>
        static readonly string[] _petTagSpriteNames = new[]
        {
            string.Empty,
            "Tex_pax_id0",
            "Tex_pax_id1",
            "Tex_pax_id2",
            "Tex_pax_id3"
        };

        /// <summary>
        /// Four entries, so team lookups clamp to 0..3. Entry 0 is empty.
        /// </summary>
        static readonly string[] _petTeamIdSpriteNames = new[]
        {
            string.Empty,
            "Tex_Team_5v5",
            "Tex_Team_3v3",
            "Tex_Team_1v1"
        };

        /// <summary>
        /// Entry 0 is returned for "Buff" and entry 1 for "DeBuff".
        /// </summary>
        static readonly string[] _petFishStatusSpriteNames = new[]
        {
            "Tex_state_up",
            "Tex_state_down"
        };

        /// <summary>
        /// Entries 0 to 2 are returned for "White", "Green" and "Yellow", in that order.
        /// </summary>
        static readonly Color[] _petFishStatusSpriteColors = new[]
        {
            new Color(1f, 1f, 1f),
            new Color(0.2f, 1f, 0f),
            new Color(1f, 0.7254902f, 0f)
        };

        /// <summary>
        /// Loads UIPetLocaleConfig on first access and keeps it for later calls. If the load
        /// returns null, the next access tries again.
        /// </summary>
        private static Metadata.UIPetLocaleConfig uiPetLocaleConfig
        {
            get
            {
                if (_uiPetLocaleConfig == null)
                {
                    _uiPetLocaleConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);
                }

                return _uiPetLocaleConfig;
            }
        }

        /// <summary>
        /// Backing cache for uiPetLocaleConfig. Once set, it is never cleared or refreshed.
        /// </summary>
        private static Metadata.UIPetLocaleConfig _uiPetLocaleConfig = null;
    }
}
