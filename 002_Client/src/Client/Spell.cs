/*
 * Holds one player-owned spell. Fixed data comes from a basic property template, while shard
 * count, star level, slot, equip type and a new-item flag are mutable. Star-dependent stats,
 * passive skills and descriptions are looked up in the advance property table by ID and current
 * star, returning null, 0 or an empty string when no row exists. Advancement checks read the row
 * for the next star and compare its requirements with the owned count, the player's gold and the
 * player's level. The maximum star is fetched once and cached.
 */
using System;
using UnityEngine;
using Metadata;
using Lua;

namespace Client
{
    /// <summary>
    /// 玩家技能数据
    /// </summary>
    [Wrappable]
    public class Spell
    {
        Metadata.SpellBasicPropertyTemplate _template;
        int _maxStar;

        public Spell(Metadata.SpellBasicPropertyTemplate template)
        {
            // -1 marks the max star as not yet fetched; MaxStar fills it on first read.
            _maxStar = -1;
            _template = template;
            Count = 0;
            Star = 0;
            Slot = SpellSlotType.None;
            EquipType = SpellEquipType.None;
            IsNewGet = false;
        }

        /// <summary>
        /// 得到角色可以拿到的属性数据
        /// </summary>
        /// <returns></returns>
        public SpellAdvancePropertyTemplate.PropertyStat[] GetStatsForRole()
        {
            // Lookups use the current Star, so changing Star changes every result below without
            // any refresh.
            Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star);
            if (temp != null)
            {
                return temp.player_stats.stats;
            }
            return null;
        }

        /// <summary>
        /// 得到宠物可以拿到的属性数据
        /// </summary>
        /// <returns></returns>
        public SpellAdvancePropertyTemplate.PropertyStat[] GetStatsForPet()
        {
            Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star);
            if (temp != null)
            {
                return temp.pet_stats.stats;
            }
            return null;
        }


        /// <summary>
        /// 得到角色可以拿到的被动技能
        /// </summary>
        /// <returns></returns>
        public int GetPassiveSkillForRole()
        {
            Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star);
            if (temp != null)
            {
                return temp.player_stats.passive_skill;
            }
            return 0;
        }

        /// <summary>
        /// 得到宠物可以拿到的被动技能
        /// </summary>
        /// <returns></returns>
        public int GetPassiveSkillForPet()
        {
            Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star);
            if (temp != null)
            {
                return temp.pet_stats.passive_skill;
            }
            return 0;
        }

        /// <summary>
        /// 得到角色描述
        /// </summary>
        /// <returns></returns>
        public string GetDescriptionForRole()
        {
            Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star);
            if (temp != null)
            {
                return temp.player_stats.description;
            }
            return string.Empty;
        }

        /// <summary>
        /// 得到宠物描述
        /// </summary>
        /// <returns></returns>
        public string GetDescriptionForPet()
        {
            Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star);
            if (temp != null)
            {
                return temp.pet_stats.description;
            }
            return string.Empty;
        }

        /// <summary>
        /// 是否可升阶
        /// </summary>
        public bool CanAdvance(long playerGold, int playerLevel)
        {
            // Both advancement checks stop at MaxStar and read the requirements for Star + 1. For
            // example: Star 2, MaxStar 5, and the star-3 row needs 10 shards, 500 gold and level
            // 20. With 12 shards, 400 gold and level 25, CanAdvance is false because of gold.
            if (Star < MaxStar)
            {
                Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star + 1);
                if (temp != null)
                {
                    return temp.require_count <= Count && temp.require_gold <= playerGold && temp.require_level <= playerLevel;
                }
            }
            return false;
        }
        
        /// <summary>
        /// 是否需要升阶
        /// </summary>
        /// <param name="playerLevel"></param>
        /// <returns></returns>
        public bool NeedAdvance(int playerLevel)
        {
            if(Star < MaxStar)
            {
                Metadata.SpellAdvancePropertyTemplate temp = SpellAdvancePropertyTemplate.GetPropertyItem(ID, Star + 1);
                if (temp != null)
                {
                    // Unlike CanAdvance, gold is ignored, and a negative count or level
                    // requirement disqualifies the row. With the same figures as above,
                    // NeedAdvance is true.
                    return temp.require_count >= 0 && temp.require_count <= Count && temp.require_level >= 0 && temp.require_level <= playerLevel;
                }                
            }
            return false;
        }

        public int MaxStar
        {
            get
            {
                // Cached after the first lookup. If GetMaxStar returns a negative value, the cache
                // never fills and the lookup repeats on each read.
                if(_maxStar < 0)
                {
                    _maxStar = SpellAdvancePropertyTemplate.GetMaxStar(ID);
                }
                return _maxStar;
            }
        }

        #region 数据读取

        public int ID
        {
            get { return _template.id; }
        }

        public string Name
        {
            get { return _template.name; }
        }

        public SpellType Type
        {
            // Raw template integers are cast to the enums without a range check, so unknown values
            // pass through as unnamed enum values.
            get { return (SpellType)_template.spell_type; }
        }

        public SpellQuality Quality
        {
            get { return (SpellQuality)_template.quality; }
        }

        public string TexturePath
        {
            get { return _template.texture_path; }
        }

       public bool isDefaultDisplay
        {
            // Only the exact value 1 counts as true.
            get { return _template.default_display == 1; }
        }
        #endregion

        #region Role属性

        /// <summary>
        /// 碎片数量
        /// </summary>
        public int Count
        {
            // Compared with require_count in CanAdvance and NeedAdvance.
            get;
            set;
        }

        /// <summary>
        /// 师魂星级
        /// </summary>
        public int Star
        {
            get;
            set;
        }

        /// <summary>
        /// 师魂装备位
        /// </summary>
        public SpellSlotType Slot
        {
            get;
            set;
        }

        public SpellEquipType EquipType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否新获得
        /// </summary>
        public bool IsNewGet
        {
            get;
            set;
        }
        #endregion
       
    }
}
