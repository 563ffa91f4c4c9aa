/*
 * Computes pet constellation values from metadata and the host player's state. It covers combat
 * power shares for following pets and stat lists built from main star stats scaled by summed vice
 * star multipliers. It also covers the readiness checks behind the upgrade hint, talent point
 * counts by player level, and the tiered combine skill id offset read by PetCombineSkillHelper.
 * Level-indexed rows are read by position, so a main or vice star level is a list index. Two level
 * maxima from PetSystemConfig are cached in static fields the first time they read non-zero. The
 * hint checks go from the unlock gate through activation to upgrade, each scanning three careers
 * built by bit-shifting an index.
 */
using System.Collections.Generic;
using UnityEngine;
using Metadata;

namespace Client
{
    /// <summary>
    /// 星座系统属性计算
    /// </summary>
    [Lua.Wrappable]
    public class PetConstellationHelper
    {
        /// <summary>
        /// Cached maximum, where 0 means not loaded. A missing config or a configured 0 makes every
        /// read query the config again.
        /// </summary>
        private static int _mainStarLevelMax;
        private static int _viceStarLevelMax;

        public PetConstellationHelper()
        {

        }

        #region 获取星座加成后 CP 功能

        /// <summary>
        /// 获取玩家宠物在对应宠物职业下的星座CP加成
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="statUp">基础CP( StatUp列表 )</param>
        /// <returns>
        /// </returns>
        public static float GetHostPlayerPetsConstellationCP(PetCareerEnum petCareer, List<StatUp> statUp)
        {
            // Wraps the raw list so that the StatUpList overload's per-slot calculation runs on
            // it.
            StatUpList statUpList = new StatUpList(statUp);

            return GetHostPlayerPetsConstellationCPByStatUpList(petCareer, statUpList);
        }

        /// <summary>
        /// 获取玩家宠物在对应宠物职业下的星座CP加成
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="statUpList">基础属性StatUpList</param>
        /// <returns>
        /// </returns>
        public static float GetHostPlayerPetsConstellationCPByStatUpList(PetCareerEnum petCareer, StatUpList statUpList)
        {
            // Accumulates over followed pets. A career that appears twice adds its share twice,
            // each scaled by its own slot rate.
            float retCombatPower = 0;

            HostPlayerPetsInfo myPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            // Only pets on the host's follow list count; other owned pets are ignored.
            List<int> myPetIds = myPetsInfo.GetFollowPetIdList();
            for (int i = 0; i < myPetIds.Count; i++)
            {
                int petId = myPetIds[i];
                // Non-positive ids are skipped as no pet.
                if (petId <= 0) continue;

                SinglePetInfo myPet = myPetsInfo.GetSinglePetInfo(petId);
                // The pet's template career is compared with the requested career, so only pets of
                // that career contribute.
                PetCareerEnum myPetCareer = (PetCareerEnum)myPet.Template.pet_career;

                if (myPetCareer != petCareer) continue;

                // The slot index, not the loop position, keys the rate template, so the rate
                // follows where the pet sits.
                int petIndex = myPetsInfo.GetPetIndexByPetId(petId);
                retCombatPower += GetConstellationOnePetIndexCombatPower(petIndex, statUpList);
            }

            return retCombatPower;
        }

        /// <summary>
        /// 获取在对应宠物位置星座CP
        /// </summary>
        /// <param name="petIndex">宠物位置 ( 0 to 2 )</param>
        /// <param name="statUpList">基础属性StatUpList</param>
        /// <returns>
        /// </returns>
        public static float GetConstellationOnePetIndexCombatPower(int petIndex, StatUpList statUpList)
        {
            //获取基础星座占比
            float basicCP = Client.CombatPowerUtility.GetFinalCombatPowerByStatUpList(CharacterType.Pet, statUpList);
            // The rate row is keyed by pet slot index, documented as 0 to 2.
            PetCombatPowerRateTemplate cpRateData = Metadata.MetadataManager.Instance.GetTemplate<PetCombatPowerRateTemplate>(petIndex);
            if (cpRateData == null)
            {
                global::Console.Error.WriteLine("PetCombatPowerRateTemplate 找不到对应位置的星座CP. petIndex = " + petIndex);
            }
            // The share is the base CP times the slot's rate; for example, 1000 base CP at a rate
            // of 0.3 gives 300.
            return basicCP * cpRateData.rate;
        }

        #endregion 获取星座加成后 CP 功能

        #region 获取玩家宠物星座加成数据功能


        /// <summary>
        /// 获取主星副星加成后的最终属性StatUpList
        /// </summary>
        /// <param name="type">玩家/宠物</param>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="mainStarLevel">主星等级</param>
        /// <param name="viceStarLevels">副星等级</param>
        /// <returns></returns>
        public static StatUpList GetFinalStatUpList(CharacterType type, PetCareerEnum petCareer, int mainStarLevel, List<int> viceStarLevels)
        {
            // Starts empty, so when no main star stats exist for the type the result is an empty
            // list rather than null.
            StatUpList statUpList = new StatUpList();
            List<StatUp> mainStarStats = _GetMainStarStatUps(type, petCareer, mainStarLevel);
            // Holds three summed multipliers, with 0 where no vice star adds anything.
            List<float> viceStarMultis = _GetViceStarMultiSumList(type, petCareer, viceStarLevels);
            if(mainStarStats != null && viceStarMultis != null)
            {
                // Pairs by position and scales each main star stat by one plus the multiplier at
                // the same index. A stat of 200 with a summed multiplier of 0.15 gives 230. At
                // most three entries come out, because the multiplier list has three. The main
                // star stat order must match the vice star multiplier order.
                for (int i = 0; i < mainStarStats.Count && i < viceStarMultis.Count; i++)
                {
                    TableTypeValue statUp = new TableTypeValue();
                    statUp.type = mainStarStats[i].stat_type;
                    statUp.value =  mainStarStats[i].stat_value * (viceStarMultis[i] + 1);
                    statUpList.tables.Add(statUp);
                }
            }
            return statUpList;
        }

        /// <summary>
        /// 获取主星属性加成的StatUpList
        /// </summary>
        /// <param name="type"></param>
        /// <param name="petCareer"></param>
        /// <param name="mainStarLevel"></param>
        /// <returns></returns>
        public static StatUpList GetMainStarStatUpList(CharacterType type, PetCareerEnum petCareer, int mainStarLevel)
        {
            // Copies every main star stat unscaled, with no three-entry limit.
            StatUpList statUpList = new StatUpList();
            List<StatUp> mainStarStats = _GetMainStarStatUps(type, petCareer, mainStarLevel);
            if (mainStarStats != null)
            {
                for (int i = 0; i < mainStarStats.Count; i++)
                {
                    TableTypeValue statUp = new TableTypeValue();
                    statUp.type = mainStarStats[i].stat_type;
                    statUp.value = mainStarStats[i].stat_value;
                    statUpList.tables.Add(statUp);
                }
            }
            return statUpList;
        }

        /// <summary>
        /// 获取副星属性加成StatUpList
        /// </summary>
        /// <param name="type"></param>
        /// <param name="petCareer"></param>
        /// <param name="mainStarLevel"></param>
        /// <param name="viceStarLevels"></param>
        /// <returns></returns>
        public static StatUpList GetViceStarStatMultiList(CharacterType type, PetCareerEnum petCareer, int mainStarLevel, List<int> viceStarLevels)
        {
            // Lists the bonus rate per stat rather than a scaled value. The main star level only
            // supplies the stat types and their order, and the rate at index i is labelled with
            // the type of main star stat i.
            StatUpList statUpList = new StatUpList();
            List<StatUp> mainStarStats = _GetMainStarStatUps(type, petCareer, mainStarLevel);
            List<float> viceStarMultis = _GetViceStarMultiSumList(type, petCareer, viceStarLevels);
            if (mainStarStats != null && viceStarMultis != null)
            {
                for (int i = 0; i < mainStarStats.Count && i < viceStarMultis.Count; i++)
                {
                    TableTypeValue statUp = new TableTypeValue();
                    statUp.type = mainStarStats[i].stat_type;
                    // The summed multiplier itself is stored, so 0.15 stays 0.15.
                    statUp.value = viceStarMultis[i];
                    statUpList.tables.Add(statUp);
                }
            }
            return statUpList;
        }

        /// <summary>
        /// 返回乘以属性加成系数后的属性
        /// </summary>
        /// <param name="statUpList"></param>
        /// <param name="statMultis"></param>
        /// <returns></returns>
        public static StatUpList GetMultipleStatUpList(StatUpList statUpList, List<float> statMultis)
        {
            StatUpList multiList = new StatUpList();
            List<TableTypeValue> tables = statUpList.tables;
            // Pairs by position and stops at the shorter list, dropping extra stats or
            // multipliers. Here the multiplier is applied as is, not as one plus the multiplier:
            // 200 times 0.15 gives 30.
            for(int i = 0; i < tables.Count && i < statMultis.Count; i++)
            {
                TableTypeValue tv = new TableTypeValue();
                tv.type = (tables[i].type);
                tv.value = (tables[i].value * statMultis[i]);
                multiList.tables.Add(tv);
            }
            return multiList;
        }

        /// <summary>
        /// 乘以属性加成
        /// </summary>
        /// <param name="statUps"></param>
        /// <param name="statMultis"></param>
        /// <returns></returns>
        public static List<StatUp> GetMultipleStatUps(List<StatUp> statUps, List<float> statMultis)
        {
            List<StatUp> multis = new List<StatUp>();
            // Same positional pairing for raw StatUp lists. New StatUp objects are built, so the
            // inputs are left unchanged.
            for(int i = 0; i < statUps.Count && i < statMultis.Count; i++)
            {
                StatUp statUp = new StatUp();
                statUp.stat_type = (statUps[i].stat_type);
                statUp.stat_value = (statUps[i].stat_value * statMultis[i]);
                multis.Add(statUp);
            }
            return multis;
        }
        
        /// <summary>
        /// 返回两个StatUpList的和
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static StatUpList GetStatUpListSum(StatUpList left, StatUpList right)
        {
            // Starts from copies of the left entries, so the left list is not changed.
            StatUpList sum = new StatUpList();
            List<TableTypeValue> lefts = left.tables;
            List<TableTypeValue> rights = right.tables;
            for(int i = 0; i < lefts.Count; i++)
            {
                TableTypeValue tv = new TableTypeValue();
                tv.type = lefts[i].type;
                tv.value = lefts[i].value;
                sum.tables.Add(tv);
            }
            List<TableTypeValue> tables = sum.tables;
            // Merges the right entries by type. A matching type adds into every entry of that
            // type, and an unmatched type is appended. Appended entries can absorb later right
            // entries of the same type. For example, {A:10, B:5} plus {B:3, C:1, C:2} gives {A:10,
            // B:8, C:3}.
            for (int j = 0; j < rights.Count; j++)
            {
                bool found = false;
                for (int i = 0; i < tables.Count; i++)
                {
                    if (tables[i].type == rights[j].type)
                    {
                        tables[i].value = tables[i].value + rights[j].value;
                        found = true;
                    }
                }
                if (!found)
                {
                    TableTypeValue newTV = new TableTypeValue();
                    newTV.type = rights[j].type;
                    newTV.value = rights[j].value;
                    sum.tables.Add(newTV);
                }
            }
            return sum;
        }

        #endregion



        #region 星座界面相关计算


        /// <summary>
        /// 判断本玩家当前星座等级是否可以主星晋升
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <returns>
        /// </returns>
        public static bool CouldHostPlayerConstellationUpMainStar(PetCareerEnum petCareer)
        {
            // The requirements come from the stat row at the current main star level. A missing
            // row means no upgrade.
            MainStarLevelStat mainStarLevelStat = _GetHostPlayerPetsMainStarLevelStat(petCareer);
            if (mainStarLevelStat == null) return false;

            //星座主星等级已满级
            if (mainStarLevelStat.main_star_level >= MainStarLevelMax)
            {
                // Reached when the level is at or above the cached maximum. If the config is
                // missing the maximum is 0, and every level counts as full.
                return false;
            }

            //玩家等级够不够
            HostPlayerInfo myPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            // The host's level must reach the row's require_player_level, the same value
            // GetPlayerConstellationUpMainStarLevel reports.
            if (myPlayerInfo.Level < mainStarLevelStat.require_player_level)
            {
                return false;
            }

            //道具个数是否足够
            bool itemSatisfy = true;
            List<CostItem> costItems = mainStarLevelStat.costItems;
            // Entries with item_id 0 or less are skipped. The first item that is absent from the
            // bag or short of item_num fails the whole check.
            for (int i = 0; i < costItems.Count; i++)
            {
                if (costItems[i].item_id > 0)
                {
                    Stock.StockItem stockItem = Stock.BagManager.Instance.GetPlayerBag().GetItem(costItems[i].item_id);
                    if (stockItem == null || stockItem.GetCount() < costItems[i].item_num)
                    {
                        itemSatisfy = false;
                        break;
                    }
                }
            }
            if (!itemSatisfy)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断玩家是否可以激活副星
        /// </summary>
        /// <param name="petCareer"></param>
        /// <param name="viceStarPosition"></param>
        /// <returns></returns>
        public static bool CouldHostPlayerConstellationActiveViceStar(PetCareerEnum petCareer, int viceStarPosition)
        {
            // Needs at least one unused talent point for this career, and the vice star at the
            // given position must not be active yet. An already active star gives false even when
            // points remain.
            int remain = GetHostPlayerRemainTalentNum(petCareer);
            if (remain > 0)
            {
                HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
                ConstellationInfo constellationInfo = hostPetsInfo.GetConstellationInfo(petCareer);
                bool active = constellationInfo.GetViceStarActive(viceStarPosition);
                if (!active)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断本玩家当前星座等级是否可以副星晋升
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <returns>
        /// </returns>
        public static bool CouldHostPlayerConstellationUpViceStar(PetCareerEnum petCareer, int viceStarPosition)
        {
            HostPlayerPetsInfo myPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            ConstellationInfo myConstellationInfo = myPetsInfo.GetConstellationInfo(petCareer);
            // Only an active vice star can be upgraded, and activation is checked before any level
            // data is read.
            bool active = myConstellationInfo.GetViceStarActive(viceStarPosition);
            if (!active)
            {
                return false;
            }

            // Unlike the main star, vice stars have no player level requirement; only the level
            // cap and item costs apply.
            ViceStarLevelStat viceStarLevelStat = _GetHostPlayerPetsViceStarLevelStat(petCareer, viceStarPosition);
            if (viceStarLevelStat == null) return false;

            //星座副星等级已满级
            if (viceStarLevelStat.vice_star_level >= ViceStarLevelMax)
            {
                // Reached when the position's level is at or above the cached vice star maximum,
                // which is 0 when the config is missing.
                return false;
            }

            //道具个数是否足够
            bool itemSatisfy = true;
            // Same bag check as the main star: non-positive item ids are skipped, and the first
            // shortfall fails.
            List<CostItem> costItems = viceStarLevelStat.costItems;
            for (int i = 0; i < costItems.Count; i++)
            {
                if (costItems[i].item_id > 0)
                {
                    Stock.StockItem stockItem = Stock.BagManager.Instance.GetPlayerBag().GetItem(costItems[i].item_id);
                    if (stockItem == null || stockItem.GetCount() < costItems[i].item_num)
                    {
                        itemSatisfy = false;
                        break;
                    }
                }
            }
            if (!itemSatisfy)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 判断玩家是否有可以激活的主星
        /// </summary>
        /// <returns></returns>
        public static bool IsHostPlayerHasMainStarToActivate()
        {
            // A false result from CheckSystemLocked means the constellation system is open. The
            // main star then needs activating only while the host's pets info reports it inactive.
            if (!Client.LuaDelegate.SystemUnlock.CheckSystemLocked(Client.SystemUnlockType.Constellation, true))
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
                if (!petsInfo.IsMainStarActive)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断玩家是否有可以激活的副星
        /// </summary>
        /// <returns></returns>
        public static bool IsHostPlayerHasViceStarToActivate()
        {
            // Careers come from GetPetCareerEnum for indices 0 to 2, that is 1, 2 and 4. Any
            // career with talent points left counts, whichever vice stars are already active.
            for (int i = 0; i < 3; i++)
            {
                PetCareerEnum petCareer = GetPetCareerEnum(i);

                int remain = GetHostPlayerRemainTalentNum(petCareer);
                if (remain > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断玩家是否有可以升级的主星
        /// </summary>
        /// <returns></returns>
        public static bool IsHostPlayerHasMainStarToUpgrade()
        {
            // Stops at the first career whose main star passes every upgrade check.
            for (int i = 0; i < 3; i++)
            {
                PetCareerEnum petCareer = GetPetCareerEnum(i);

                bool could = CouldHostPlayerConstellationUpMainStar(petCareer);
                if (could)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断玩家是否有可以升级的副星
        /// </summary>
        /// <returns></returns>
        public static bool IsHostPlayerHasViceStarToUpgrade()
        {
            for (int i = 0; i < 3; i++)
            {
                PetCareerEnum petCareer = GetPetCareerEnum(i);

                // Tries vice star positions 0 to 5 for each career, 18 checks in all, and returns
                // on the first star that can be upgraded.
                for (int j = 0; j < 6; j++)
                {
                    bool could = CouldHostPlayerConstellationUpViceStar(petCareer, j);
                    if (could)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the inverse of the same lock check that IsHostPlayerHasMainStarToActivate uses.
        /// </summary>
        public static bool IsHostPlayerConstellationUnlocked()
        {
            if (Client.LuaDelegate.SystemUnlock.CheckSystemLocked(Client.SystemUnlockType.Constellation, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否需要显示升级星座提示
        /// </summary>
        /// <returns></returns>
        public static bool ShowUpConstellationHint()
        {
            // The checks stop at the first hit, so the later and longer scans run only when the
            // earlier ones fail.
            if (IsHostPlayerConstellationUnlocked())
            {
                if (IsHostPlayerHasMainStarToActivate())
                {
                    return true;
                }
                if (IsHostPlayerHasViceStarToActivate())
                {
                    return true;
                }
                if (IsHostPlayerHasMainStarToUpgrade())
                {
                    return true;
                }
                if (IsHostPlayerHasViceStarToUpgrade())
                {
                    return true;
                }
            }
            return false;
        }

        public static PetCareerEnum GetPetCareerEnum(int petCareerIndex)
        {
            // Maps an index to a single bit: 0 gives 1, 1 gives 2 and 2 gives 4. The three-career
            // loops rely on this mapping.
            return (PetCareerEnum)(1 << petCareerIndex);
        }



        /// <summary>
        /// 获得本玩家当前星座等级升级所需玩家等级
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <returns>
        /// </returns>
        public static int GetPlayerConstellationUpMainStarLevel(PetCareerEnum petCareer)
        {
            MainStarLevelStat mainStarLevelStat = _GetHostPlayerPetsMainStarLevelStat(petCareer);
            // -1 signals that no stat row exists for the current level, for example a level past
            // the table or a career without a template.
            if (mainStarLevelStat == null) return -1;
            
            return mainStarLevelStat.require_player_level;
        }

        /// <summary>
        /// 获取玩家宠物的主星等级统计
        /// </summary>
        /// <param name="petCareer"></param>
        /// <returns>
        /// </returns>
        private static MainStarLevelStat _GetHostPlayerPetsMainStarLevelStat(PetCareerEnum petCareer)
        {
            HostPlayerPetsInfo myPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            ConstellationInfo constellationInfo = myPetsInfo.GetConstellationInfo(petCareer);

            // The current main star level is used directly as a list index, so level 0 reads the
            // first row.
            int mainStarLevel = constellationInfo.GetMainStarLevel();
            MainStarLevelStat mainStarLevelStat = _GetMainStarLevelStat(petCareer, mainStarLevel);

            return mainStarLevelStat;
        }

        /// <summary>
        /// 根据召唤师类型(玩家/宠物)和宠物职业和主星等级获取属性加成数据
        /// 仅允许玩家和宠物两种角色类型
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="mainStarLevel">主星等级</param>
        /// <returns></returns>
        private static List<StatUp> _GetMainStarStatUps(CharacterType type, PetCareerEnum petCareer, int mainStarLevel)
        {
            // Avatar and Pet pick different stat lists from the same level row. Any other type
            // gives null, which the builders above treat as no stats.
            MainStarLevelStat mainStarLevelStat = _GetMainStarLevelStat(petCareer, mainStarLevel);
            // 玩家
            if(type == CharacterType.Avatar)
            {
                return mainStarLevelStat.player_stats;
            }
            // 宠物
            if (type == CharacterType.Pet)
            {
                return mainStarLevelStat.pet_stats;
            }
            return null;
        }

        /// <summary>
        /// 根据宠物职业和主星等级获取主星属性数据
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="mainStarLevel">主星等级</param>
        /// <returns></returns>
        private static MainStarLevelStat _GetMainStarLevelStat(PetCareerEnum petCareer, int mainStarLevel)
        {
            // One main star template per career, keyed by the career's integer value.
            PetConstellationMainStarTemplate mainStarTemplate = MetadataManager.Instance.GetTemplate<PetConstellationMainStarTemplate>((int)petCareer);
            if (mainStarTemplate == null)
            {
                global::Console.Error.WriteLine("main_star_level_stats with not existed career id " + petCareer.ToString());
                return null;
            }
            List<MainStarLevelStat> mainStarLevelStats = mainStarTemplate.main_star_level_stats;
            // Negative levels and levels past the last row are logged and return null instead of
            // throwing.
            if (mainStarLevel >= mainStarLevelStats.Count || mainStarLevel < 0)
            {
                global::Console.Error.WriteLine("main_star_level_stats of career "
                    + petCareer.ToString() + " with not existed main star level id " + mainStarLevel.ToString());
                return null;
            }

            return mainStarLevelStats[mainStarLevel];
        }

        /// <summary>
        /// 根据座次序号和等级获取副星万分比加成值列表
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="viceStarLevels">副星等级</param>
        /// <returns></returns>
        private static List<float> _GetViceStarMultiSumList(CharacterType type, PetCareerEnum petCareer, List<int> viceStarLevels)
        {
            // The list always has three slots filled with 0, so callers can index 0 to 2 even when
            // no vice star contributes.
            List<float> viceStarMultiSum = new List<float>(3);
            for(int i = 0; i < 3; i++)
            {
                viceStarMultiSum.Add(0);
            }
            List<ViceStarPosition> postionStats = _GetViceStarPostionStats(petCareer);
            // Level i pairs with position i of the career's vice star table. Extra entries on
            // either side are ignored.
            int loopCnt = Mathf.Min(postionStats.Count, viceStarLevels.Count);
            for (int i = 0; i < loopCnt; i++)
            {
                List<ViceStarLevelStat> levelStats = postionStats[i].vice_star_level_stats;
                int viceStarLevel = viceStarLevels[i];
                // A level at or past the row count is logged and skipped, so that position adds
                // nothing. Negative levels are not filtered here.
                if (levelStats.Count <= viceStarLevel)
                {
                    global::Console.Error.WriteLine("vice star level with Id not exist " + viceStarLevel);
                    continue;
                }
                
                ViceStarLevelStat levelStat = levelStats[viceStarLevel];
                if (levelStat == null) continue;

                // The type picks the player or pet multiplier list from the row. Other types skip
                // the position.
                List<float> statsMulti = _GetStatsMultiFromViceStarLevelStat(levelStat, type);
                if (statsMulti == null) continue;

                // Only the first three multipliers of each row are summed. For example, rows {0.1,
                // 0, 0.05} and {0.02, 0.03, 0} give {0.12, 0.03, 0.05}.
                for (int j = 0; j < 3; j++)
                {
                    viceStarMultiSum[j] += statsMulti[j];
                }
            }
            return viceStarMultiSum;
        }

        /// <summary>
        /// 获取玩家宠物的副星等级统计
        /// </summary>
        /// <param name="petCareer"></param>
        /// <returns>
        /// </returns>
        private static ViceStarLevelStat _GetHostPlayerPetsViceStarLevelStat(PetCareerEnum petCareer, int viceStarPosition)
        {
            HostPlayerPetsInfo myPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            ConstellationInfo constellationInfo = myPetsInfo.GetConstellationInfo(petCareer);

            // The position's current level indexes its level rows, so the upgrade requirements
            // come from the row at the current level.
            int viceStarLevel = constellationInfo.GetViceStarLevel(viceStarPosition);
            ViceStarLevelStat viceStarLevelStat = _GetViceStarLevelStat(petCareer, viceStarPosition, viceStarLevel);

            return viceStarLevelStat;
        }

        /// <summary>
        /// 获取副星等级数据
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="viceStarPosition">副星座次序号</param>
        /// <param name="viceStarLevel">副星等级</param>
        /// <returns></returns>
        private static ViceStarLevelStat _GetViceStarLevelStat(PetCareerEnum petCareer, int viceStarPosition, int viceStarLevel)
        {
            ViceStarPosition position = _GetViceStarPosition(petCareer, viceStarPosition);
            List<ViceStarLevelStat> levelStats = position.vice_star_level_stats;
            // Negative levels and levels past the list give null.
            if (levelStats.Count > viceStarLevel && viceStarLevel >= 0)
            {
                return levelStats[viceStarLevel];
            }
            return null;
        }

        /// <summary>
        /// 获取目标副星数据
        /// </summary>
        /// <param name="petCareer">宠物职业</param>
        /// <param name="viceStarPosition">副星座次序号</param>
        /// <returns></returns>
        private static ViceStarPosition _GetViceStarPosition(PetCareerEnum petCareer, int viceStarPosition)
        {
            List<ViceStarPosition> postionStats = _GetViceStarPostionStats(petCareer);
            // Negative positions and positions past the list give null.
            if (postionStats.Count > viceStarPosition && viceStarPosition >= 0)
            {
                return postionStats[viceStarPosition];
            }
            return null;
        }

        /// <summary>
        /// The vice star template is keyed by the career's integer value. A missing template logs a
        /// warning and gives null.
        /// </summary>
        private static List<ViceStarPosition> _GetViceStarPostionStats(PetCareerEnum petCareer)
        {
            PetConstellationViceStarTemplate viceStarTemplate 
                = MetadataManager.Instance.GetTemplate<PetConstellationViceStarTemplate>((int)petCareer);
            if (viceStarTemplate == null)
            {
                global::Console.Warning.WriteLine("vice_star_positions with not existed career id " + petCareer);
                return null;
            }

            return viceStarTemplate.vice_star_positions;
        }

        /// <summary>
        /// 获取副星等级数据中的取值
        /// </summary>
        /// <param name="viceStarLevelStat">副星职业对应的等级数据</param>
        /// <param name="type">根据召唤师类型(玩家/宠物)选择性获得属性万分比数据</param>
        /// <returns></returns>
        private static List<float> _GetStatsMultiFromViceStarLevelStat(ViceStarLevelStat viceStarLevelStat, CharacterType type)
        {
            // 角色类型为 玩家
            if (type == CharacterType.Avatar)
            {
                return viceStarLevelStat.player_stats_multi;
            }

            // 角色类型为 宠物
            if (type == CharacterType.Pet)
            {
                return viceStarLevelStat.pet_stats_multi;
            }
            return null;
        }

        /// <summary>
        /// 获取下一级副星等级总和
        /// </summary>
        public static int GetNextViceStarLevelSum(int viceStarLevelSum)
        {
            PetConstellationCombineSkillAddConfig config
                = MetadataManager.Instance.GetConfig<PetConstellationCombineSkillAddConfig>(false);

            // Walks the tier thresholds in table order and returns the first one above the given
            // sum. If none is above, the sum comes back unchanged. With thresholds 10, 20 and 30,
            // a sum of 15 gives 20, 20 gives 30 and 35 gives 35.
            List<ViceStarCombineSkillAdd> combineSkills = config.combine_skill_adds;
            for (int i = 0; i < combineSkills.Count; i++)
            {
                if (viceStarLevelSum < combineSkills[i].vice_star_level_sum)
                {
                    viceStarLevelSum = combineSkills[i].vice_star_level_sum;
                    break;
                }
            }
            return viceStarLevelSum;
        }

        /// <summary>
        /// 获取最大副星等级总和
        /// </summary>
        public static int GetMaxViceStarLevelSum()
        {
            PetConstellationCombineSkillAddConfig config
                = MetadataManager.Instance.GetConfig<PetConstellationCombineSkillAddConfig>(false);

            List<ViceStarCombineSkillAdd> combineSkills = config.combine_skill_adds;
            // The last entry is taken as the top tier, which holds when thresholds are listed in
            // rising order. An empty list gives 0.
            if (combineSkills.Count > 0)
            {
                int index = combineSkills.Count - 1;
                return combineSkills[index].vice_star_level_sum;
            }
            return 0;
        }

        /// <summary>
        /// 根据副星等级总和获取联合技能ID加成
        /// </summary>
        public static int GetCombineSkillIdAdd(int sumViceStarLevel)
        {
            // The null case is when no tier is reached, such as a sum below the first threshold or
            // a missing config; the bonus is then zero.
            ViceStarCombineSkillAdd skillAdd = _GetCombineSkillAdd(sumViceStarLevel);
            if (skillAdd == null) return 0;
            return skillAdd.combine_skill_id_add;
        }

        /// <summary>
        /// 根据副星等级总和获取联合被动技能ID加成
        /// </summary>
        public static int GetCombinePassiveSkillIdAdd(int sumViceStarLevel)
        {
            // Uses the same tier as GetCombineSkillIdAdd but returns the passive skill offset.
            ViceStarCombineSkillAdd skillAdd = _GetCombineSkillAdd(sumViceStarLevel);
            if (skillAdd == null) return 0;
            return skillAdd.combine_passive_skill_id_add;
        }

        /// <summary>
        /// 获取副星等级总和已达到的最高一档联合技能加成
        /// </summary>
        private static ViceStarCombineSkillAdd _GetCombineSkillAdd(int sumViceStarLevel)
        {
            // Stays null when the sum reaches no tier or the config is missing.
            ViceStarCombineSkillAdd result = null;
            PetConstellationCombineSkillAddConfig config
                = MetadataManager.Instance.GetConfig<PetConstellationCombineSkillAddConfig>(false);
            if (config != null)
            {
                // Entries must be in rising threshold order. The loop keeps the last tier whose
                // threshold the sum reaches and stops at the first it does not reach. With
                // thresholds 10, 20 and 30, a sum of 25 gives the 20 tier, 30 gives the 30 tier
                // and 9 gives null.
                for (int i = 0; i < config.combine_skill_adds.Count; i++)
                {
                    ViceStarCombineSkillAdd skillAdd = config.combine_skill_adds[i];
                    if (sumViceStarLevel < skillAdd.vice_star_level_sum)
                    {
                        break;
                    }
                    result = skillAdd;
                }
            }
            return result;
        }

        public static int MainStarLevelMax
        {
            get
            {
                // Lazy load: the config is read on each call until a non-zero value has been
                // cached.
                if(_mainStarLevelMax == 0)
                {
                    PetSystemConfig petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
                    if (petSystemConfig != null)
                    {
                        _mainStarLevelMax = petSystemConfig.pet_constellation_main_star_level_max;
                    }
                }
                return _mainStarLevelMax;
            }
        }

        public static int ViceStarLevelMax
        {
            get
            {
                // Same lazy load as MainStarLevelMax, for the vice star cap.
                if(_viceStarLevelMax == 0)
                {
                    PetSystemConfig petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
                    if (petSystemConfig != null)
                    {
                        _viceStarLevelMax = petSystemConfig.pet_constellation_vice_star_level_max;
                    }
                }
                return _viceStarLevelMax;
            }
        }

        /// <summary>
        /// 本玩家剩余天赋点数
        /// </summary>
        /// <param name="petCareer"></param>
        /// <returns></returns>
        public static int GetHostPlayerRemainTalentNum(PetCareerEnum petCareer)
        {
            int totalNum = GetHostPlayerTotalTalentNum(petCareer);
            HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            ConstellationInfo constellationInfo = hostPetsInfo.GetConstellationInfo(petCareer);
            int usedNum = constellationInfo.GetUsedTalentNum();
            // Total points depend on the host's level, and used points come from this career's
            // constellation; for example, 5 total and 3 used leave 2. Activation checks treat 0 or
            // less as nothing to spend.
            return totalNum - usedNum;
        }

        /// <summary>
        /// 本玩家总天赋点数
        /// </summary>
        /// <param name="petCareer"></param>
        /// <returns></returns>
        public static int GetHostPlayerTotalTalentNum(PetCareerEnum petCareer)
        {
            // Talent totals follow the host player's current level.
            HostPlayerInfo player = Client.PlayerInfoManager.Instance.GetHostPlayerInfo();
            return GetTotalTalentNum(player.Level, petCareer);
        }

        /// <summary>
        /// 指定人物等级对应的总天赋点数
        /// </summary>
        /// <param name="PlayerLevel"></param>
        /// <param name="petCareer"></param>
        /// <returns></returns>
        public static int GetTotalTalentNum(int PlayerLevel, PetCareerEnum petCareer)
        {
            // The active template is keyed by player level, so every level needs its own row. A
            // level without a row logs a warning and gives 0 points.
            PetConstellationViceStarActiveTemplate template =
                MetadataManager.Instance.GetTemplate<PetConstellationViceStarActiveTemplate>(PlayerLevel);
            if (template != null)
            {
                return _GetTotalTalentNum(template, petCareer);
            }
            else
            {
                global::Console.Warning.WriteLine("not existed pet constellation unlock level " + PlayerLevel);
            }

            return 0;
        }

        private static int _GetTotalTalentNum(PetConstellationViceStarActiveTemplate template, PetCareerEnum petCareer)
        {
            if (template != null)
            {
                // Each of the three careers reads its own point column. Any other career value
                // falls through to a warning and 0.
                switch (petCareer)
                {
                    case PetCareerEnum.Wild:
                        return template.vice_star_active_point1;
                    case PetCareerEnum.Element:
                        return template.vice_star_active_point2;
                    case PetCareerEnum.Survive:
                        return template.vice_star_active_point3;
                }
            }
            global::Console.Warning.WriteLine("not existed career type of " + petCareer);
            return 0;
        }

        /// <summary>
        /// 获取开放下一条副星座条的玩家等级
        /// </summary>
        /// <param name="petCareer"></param>
        /// <returns></returns>
        public static int GetHostPlayerLevelForNextTalent(PetCareerEnum petCareer)
        {
            HostPlayerInfo player = Client.PlayerInfoManager.Instance.GetHostPlayerInfo();
            int playerLevel = player.Level;
            // This is the baseline that a later level must exceed to count as unlocking another
            // vice star.
            int playerTotalTalentNum = GetTotalTalentNum(playerLevel, petCareer);
            TemplateTable table = MetadataManager.Instance.GetTemplateTable<PetConstellationViceStarActiveTemplate>(false);
            if (table != null)
            {
                // Scans rows keyed above the player's level and returns the first whose point
                // count for this career is higher than the current total. The table's enumeration
                // order decides which qualifying row is found first. 0 means no later level adds
                // points.
                foreach (KeyValuePair<int, Metadata.Template> kvp in table)
                {
                    PetConstellationViceStarActiveTemplate template = kvp.Value as PetConstellationViceStarActiveTemplate;
                    if (template != null)
                    {
                        if (template.id > playerLevel)
                        {
                            int viceStarTotalTalentNum = _GetTotalTalentNum(template, petCareer);
                            if (viceStarTotalTalentNum > playerTotalTalentNum)
                            {
                                return template.id;
                            }
                        }
                    }
                }
            }
            return 0;
        }

        #endregion

    }
}
