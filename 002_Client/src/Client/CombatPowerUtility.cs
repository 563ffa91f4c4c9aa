/*
 * Computes combat-power scores from stat lists. Each stat value is weighted by a rate for its stat
 * type from StatRateTemplate, the results are summed, and the Final variants multiply the sum by a
 * player or pet multiplier from PetSystemConfig. StatUpList tables and StatUp lists both go
 * through GetCombatPower(int, float) for each stat. Rates for pet battle slots come from
 * PetCombatPowerRateTemplate, keyed by pet index; the team/duty overload derives that index
 * through PetTeamHelper. The config is loaded lazily and cached in a static field.
 */
using System.Collections.Generic;
using Metadata;
using System;

namespace Client
{
    [Lua.Wrappable]
    public class CombatPowerUtility
    {
        /// <summary>
        /// Filled on the first read of either multiplier property. While the config can't be loaded
        /// it stays null, and each later read tries again.
        /// </summary>
        static Metadata.PetSystemConfig _petSystemConfig;

        ///<summary>
        ///获取宠物出战位战力影响系数
        ///teamId pet team id &petDuty pet duty 可以决定这只宠物是出战位5、4、3、2、1
        ///</summary>
        public static float GetPetCombatPowerRate(int teamId, PetDutyEnum petDuty)
        {
            int petIndex = PetTeamHelper.GetPetIndexByTeamIdAndPetDuty(teamId, petDuty);
            // The team and duty are first reduced to a pet index, then that index's template is
            // read.
            return GetPetCombatPowerRate(petIndex);
        }

        ///<summary>
        ///获取宠物出战位战力影响系数
        ///</summary>
        public static float GetPetCombatPowerRate(int petIndex)
        {
            PetCombatPowerRateTemplate template = MetadataManager.Instance.GetTemplate<PetCombatPowerRateTemplate>(petIndex);
            return template.rate;
        }

        ///<summary>
        ///获取属性集乘以角色类型系数后的战力
        ///<type>玩家或宠物的Character Type</type>
        ///<statUpList>身上装有的属性集</statUpList>
        ///</summary>
        public static float GetFinalCombatPowerByStatUpList(CharacterType type, StatUpList statUpList)
        {
            // Example: a multiplier of 1.2 and a raw total of 500 give 600.
            return GetCombatPowerMulti(type) * GetCombatPowerByStatUpList(statUpList);
        }

        public static float GetCombatPowerByStatUpList(StatUpList statUpList)
        {
            float value = 0f;
            List<TableTypeValue> tables = statUpList.tables;
            // An empty table list gives 0.
            for (int i = 0; i < tables.Count; i++)
            {
                float cp = GetCombatPower(tables[i].type, tables[i].value);
                value += cp;
            }

            return value;
        }

        ///<summary>
        ///获取属性集乘以角色类型系数后的战力
        ///</summary>
        public static float GetFinalCombatPower(CharacterType type, List<StatUp> statUps)
        {
            return GetCombatPowerMulti(type) * GetCombatPower(statUps);
        }

        public static float GetCombatPower(List<StatUp> statUps)
        {
            float value = 0f;
            for (int i = 0; i < statUps.Count; i++)
            {
                float cp = GetCombatPower(statUps[i].stat_type, statUps[i].stat_value);
                value += cp;
            }
            return value;
        }

        public static float GetCombatPower(int type, float value)
        {
            // Example: a rate of 2.5 and a value of 40 give 100.
            float rate = GetStatRate(type);
            return rate * value;
        }

        public static float GetStatRate(int type)
        {
            StatRateTemplate template = MetadataManager.Instance.GetTemplate<StatRateTemplate>(type);
            if (template != null)
                return template.rate;

            // Stat types with no template count at full value, with rate 1.
            return 1f;
        }

        public static float GetCombatPowerMulti(CharacterType type)
        {
            // Any CharacterType other than Player or Pet keeps the neutral multiplier 1.
            float petRate = 1f;
            if (type == CharacterType.Player)
            {
                petRate = PlayerCombatPowerMulti;
            }
            else if (type == CharacterType.Pet)
            {
                petRate = PetCombatPowerMulti;
            }

            return petRate;
        }
        ///<summary>
        ///宠物定格时玩家战力系数
        ///</summary>
        public static float PlayerCombatPowerMulti
        {
            get
            {
                if(_petSystemConfig == null)
                {
                    // This cache is shared with PetCombatPowerMulti, so whichever property is read
                    // first loads the config for both.
                    _petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
                }
                if(_petSystemConfig != null)
                {
                    return _petSystemConfig.pet_constellation_player_combatpower_multi;
                }
                // Without the config the power is left unscaled.
                return 1;
            }
        }

        ///<summary>
        ///宠物定格时宠物战力系数
        ///</summary>
        public static float PetCombatPowerMulti
        {
            get
            {
                if (_petSystemConfig == null)
                {
                    _petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
                }
                if(_petSystemConfig != null)
                {
                    return _petSystemConfig.pet_constellation_pet_combatpower_multi;
                }
                // Falls back to 1 like the player multiplier.
                return 1;
            }
        }
    }
}
