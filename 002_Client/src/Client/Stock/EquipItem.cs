/*
 * Holds the equipment-specific state of a stock item: item level, base and random stats, random
 * skill ids, gem sockets and combat power. That state is filled by one of three entry points:
 * defaults with no extra data, a bean unmarshalled from raw octets, or a bean built from Lua
 * fields. Each entry point ends by rebuilding the stats and skills and then asking Lua for the
 * combat powers. Heirloom items, flagged on the template, take their stats, skills, hole count and
 * item level from the player level cached in _playerLevelBuffer. RefreshHeirloomStats redoes that
 * work when the level changes. The ...ForLua accessors read stat arrays by 1-based index and
 * string key, and EquipItemLuaBean turns parallel Lua lists into the bean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Unique;
using Lua;
using LanraRel.Bean;
using LanraRel;
using Metadata;
using LuaInterface;
namespace Client.Stock
{
    [Wrappable]
    public class EquipItem : StockItem
    {
        /// <summary>
        /// Lua functors cached statically and shared by every instance; each one is looked up on
        /// first use.
        /// </summary>
        private static LuaFunction _lpfnEquipCombatPowerFunctor = null;
        private static LuaFunction _lpfnEquipOrigCombatPowerFunctor = null;

        /// <summary>
        /// Asks Lua for the combat power of this item, casts the double to long and clamps it to
        /// int.MaxValue, so 3.0e9 becomes 2147483647. The result is stored only when useClientValue
        /// is true. With useClientValue true and no Lua function available, _combatPower is set to
        /// 0.
        /// </summary>
        public void InitCombatPower(bool showWarning = true, bool useClientValue = false)
        {
            const int maxValue = int.MaxValue;

            long cbtPower = 0; // 装备战力 

            LuaFunction luaFunc = _GetEquipCombatPowerFunctor();
            if (luaFunc != null)
            {
                cbtPower = (long)luaFunc.CallFunc(this).GetDouble();

                // 验证装备战力，不超过最大值
                if (cbtPower > maxValue)
                {
                    cbtPower = maxValue;
                }
            }

            // With useClientValue false, the computed value is discarded and any server-supplied
            // _combatPower stays in place.
            if (useClientValue)
                _combatPower = (int)cbtPower;
        }

        //初始化装备原始的loader战力
        public void InitOrigiCombatPower()
        {
            int cbtPower = 0; // 装备战力 

            LuaFunction luaFunc = _GetEquipOrigCombatPowerFunctor();
            if (luaFunc != null)
                cbtPower = luaFunc.CallFunc(this).GetInt32();
            _origiCombatPower = cbtPower;
        }

        /// <summary>
        /// If the "Equip" table is missing, the field stays null and the lookup is retried on the
        /// next call.
        /// </summary>
        private static LuaFunction _GetEquipCombatPowerFunctor()
        {
            if (_lpfnEquipCombatPowerFunctor == null)
            {
                var lfCore = LuaManager.Instance.GetLuaFunction("GenCoreData");
                LuaTable tbFile = (lfCore.CallFunc("Equip")).GetObject() as LuaTable;
                if (tbFile != null)
                    _lpfnEquipCombatPowerFunctor = tbFile.GetFunction("GetCombatPower");
            }
            return _lpfnEquipCombatPowerFunctor;
        }

        /// <summary>
        /// Same lazy lookup as _GetEquipCombatPowerFunctor, but it resolves "GetOrigiCombatPower"
        /// from the same table.
        /// </summary>
        private static LuaFunction _GetEquipOrigCombatPowerFunctor()
        {
            if (_lpfnEquipOrigCombatPowerFunctor == null)
            {
                var lfCore = LuaManager.Instance.GetLuaFunction("GenCoreData");
                LuaTable tbFile = (lfCore.CallFunc("Equip")).GetObject() as LuaTable;
                if (tbFile != null)
                    _lpfnEquipOrigCombatPowerFunctor = tbFile.GetFunction("GetOrigiCombatPower");
            }
            return _lpfnEquipOrigCombatPowerFunctor;
        }

        public bool IsHeirloom
        {
            get
            {
                return GetTemplate().heirloom;
            }
        }

        /// <summary>
        /// Player level used by every heirloom calculation; 0 means not yet set.
        /// </summary>
        public int GetPlayerLevelBuffer()
        {
            return _playerLevelBuffer;
        }

        public void SetPlayerLevelBuffer(int level)
        {
            _playerLevelBuffer = level;
        }

        /// <summary>
        /// Uses 0 as the level when there is no host player info.
        /// </summary>
        public void RefreshHeirloomStats()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            int playerLevel = playerInfo != null ? playerInfo.Level: default(int);

            RefreshHeirloomStats(playerLevel);
        }

        /// <summary>
        /// Does nothing for non-heirloom items. The level must be stored before the rebuilds
        /// because each of them reads it. Combat powers run last, so the item passed to Lua already
        /// carries the new stats.
        /// </summary>
        public void RefreshHeirloomStats(int playerLevel)
        {
            if (GetTemplate().heirloom)
            {
                _playerLevelBuffer = playerLevel;

                _InitBaseStats();
                _InitRandomStatsOfHeirloom();
                _InitRandomSkillIdsOfHeirloom();
                InitCombatPower(false,true);
                InitOrigiCombatPower();
            }
        }

        /// <summary>
        /// Builds one random stat per template entry whose type is not None, scaled by the heirloom
        /// base at the cached player level. For example, mult 2 with base value 150 gives value
        /// 300, and quality 1 with base quality 2 gives quality 3.
        /// </summary>
        private void _InitRandomStatsOfHeirloom()
        {
            Metadata.HeirloomTemplate.Stat[] stats = HeirloomTemplate.GetRandomStats(GetTemplateID());

            int validNum = 0;
            if (stats != null)
            {
                foreach (var stat in stats)
                {
                    EquipStatType type = (EquipStatType)stat.type;

                    if (type != EquipStatType.None)
                        ++validNum;
                }
            }

            // The array is reallocated only when the valid count changes; otherwise the existing
            // array is reused.
            if (_randomStats == null)
                _randomStats = new EquipStat[validNum];
            else if (_randomStats.Length != validNum)
                _randomStats = new EquipStat[validNum];
            _randomStats.ClearEx();

            if (stats != null)
            {
                Int32 currentHeirloomBaseValue = HeirloomBaseTemplate.GetCurrentBaseValue(GetPlayerLevelBuffer());
                Int32 currentHeirloomBaseValueQuality = HeirloomBaseTemplate.GetCurrentBaseQuality(GetPlayerLevelBuffer());

                var i = 0;
                foreach (var stat in stats)
                {
                    EquipStatType type = (EquipStatType)stat.type;

                    if (type != EquipStatType.None)
                    {
                        _randomStats[i] = new EquipStat
                        {
                            quality = (StockItemQuality)(stat.quality + currentHeirloomBaseValueQuality),
                            type = (EquipStatType)stat.type,
                            value = stat.mult * currentHeirloomBaseValue
                        };
                        ++i;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the nonzero skill ids for the template at the cached player level, compacting
        /// them, so {101, 0, 205} becomes {101, 205}. With no level entry the array is empty.
        /// </summary>
        private void _InitRandomSkillIdsOfHeirloom()
        {
            HeirloomSkillTemplate.Level randomSkillLevel = HeirloomSkillTemplate.GetRandomSkills(GetTemplateID(), GetPlayerLevelBuffer());

            int validNum = 0;
            if (randomSkillLevel != null)
            {
                foreach (var randomSkill in randomSkillLevel.skills)
                {
                    if (randomSkill != 0)
                        ++validNum;
                }
            }

            if (_randomSkillIds == null)
                _randomSkillIds = new int[validNum];
            else if (_randomSkillIds.Length != validNum)
                _randomSkillIds = new int[validNum];
            _randomSkillIds.ClearEx();

            if (randomSkillLevel != null)
            {
                int i = 0;
                foreach (var randomSkill in randomSkillLevel.skills)
                {
                    if (randomSkill != 0)
                        _randomSkillIds[i++] = randomSkill;
                }
            }
        }

        private int _GetHoleCountOfHeirloom()
        {
            Int32 templateId = GetTemplateID();
            return HeirloomTemplate.GetHoleCount(templateId);
        }

        //根据指定的等级计算装备基础属性
        public EquipStat[] GetHeirloomBaseStatsAtLevel(int level)
        {
            EquipItemTemplate.Stat[] stats = GetTemplate().stats;

            int validNum = 0;
            foreach (var stat in stats)
            {
                EquipStatType type = (EquipStatType)stat.stat_type;
                if (type != EquipStatType.None)
                    ++validNum;
            }

            // Allocated only on the first call, sized by that call's valid count.
            if (_heirBaseStatsAtLevel == null)
                _heirBaseStatsAtLevel = new EquipStat[validNum];
            _heirBaseStatsAtLevel.ClearEx();

            int i = 0;
            foreach (var stat in stats)
            {
                EquipStatType type = (EquipStatType)stat.stat_type;

                if (type != EquipStatType.None)
                {
                    //基础属性
                    float statValue = stat.stat_value;

                    if (IsHeirloom)
                    {
                        Int32 currentHeirloomBaseValue = HeirloomBaseTemplate.GetCurrentBaseValue(level);
                        statValue *= currentHeirloomBaseValue;
                    }
                    _heirBaseStatsAtLevel[i++] = new EquipStat { type = type, delta = stat.stat_delta, value = statValue };
                }
            }
            return _heirBaseStatsAtLevel;
        }

        //-------------------------------------------------------
        // 装备额外数据设置
        //-------------------------------------------------------
        //传入 null 时按默认属性设置装备
        public void SetExtraDataForLua(EquipItemLuaBean equipItemBean=null)
        {
            if (equipItemBean == null)
                SetExtraData();
            else
            {
                LanraRel.Bean.EquipItem equipItem = equipItemBean.ToEquipItemBean();
                if (equipItem == null)
                    SetExtraData();
                else
                    _SetExtraData(equipItem);
            }
        }

        public int GetBaseStatsCountForLua()
        {
            EquipStat[] stats = GetBaseStats();
            return stats != null ? stats.Length : 0;
        }

        /// <summary>
        /// i is 1-based, so i = 1 reads stats[0]. An index outside 1..Length, a null array or an
        /// unknown key yields 0, and enum fields come back as their numeric value.
        /// </summary>
        public float GetBaseStatsValueForLua(int i, string key)
        {
            EquipStat[] stats = GetBaseStats();
            if (i <= 0 || stats == null || i > stats.Length)
                return 0;

            switch (key)
            {
                case "quality":
                    return (int)stats[i - 1].quality;

                case "type":
                    return (int)stats[i - 1].type;

                case "value":
                    return (float)stats[i - 1].value;

                case "delta":
                    return (float)stats[i - 1].delta;
            }
            return 0;
        }
        
        public int GetRandomStatsCountForLua()
        {
            EquipStat[] stats = GetRandomStats();
            return stats != null ? stats.Length : 0;
        }

        /// <summary>
        /// Same 1-based index and key rules as GetBaseStatsValueForLua, applied to the random
        /// stats.
        /// </summary>
        public float GetRandomStatsValueForLua(int i, string key)
        {
            EquipStat[] stats = GetRandomStats();
            if (i <= 0 || stats == null || i > stats.Length)
                return 0;

            switch (key)
            {
                case "quality":
                    return (int)stats[i - 1].quality;

                case "type":
                    return (int)stats[i - 1].type;

                case "value":
                    return (float)stats[i - 1].value;

                case "delta":
                    return (float)stats[i - 1].delta;

            }
            return 0;
        }

        //Lua 下标从1开始，所以要加1
        public int GetRecastStatIndexLua()
        {
            return GetRecastStatIndex() + 1;
        }

        /// <summary>
        /// Rebuilds the level-scaled stats on every call, then reads one field with the same
        /// 1-based index and key rules.
        /// </summary>
        public float GetHeirloomBaseStatsAtLevelForLua(int level, int i, string key)
        {
            EquipStat[] stats = GetHeirloomBaseStatsAtLevel(level);
            if (i <= 0 || stats == null || i > stats.Length)
                return 0;

            switch (key)
            {
                case "quality":
                    return (int)stats[i - 1].quality;

                case "type":
                    return (int)stats[i - 1].type;

                case "value":
                    return (float)stats[i - 1].value;

                case "delta":
                    return (float)stats[i - 1].delta;

            }
            return 0;
        }

        //-------------------------------------------------------
        // 重写基类方法
        //-------------------------------------------------------
        public new EquipItemTemplate GetTemplate()
        {
            return base.GetTemplate() as EquipItemTemplate;
        }

        // 设置不带装备附加数据
        public override void SetExtraData()
        {
            EquipItemTemplate templ = GetTemplate();
            if (!templ.heirloom && 0 < templ.item_level)
                _itemLevel = templ.item_level;
            else
            {
                _itemLevel = 1;
            }

            _combatPower = 0;
            _origiCombatPower = 0;

            _holeCount = IsHeirloom ? _GetHoleCountOfHeirloom() : 0;
            _gemIDs = new int[0];

            // Keeps a level that was already set, for example by RefreshHeirloomStats, and
            // otherwise takes it from the host player.
            if (_playerLevelBuffer == 0)
            {
                HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                _playerLevelBuffer = playerInfo != null ? playerInfo.Level : 0;
            }

            _isRecasted = false;
            _recastStatIndex = 0;

            _InitBaseStats();

            // 设置名字
            _SetName(string.Empty, string.Empty);

            // 重设装备随机属性
            if (!IsHeirloom)
            {
                _randomStats = new EquipStat[0];
                _randomSkillIds = new int[0];
            }
            else
            {
                _InitRandomStatsOfHeirloom();
                _InitRandomSkillIdsOfHeirloom();
            }
            InitCombatPower(false,true);
            InitOrigiCombatPower();
            
        }

        // 设置装备附加数据
        public override void SetExtraData(Octets extra)
        {
            // Unmarshals the raw extra bytes into a bean and applies it through the same path as
            // the Lua bean.
            OctetsStream strm = OctetsStream.wrap(extra);
            LanraRel.Bean.EquipItem equipItem = new LanraRel.Bean.EquipItem();
            equipItem.unmarshal(strm);
            _SetExtraData(equipItem);
        }

        /// <summary>
        /// Applies a bean. The name affixes come from its random-stat template, and the level,
        /// combat power, gems and, for non-heirloom items, hole count, random skills and random
        /// stats come from the bean. Heirloom items ignore the bean's hole count, random skills and
        /// random attributes and rebuild them from templates instead.
        /// </summary>
        private void _SetExtraData(LanraRel.Bean.EquipItem equipItem)
        {
            // 设置名字前缀和后缀
            EquipItemRandomStatsTemplate.Stat randStat = EquipItemRandomStatsTemplate.GetStat(equipItem.randomStat);
            _SetName((string)randStat.prefix, (string)randStat.postfix);
            // 设置装备等级
            _itemLevel = equipItem.itemLevel;

            //服务器加载装备战力时，由于构建装备时缺少部分数值计算，导致的误差，由客户端初始时候进行修正。
            _combatPower = equipItem.combatPower;

            // 设置装备孔数
            _holeCount = IsHeirloom ? _GetHoleCountOfHeirloom() : equipItem.hole;

            // 设置宝石是否镶嵌
            _gemIDs = equipItem.gemInfos.ToArray();

            if (_playerLevelBuffer == 0)
            {
                HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                _playerLevelBuffer = playerInfo != null ? playerInfo.Level : 0;
            }

            _isRecasted = false;
            _recastStatIndex = 0;

            // 重设装备基础属性
            _InitBaseStats();

            // 重设装备随机属性
            if (!IsHeirloom)
            {
                _randomSkillIds = equipItem.randomSkills.ToArray();
                _InitRandomStats(equipItem);
            }
            else
            {
                _InitRandomStatsOfHeirloom();
                _InitRandomSkillIdsOfHeirloom();
            }
            // Replaces the bean's combat power with the client value from Lua.
            InitCombatPower(true, true);
            InitOrigiCombatPower();
        }

        //-------------------------------------------------------
        // 私有方法
        //-------------------------------------------------------
        private void _SetName(string prefix, string postfix)
        {
            string name = prefix + base.GetName() + postfix;
            SetName(name);
        }

        // 重写基类方法
        public override string GetName(int career = default(int)) //default(int)==0行为是获取自己的
        {
            HostPlayerInfo playerInfo;
            if (career == 0)
            {
                playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                career = playerInfo != null ? (int)playerInfo.Career : 0;
            }

            string prefix = string.Empty;
            string postfix = string.Empty;

            int itemSetId = GetTemplate().item_set_id;
            if (itemSetId > 0 && career != 0)
            {
                ItemSetTemplate itemSet =
                    MetadataManager.Instance.GetTemplate<ItemSetTemplate>(itemSetId);

                ItemSetTemplate.CareerItem careerItem = itemSet == null ? null : itemSet.GetCareerItem(career);
                if (careerItem != null)
                {
                    prefix = (string)careerItem.prefix;
                    postfix = (string)careerItem.postfix;
                }
            }

            return prefix + base.GetName() + postfix;
        }

        //请注意_InitBaseStats 和 GetHeirloomBaseStatsAtLevel 调用时机不同后面的是为了得到
        //指定等级的属性，前面只是固定等级下的属性
        public void _InitBaseStats()
        {
            EquipItemTemplate.Stat[] stats = GetTemplate().stats;

            int validNum = 0;
            foreach (var stat in stats)
            {
                EquipStatType type = (EquipStatType)stat.stat_type;
                if (type != EquipStatType.None)
                    ++validNum;
            }

            if (_baseStats == null)
                _baseStats = new EquipStat[validNum];
            _baseStats.ClearEx();

            int i = 0;
            foreach (var stat in stats)
            {
                EquipStatType type = (EquipStatType)stat.stat_type;

                if (type != EquipStatType.None)
                {
                    //基础属性
                    float statValue = 0;
                    if (IsHeirloom)
                    {
                        Int32 currentHeirloomBaseValue = HeirloomBaseTemplate.GetCurrentBaseValue(GetPlayerLevelBuffer());
                        statValue = stat.stat_value * currentHeirloomBaseValue;
                    }
                    else
                    {
                        statValue = stat.stat_value * _itemLevel;
                    }

                    _baseStats[i++] = new EquipStat { type = type, delta = stat.stat_delta, value = statValue };
                }
            }
        }

        /// <summary>
        /// Creates one stat per attribute and divides each raw value by the factor for its type;
        /// for example, 1500 with a factor of 100 gives 15. When several attributes are flagged as
        /// recast, the last one sets _recastStatIndex.
        /// </summary>
        private void _InitRandomStats(LanraRel.Bean.EquipItem equipItem)
        {
            _randomStats = new EquipStat[equipItem.randomAttrs.Count];
            _isRecasted = false;
            for (int i = 0; i < _randomStats.Length; ++i)
            {
                RandomAttrValue randomAttrValue = equipItem.randomAttrs[i];
                if (randomAttrValue.isRecastingAttr != 0)
                {
                    _isRecasted = true;
                    _recastStatIndex = i;
                }
                _randomStats[i] = new EquipStat
                {
                    quality = (StockItemQuality)randomAttrValue.quality,
                    type = (EquipStatType)randomAttrValue.attrId,
                    value = randomAttrValue.attrValue / _GetStatValueFactor(randomAttrValue.attrId)
                };
            }
        }
        
    public long GetCombatPower()
        {
            return _combatPower;
        }

        public int GetOrigiCombatPower()
        {
            return _origiCombatPower;
        }
        
        /// <summary>
        /// Heirlooms give no food experience. For other items the amount depends on quality, item
        /// level and whether the slot is Ride.
        /// </summary>
        public long GetFoodExperence()
        {
            if (IsHeirloom)
                return 0L;
            else
                return EquipFoodExpTemplate.GetEquipFoodExp((int)GetQuality(), GetItemLevel(), GetEquipLocation() == EquipLocation.Ride);
        }

        public EquipType GetEquipType()
        {
            return (EquipType)GetTemplate().equip_type;
        }

        public EquipLocation GetEquipLocation()
        {
            return (EquipLocation)GetTemplate().equip_location;
        }

        /// <summary>
        /// A heirloom's level is looked up by cached player level and then by matching quality. It
        /// is 0 when no template or quality entry exists.
        /// </summary>
        public override int GetItemLevel()
        {
            if (!IsHeirloom)
                return _itemLevel;
            else
            {
                HeirloomItemLevelTemplate levelTemplate = MetadataManager.Instance.GetTemplate<HeirloomItemLevelTemplate>(GetPlayerLevelBuffer());
                if (levelTemplate != null && levelTemplate.config_items != null)
                {
                    foreach (HeirloomItemLevelTemplate.ConfigItem item in levelTemplate.config_items)
                    {
                        if (item != null && item.quality == (int)GetQuality())
                            return item.item_level;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Ignored for heirlooms. It rebuilds only the base stats, so the combat powers are not
        /// recalculated.
        /// </summary>
        public void SetItemLevelForEquipPiecePreview(int itemLevel)
        {
            if (!IsHeirloom)
            {
                _itemLevel = itemLevel;

                _InitBaseStats();
            }
        }

        public EquipStat[] GetBaseStats()
        {
            return _baseStats;
        }

        public EquipStat[] GetRandomStats()
        {
            return _randomStats;
        }

        public int[] GetRandomSkillIds()
        {
            return _randomSkillIds;
        }

        /// <summary>
        /// Returns a new copy of the template's passive skill array, so callers cannot change the
        /// template through it.
        /// </summary>
        public int[] GetPassiveSkillIds()
        {
            int[] passiveSkillIds = GetTemplate().passive_skills;
            int[] returnSkillIds = new int[passiveSkillIds.Length];
            for (int i = 0; i < returnSkillIds.Length; i++)
            {
                if (passiveSkillIds[i] != 0)
                    returnSkillIds[i] = passiveSkillIds[i];
                else
                    returnSkillIds[i] = 0;
            }
            return returnSkillIds;
        }

        public bool IsRecasted()
        {
            return _isRecasted;
        }

        public int GetRecastStatIndex()
        {
            return _recastStatIndex;
        }

        /// <summary>
        /// For heirlooms the maximum equals the current hole count; other items use the template
        /// socket_max.
        /// </summary>
        public int GetHoleMaxCount()
        {
            return IsHeirloom ? GetHoleCount() : GetTemplate().socket_max;
        }

        public int GetHoleCount()
        {
            return _holeCount;
        }

        /// <summary>
        /// Counts the nonzero gems within the hole count. With 3 holes and gems {5, 0}, the result
        /// is 1.
        /// </summary>
        public int GetInlaidGemCount()
        {
            int inlaidGemCount = 0;
            for (int i = 0; i < GetHoleCount(); ++i)
            {
                if (GetGemID(i) != 0)
                    ++inlaidGemCount;
            }
            return inlaidGemCount;
        }

        /// <summary>
        /// Returns 0 for an index past the hole count or past the gem array, so a short gem array
        /// reads as empty sockets.
        /// </summary>
        public int GetGemID(int index)
        {
            if (index >= 0 && index < GetHoleCount() && index < _gemIDs.Length)
                return _gemIDs[index];
            return 0;
        }

        /// <summary>
        /// Stores a copy, so later edits to the caller's array do not change this item. Null
        /// becomes an empty array.
        /// </summary>
        public void SetGemIDs(int[] gemIDs)
        {
            _gemIDs = gemIDs == null ? new int[0] : (int[])gemIDs.Clone();
        }

        /// <summary>
        /// True when any of the first _holeCount slots holds a nonzero gem id.
        /// </summary>
        public bool IsInlaid()
        {
            bool isInlaid = false;
            for (int i = 0; i < _holeCount; ++i)
            {
                if (i < _gemIDs.Length && _gemIDs[i] != 0)
                {
                    isInlaid = true;
                    break;
                }
            }
            return isInlaid;
        }

        /// <summary>
        /// Non-heirloom items use quality, grade and item level; heirlooms use only the cached
        /// player level.
        /// </summary>
        public int GetWeaponPowerSkillLevel()
        {
            if (!IsHeirloom) 
                return WeaponPowerSkillLevelTemplate.GetWeaponPowerSkillLevel((int)GetQuality(), GetEquipGrade(), GetItemLevel());
            else
                return HeirloomBaseTemplate.GetCurrentBaseWeaponPowerSkillLevel(GetPlayerLevelBuffer());
        }

        /// <summary>
        /// Clamps the table result to 1..6, so 9 becomes 6 and 0 becomes 1.
        /// </summary>
        public int GetEquipEvaluateGrade(int roleLevel)
        {
            int quality = (int)GetQuality();
            int itemLevel = GetItemLevel();
            int itemSetId = GetTemplate().item_set_id;
            int result = EquipEvaluateTemplate.GetEquipEvaluateNotClamp(roleLevel, quality, itemLevel, itemSetId);
            return  Mathf.Clamp(result, 1, 6);
        }

        public int GetEquipGrade()
        {
            return GetTemplate().equip_grade;
        }

        /// <summary>
        /// Only the Dragon and Phantom locations count as pet equipment.
        /// </summary>
        public bool IsPetEquip()
        {
            EquipLocation equipLocation = GetEquipLocation();
            if (equipLocation == EquipLocation.Dragon || equipLocation == EquipLocation.Phantom)
                return true;
            return false;
        }

        public override string ToString()
        {
            return String.Format("{0},cpower={1},foodexp={2},level={3}",
                base.ToString(), GetCombatPower().ToString(), GetFoodExperence().ToString(), GetItemLevel().ToString());
        }

        public override bool IsNewGet { get; set; }

        //-------------------------------------------------------
        private static float _GetStatValueFactor(int statType)
        {
            return EquipStatTypeConfig.GetStatValueFactor(statType);
        }

        //-------------------------------------------------------

        EquipStat[] _heirBaseStatsAtLevel;
        /// <summary>
        /// Item level of a non-heirloom item. It scales base stats and is read by GetItemLevel.
        /// </summary>
        private int _itemLevel;
        /// <summary>
        /// Stored as a long, but a client-computed value is clamped to the int range.
        /// </summary>
        private long _combatPower;
        private int _origiCombatPower; ///装备原始战力，只算基础属性
        private EquipStat[] _baseStats;
        private EquipStat[] _randomStats;
        private bool _isRecasted;
        /// <summary>
        /// 0-based position in _randomStats; it is meaningful only when _isRecasted is true.
        /// </summary>
        private int _recastStatIndex;
        private int[] _randomSkillIds;
        private int _holeCount;
        private int[] _gemIDs;
        private int _playerLevelBuffer;
    }

    /// <summary>
    /// Plain fields filled from Lua. The four randomAttrs_ lists are parallel, one entry per random
    /// attribute.
    /// </summary>
    [Wrappable]
    public class EquipItemLuaBean
    {
        public Int32 star;
        public List<int> gemInfos;
        public Int64 exp;
        public Int32 mergeLevel;
        public Int32 hole;
        public Int64 foodExp;
        public Int32 randomStat;
        public List<int> randomAttrs_quality;
        public List<int> randomAttrs_attrId;
        public List<int> randomAttrs_attrValue;
        public List<int> randomAttrs_isRecastingAttr;
        public List<int> randomSkills;
        public Int32 combatPower;
        public Int32 itemLevel;

        public EquipItemLuaBean()
        {
        }

        /// <summary>
        /// Loops for the length of randomAttrs_quality, so the other three randomAttrs_ lists need
        /// at least that many entries. The constructor arguments this bean has no field for are
        /// passed as 0 or null.
        /// </summary>
        public LanraRel.Bean.EquipItem ToEquipItemBean()
        {
            List<RandomAttrValue> randomAttrs = new List<RandomAttrValue>();
            for (int i = 0; i < randomAttrs_quality.Count; i++)
            {
                randomAttrs.Add(new RandomAttrValue(randomAttrs_quality[i],
                    randomAttrs_attrId[i], randomAttrs_attrValue[i],
                    randomAttrs_isRecastingAttr[i]));
            } 
            return new LanraRel.Bean.EquipItem(star, gemInfos, exp, mergeLevel,
                hole, foodExp, randomStat, randomAttrs, 0,
                randomSkills, combatPower, 0, null, null, null, itemLevel);
        }
    }
}
