/*
 * Estimates how much combat power a player-and-pet resonance would add for a player, by comparing
 * stats with and without the resonance bonus. Each figure is built from a fresh stat object filled
 * with the WithOutPlayerPetEcho flag, giving a "before" baseline. For the "after" figure, the
 * stat_up entries of a resonance stat template are added on top of that baseline. The player uses
 * the template referenced by the resonance row's player field, and the pets use the one referenced
 * by its pet field. Pet values are summed over the follow list, weighted by a per-slot rate, and
 * GetPetResonanceCp returns the total after minus the total before.
 */
using System;
using System.Collections.Generic;

using Metadata;

namespace Client
{
    /// <summary>
    /// 共鸣Cp助手类
    /// </summary>
    [Lua.WrappableAttribute]
    public class PlayerPetResonanceCPHelper
    {
        // 获取总共鸣Cp
        public static int GetPetResonanceCp(PlayerInfo playerInfo, int resonanceLv)
        {
            // 人物和宠物的Cp
            int origin_player_pet_all_cp = GetAllPetsOriginCpByPlayerInfo(playerInfo);
            int origin_player_cp = GetPlayerOriginCpByPlayerInfo(playerInfo);
            int origin_cp = origin_player_pet_all_cp + origin_player_cp;
            // 人物和宠物共鸣后的Cp
            if (resonanceLv == 0)
            {
                return 0;
            }
            // resonanceLv is passed on as the resonance id for the template lookups. Continuing
            // the example, pets at 2300 and a player at 1200 give 3500, so the result is 3500 -
            // 3000 = 500.
            int echo_player_pet_all_cp = GetAllPetsEchoCpByPlayerInfo(playerInfo, resonanceLv);
            int echo_player_cp = GetPlayerEchoCpByPlayerInfo(playerInfo, resonanceLv);
            int echo_all_cp = echo_player_pet_all_cp + echo_player_cp;
            return echo_all_cp - origin_cp;
        }

        // 获取人物共鸣前的战力
        public static int GetPlayerOriginCp()
        {
            // Convenience overload that reads the host player and delegates to the PlayerInfo
            // version.
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return GetPlayerOriginCpByPlayerInfo(playerInfo);
        }

        // 提供参数playerInfo
        public static int GetPlayerOriginCpByPlayerInfo(PlayerInfo playerInfo)
        {
            // A new PlayerBaseData is built on each call, so no state carries over between calls.
            // The flag leaves out the resonance bonus, giving the baseline CP.
            PlayerBaseData baseData = new PlayerBaseData();
            baseData.SetStatValue(playerInfo, PlayerDataFlag.WithOutPlayerPetEcho);
            return baseData.GetCombatPower(); // 获取基础战力
        }

        // 获取人物共鸣的CP
        public static int GetPlayerEchoCp(int resonanceId)
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            PlayerBaseData baseData = new PlayerBaseData();
            baseData.SetStatValue(playerInfo, PlayerDataFlag.WithOutPlayerPetEcho);
            // If no resonance row or player stat template is found, the unmodified baseline CP is
            // returned. The player part of the gain is then zero.
            PlayerPetResonanceStatTemplate resonanceTemplate = _GetResonanceStatTemplateViaPlayer(resonanceId);
            if (resonanceTemplate == null)
            {
                return baseData.GetCombatPower();
            }
            List<StatUp> playerStatUpList = resonanceTemplate.stat_up;
            for (int i = 0;i< playerStatUpList.Count ;i++)
            {
                StatUp stat = playerStatUpList[i];
                // Each stat_up entry's stat_type is cast to EquipStatType and its value is added
                // onto the baseline stats, before combat power is recomputed.
                baseData.AddStat((EquipStatType)stat.stat_type , stat.stat_value);
            }

            return baseData.GetCombatPower();
        }

        /// <summary>
        /// Same computation as GetPlayerEchoCp, but it works on the given PlayerInfo instead of the
        /// host player.
        /// </summary>
        public static int GetPlayerEchoCpByPlayerInfo(PlayerInfo playerInfo, int resonanceId)
        {
            PlayerBaseData baseData = new PlayerBaseData();
            baseData.SetStatValue(playerInfo, PlayerDataFlag.WithOutPlayerPetEcho);
            PlayerPetResonanceStatTemplate resonanceTemplate = _GetResonanceStatTemplateViaPlayer(resonanceId);
            if (resonanceTemplate == null)
            {
                return baseData.GetCombatPower();
            }
            List<StatUp> playerStatUpList = resonanceTemplate.stat_up;
            for (int i = 0; i < playerStatUpList.Count; i++)
            {
                StatUp stat = playerStatUpList[i];
                baseData.AddStat((EquipStatType)stat.stat_type, stat.stat_value);
            }

            return baseData.GetCombatPower();
        }

        // 获取出战宠物共鸣前总战力
        public static int GetAllPetsOriginCp()
        {
            // Convenience overload for the host player.
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return GetAllPetsOriginCpByPlayerInfo(playerInfo);
        }

        // 获取参数中的playerInfo
        public static int GetAllPetsOriginCpByPlayerInfo(PlayerInfo playerInfo)
        {
            // The sum is kept as a float because each pet's CP is scaled by a fractional rate. It
            // is truncated to int only once, at the end.
            float allCp = 0;

            PlayerPetsInfo playerPetInfo = playerInfo.Pets;
            List<int> followPetIds = playerPetInfo.GetFollowPetIdList();
            for (int i = 0; i < followPetIds.Count; i++)
            {
                // Ids of 0 or below mark empty follow slots and are skipped without logging.
                if (followPetIds[i] <= 0)
                {
                    continue;
                }
                int petId = followPetIds[i];
                SinglePetInfo singlePetInfo = playerPetInfo.GetSinglePetInfo(petId);
                // A pet is skipped with an error log when its info, its rate template or its team
                // info is missing. It then adds nothing to the total.
                if (singlePetInfo == null)
                {
                    Console.Error.WriteLine("炼金点出战宠物数据为空,宠物的Id：" + petId.ToString());
                    continue;
                }
                int petIndex = playerPetInfo.GetPetIndexByPetId(petId);
                // The rate template is looked up by the pet's index from GetPetIndexByPetId, not
                // by its id.
                PetCombatPowerRateTemplate petCPRateTemplate = MetadataManager.Instance.GetTemplate<PetCombatPowerRateTemplate>(petIndex);
                if (petCPRateTemplate == null)
                {
                    Console.Error.WriteLine("宠物战力系数为空,宠物Index：" + petIndex.ToString() + "宠物Id:" + petId.ToString());
                    continue;
                }
                int teamId = playerPetInfo.GetTeamIdByPetId(petId);
                PetTeamInfo petTeamInfo = playerPetInfo.GetPetTeamInfo(teamId);
                if (petTeamInfo == null)
                {
                    Console.Error.WriteLine("宠物队伍数据为空,宠物Id：" + petId.ToString());
                    continue;
                }
                int cp = _GetOnePetOriginCp(singlePetInfo, playerInfo, petTeamInfo);
                // For example, pets at 1000 with rate 0.5 and 800 with rate 0.3 add 500 + 240 =
                // 740.
                allCp += cp * petCPRateTemplate.rate;
            }
            return (int)allCp;
        }

        // 获取出战宠物共鸣后总战力
        public static int GetAllPetsEchoCp(int resonanceId)
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return GetAllPetsEchoCpByPlayerInfo(playerInfo, resonanceId);
        }

        // 获取参数中的playerInfo
        public static int GetAllPetsEchoCpByPlayerInfo(PlayerInfo playerInfo, int resonanceId)
        {
            // Mirrors GetAllPetsOriginCpByPlayerInfo step for step, so the skips match. Only the
            // per-pet CP includes the resonance stats.
            float allCp = 0;
            PlayerPetsInfo playerPetInfo = playerInfo.Pets;
            List<int> followPetIds = playerPetInfo.GetFollowPetIdList();
            for (int i = 0; i < followPetIds.Count; i++)
            {
                if (followPetIds[i] <= 0)
                {
                    continue;
                }
                int petId = followPetIds[i];
                SinglePetInfo singlePetInfo = playerPetInfo.GetSinglePetInfo(petId);
                if (singlePetInfo == null)
                {
                    Console.Error.WriteLine("炼金点出战宠物数据为空,宠物的Id：" + petId.ToString());
                    continue;
                }
                int petIndex = playerPetInfo.GetPetIndexByPetId(petId);
                PetCombatPowerRateTemplate petCPRateTemplate = MetadataManager.Instance.GetTemplate<PetCombatPowerRateTemplate>(petIndex);
                if (petCPRateTemplate == null)
                {
                    Console.Error.WriteLine("宠物战力系数为空,宠物Index：" + petIndex.ToString() + "宠物Id:" + petId.ToString());
                    continue;
                }
                int teamId = playerPetInfo.GetTeamIdByPetId(petId);
                PetTeamInfo petTeamInfo = playerPetInfo.GetPetTeamInfo(teamId);
                if (petTeamInfo == null)
                {
                    Console.Error.WriteLine("宠物队伍数据为空,宠物Id：" + petId.ToString());
                    continue;
                }
                int cp = _GetOnePetEchoCp(singlePetInfo, playerInfo, petTeamInfo, resonanceId);
                // Uses the same rate template as the baseline sum, so the difference in
                // GetPetResonanceCp compares like-weighted values.
                allCp += cp * petCPRateTemplate.rate;
            }
            return (int)allCp;
        }

        // private


        private static int _GetOnePetOriginCp(SinglePetInfo singlePetInfo, PlayerInfo playerInfo, PetTeamInfo petTeamInfo)
        {
            PetBaseData baseData = new PetBaseData();
            // Builds the pet's stats from its own info, the owner and its team, leaving out the
            // resonance bonus.
            baseData.SetStatValue(singlePetInfo, playerInfo, petTeamInfo, PetDataFlag.WithOutPlayerPetEcho);
            return baseData.GetCombatPower(); // 获取初始战力
        }

        private static int _GetOnePetEchoCp(SinglePetInfo singlePetInfo, PlayerInfo playerInfo, PetTeamInfo petTeamInfo, int resonanceId)
        {
            PetBaseData baseData = new PetBaseData();
            baseData.SetStatValue(singlePetInfo, playerInfo, petTeamInfo, PetDataFlag.WithOutPlayerPetEcho);

            PlayerPetResonanceStatTemplate resonanceTemplate = _GetResonanceStatTemplateViaPet(resonanceId);
            // Unlike the player path, a missing pet template makes this pet contribute 0 rather
            // than its baseline CP.
            if (resonanceTemplate == null)
            {
                return 0;
            }
            List<StatUp> petStatUpList = resonanceTemplate.stat_up;
            for (int i = 0;i< petStatUpList.Count ; i++)
            {
                StatUp stat = petStatUpList[i];
                baseData.AddStat((EquipStatType)stat.stat_type, stat.stat_value);
            }
            return baseData.GetCombatPower();
        }



        private static PlayerPetResonanceStatTemplate _GetResonanceStatTemplateViaPlayer(int resonanceId)
        {
            // A missing resonance row returns null without logging. A row whose referenced stat
            // template is missing is logged before returning null.
            PlayerPetResonance resonanceTemplate = PlayerPetResonanceHelper.GetPlayerPetResonanceById(resonanceId);
            if (resonanceTemplate == null)
            {
                return null;
            }

            int playerStatUpTemplateId = resonanceTemplate.player_resonance_stat_template_id;
            PlayerPetResonanceStatTemplate playerResonanceStatTemplate = MetadataManager.Instance.GetTemplate<PlayerPetResonanceStatTemplate>(playerStatUpTemplateId);
            if (playerResonanceStatTemplate == null)
            {
                Console.Error.WriteLine("人物共鸣属性模板找不到" + playerStatUpTemplateId.ToString());
                return null;
            }
            return playerResonanceStatTemplate;
        }


        private static PlayerPetResonanceStatTemplate _GetResonanceStatTemplateViaPet(int resonanceId)
        {
            // Same lookup as the player variant, but it follows pet_resonance_stat_template_id.
            PlayerPetResonance resonanceTemplate = PlayerPetResonanceHelper.GetPlayerPetResonanceById(resonanceId);
            if(resonanceTemplate == null)
            {
                return null;
            }

            int petStatUpTemplateId = resonanceTemplate.pet_resonance_stat_template_id;
            PlayerPetResonanceStatTemplate petResonanceStatTemplate = MetadataManager.Instance.GetTemplate<PlayerPetResonanceStatTemplate>(petStatUpTemplateId);
            if (petResonanceStatTemplate == null)
            {
                Console.Error.WriteLine("宠物共鸣属性模板找不到" + petStatUpTemplateId.ToString());
                return null;
            }
            return petResonanceStatTemplate;
        }
    }
}
