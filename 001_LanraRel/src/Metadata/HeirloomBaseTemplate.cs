/*
 * Maps a player level to heirloom base values through a set of level templates. Templates with
 * upgrade == 1 mark step levels, and a player's current step is the highest such level at or below
 * the player level. The value, quality and weapon power skill level getters find that step, then
 * fetch the template stored under it in a level table built from all templates. The template
 * table, level table and step list are static caches filled on first use and not rebuilt
 * afterwards.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.Collections;
using Lua;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    [Lua.Wrappable]
    public sealed class HeirloomBaseTemplate : Template, ILoadable 
    {
        private static TemplateTable _templateTable;
        /// <summary>
        /// Only a non-null table is kept; while MetadataManager returns null, each call asks again.
        /// </summary>
        private static TemplateTable _GetTemplateTable()
        {
            if( _templateTable == null )
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<HeirloomBaseTemplate>(false);
            }
            
            return _templateTable; 
        }

        private static SortedTable<int, HeirloomBaseTemplate> _levelTable; 

        /// <summary>
        /// Keyed by each template's level; if two templates share a level, the one enumerated later
        /// overwrites the earlier one.
        /// </summary>
        private static SortedTable<int, HeirloomBaseTemplate> _GetLevelTable()
        {
            if (null == _levelTable)
            {
                TemplateTable templateTable = _GetTemplateTable();
                if(null != templateTable)
                {
                    _levelTable = new SortedTable<int, HeirloomBaseTemplate>(templateTable.Count);
                    foreach(Template item in templateTable.Values)
                    {
                        HeirloomBaseTemplate t = item as HeirloomBaseTemplate;
                        if(null != t)
                        {
                            _levelTable[t.level] = t;
                        }
                    }
                }
            }
            return _levelTable;
        }

        /// <summary>
        /// Returns null when no template has exactly this level.
        /// </summary>
        private static HeirloomBaseTemplate _GetTemplateByLevel(int level)
        {
            SortedTable<int, HeirloomBaseTemplate> levelTable = _GetLevelTable();
            if (null != levelTable)
            {
                HeirloomBaseTemplate template;
                levelTable.TryGetValue(level, out template);
                return template;
            }
            return null;
        }
        
        private static int[] _upgrades = null;

        /// <summary>
        /// Two passes over the table: the first counts upgrade steps so the array can be sized
        /// exactly, and the second fills it. The binary searches in GetCurrentLevel and
        /// GetNextLevel need this array in ascending order, so they rely on the table enumerating
        /// templates by rising level.
        /// </summary>
        private static int[] _GetUpgrades()
        {
            if (null == _upgrades)
            {
                TemplateTable templateTable = _GetTemplateTable();
                
                if (null != templateTable)
                {
                    int count = 0;

                    foreach (KeyValuePair<int, Template> kv in templateTable)
                    {
                        HeirloomBaseTemplate baseTemplate = kv.Value as HeirloomBaseTemplate;
                        if (null != baseTemplate && baseTemplate.upgrade == 1)
                        {
                            ++count;
                        }
                    }

                    int[] upgrades = new int[count];
                    int index = 0;
                    
                    foreach (KeyValuePair<int, Template> kv in templateTable)
                    {
                        HeirloomBaseTemplate baseTemplate = kv.Value as HeirloomBaseTemplate;
                        if (null != baseTemplate && baseTemplate.upgrade == 1)
                        {
                            upgrades[index++] = baseTemplate.level;
                        }
                    }
                    _upgrades = upgrades;
                }
            }

            return _upgrades;
        }

        /// <summary>
        /// A player level of 0 returns 0 without logging; a missing template logs an error and also
        /// returns 0.
        /// </summary>
        public static int GetCurrentBaseValue(int playerLevel)
        {
            if(playerLevel == 0)
            {
                return 0;
            }
            
            int level = GetCurrentLevel(playerLevel);
            HeirloomBaseTemplate template = _GetTemplateByLevel(level);
            if (null != template)
            {
                return template.value;
            }
            
            Console.Error.WriteLine("HeirloomBaseTemplate Error!");
            return 0;
        }

        public static int GetCurrentBaseQuality(int playerLevel)
        {
            if(playerLevel == 0)
            {
                return 0;
            }
            
            int level = GetCurrentLevel(playerLevel);
            HeirloomBaseTemplate template = _GetTemplateByLevel(level);
            
            if (null != template)
            {
                return template.quality;
            }

            Console.Error.WriteLine("HeirloomBaseTemplate Error!");
            return 0;
        }

        public static int GetCurrentBaseWeaponPowerSkillLevel(int playerLevel)
        {
            if(playerLevel == 0)
            {
                return 0;
            }
            
            int level = GetCurrentLevel(playerLevel);
            HeirloomBaseTemplate template = _GetTemplateByLevel(level);
            
            if (null != template)
            {
                return template.weapon_power_skill_level;
            }
            
            Console.Error.WriteLine("HeirloomBaseTemplate Error!");
            return 0;
        }
        
        /// <summary>
        /// Unlike the other getters, this looks up the template at the exact player level rather
        /// than the current step, so it reports whether that level is itself a step.
        /// </summary>
        public static bool IsUpgrade(int playerLevel)
        {
            if(playerLevel == 0)
            {
                return false;
            }

            HeirloomBaseTemplate template = _GetTemplateByLevel(playerLevel);
            
            if (null != template)
            {
                return template.upgrade == 1;
            }
            
            Console.Error.WriteLine("HeirloomBaseTemplate Error!");
            return false;
        }
        
        /// <summary>
        /// 根据玩家等级获取当前宝物鉴定的等级
        /// </summary>
        public static int GetCurrentLevel(int playerLevel)
        {
            // With steps {1, 10, 20}, level 10 is found directly and gives 10. Level 15 is not
            // found; the search returns ~2, so ~index - 1 = 1 and the result is 10. Level 25 gives
            // ~3 - 1 = 2, which is 20. With steps {5, 10}, level 3 gives -1, logs an error and
            // returns 0.
            if(playerLevel <= 0)
                return 0;
            
            int[] upgrades = _GetUpgrades();
            
            if (null != upgrades)
            {
                int index = ExtendedBinarySearch.BinarySearchEx(upgrades, playerLevel,
                    (int item) => { return item; });
                int maxIndex = upgrades.Length;
                if (index < 0)
                {
                    index = ~index - 1;
                }
                if (index >= 0 && index < maxIndex)
                {
                    return upgrades[index];
                }
            }
            Console.Error.WriteLine("HeirloomBaseTemplate Error!");
            return 0;
        }
        
        /// <summary>
        /// 根据玩家等级获取前一个宝物鉴定等级
        /// </summary>
        public static int GetPreLevel(int playerLevel)
        {
            // Returns the level one below the current step, not the previous step. For example, a
            // current step of 20 gives 19, and a step of 1 or 0 gives 0.
            int currentLevel = GetCurrentLevel(playerLevel);

            if (currentLevel > 1)
            {
                return currentLevel - 1;
            }
            return 0;
        }

        /// <summary>
        /// 根据玩家等级获取下一个宝物鉴定的升级等级
        /// </summary>
        public static int GetNextLevel(int playerLevel)
        {
            if(playerLevel == 0)
                return 0;
                        
            int[] upgrades = _GetUpgrades();

            if (null != upgrades)
            {
                int index = ExtendedBinarySearch.BinarySearchEx(upgrades, playerLevel,
                    (int item) => { return item; });
                // An exact match moves on to the following step, and a miss uses the insertion
                // point. The clamp keeps the last step once the player reaches it. With steps {1,
                // 10, 20}, level 10 gives index 2 and returns 20, level 15 also returns 20, and
                // level 25 gives 3, which is clamped to 2 and returns 20.
                index = (index < 0) ? ~index : (index + 1);
                index = UnityEngine.Mathf.Clamp(index, 0, upgrades.Length - 1);
                return upgrades[index];
            }
            
            Console.Error.WriteLine("HeirloomBaseTemplate Error!");
            return 0;
        }

        /// <summary>
        /// Stored as AttributeValueInt32 and exposed as an int through the property below, whose
        /// setter Load uses.
        /// </summary>
        private AttributeValueInt32 _weapon_power_skill_level;

        [Export(ExportFlags.ClientValueType)]
        public int weapon_power_skill_level
        {
            get { return (int)_weapon_power_skill_level; }
            set { _weapon_power_skill_level = (AttributeValueInt32)value; }
        }
        
        public int level = 0; 
        public int value = 0; 
        public int upgrade = 0; 
        public int quality = 0; 

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            level = reader.ReadInt32();
            value = reader.ReadInt32();
            upgrade = reader.ReadInt32();
            quality = reader.ReadInt32();
            id = reader.ReadInt32();
            // weapon_power_skill_level is read after id, so it is the last field taken from this
            // record.
            weapon_power_skill_level = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10326; }
    }
}
