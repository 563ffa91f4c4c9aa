/*
 * Holds heirloom skill levels for each item. Each template names an item and lists Level entries,
 * each with a level, an upgrade flag and skill ids. GetCurrentLevel gathers the upgrade levels of
 * every template for the item and returns the last one not above the player level. GetRandomSkills
 * then returns the first Level whose level equals that value. Both methods share one lazily loaded
 * static table and scan it in full on every call.
 */
using System.IO;
using System.Collections.Generic;
using Unique;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    [Lua.Wrappable]
    public sealed class HeirloomSkillTemplate : Template, ILoadable 
    {
        public sealed class Level: IMetadata, ILoadable
        {
            public int level = 0;
            public int upgrade = 0;
            public int[] skills;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                level = reader.ReadInt32();
                upgrade = reader.ReadInt32();
                skills = new int[reader.ReadInt32()];
                for (int skillsIndex=0 ; skillsIndex<skills.Length ; ++skillsIndex)
                {
                    skills[skillsIndex] = reader.ReadInt32();
                }
            }

            public ushort GetMetadataType() { return 10330; }
        }
        
        private static TemplateTable _templateTable;

        /// <summary>
        /// Returns null when the player level is 0, when no template has this item, or when no
        /// Level matches the current step.
        /// </summary>
        public static HeirloomSkillTemplate.Level GetRandomSkills(int itemID, int playerLevel)
        {
            if (0 == playerLevel)
            {
                return null;
            }

            if (null == _templateTable)
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<HeirloomSkillTemplate>(false);
            }
            
            if(_templateTable != null)
            {
                int currentLevel = GetCurrentLevel(itemID, playerLevel);
                foreach (KeyValuePair<int, Template> item in _templateTable)
                {
                    HeirloomSkillTemplate template = item.Value as HeirloomSkillTemplate;
                    if(null != template && template.itemID == itemID)
                    {
                        for (int j = 0; j < template.levels.Length; ++j)
                        {
                            HeirloomSkillTemplate.Level level = template.levels[j];
                            // Absent Level slots are skipped, and the first match in array order
                            // is returned; matching is by level alone, not by the upgrade flag.
                            if (null != level && level.level == currentLevel)
                            {
                                return level;
                            }
                        }
                    }
                }
            }
            return null;
        }

        public static int GetCurrentLevel(int itemID, int playerLevel)
        {
            if (0 == playerLevel)
            {
                return 0;
            }

            if (null == _templateTable)
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<HeirloomSkillTemplate>(false);
            }
            if(_templateTable != null)
            {
                // Two passes: the first counts upgrade levels so the array is sized exactly, and
                // the second copies them in the same order.
                int count = 0;
                foreach (KeyValuePair<int, Template> item in _templateTable)
                {
                    HeirloomSkillTemplate template = item.Value as HeirloomSkillTemplate;
                    if(null != template && template.itemID == itemID)
                    {
                        for (int j = 0; j < template.levels.Length; ++j)
                        {
                            HeirloomSkillTemplate.Level level = template.levels[j];
                            if (null != level && level.upgrade == 1)
                            {
                                ++count;
                            }
                        }
                    }
                }
                
                int[] upgrades = new int[count];
                int count2 = 0;
                foreach (KeyValuePair<int, Template> item in _templateTable)
                {
                    HeirloomSkillTemplate template = item.Value as HeirloomSkillTemplate;
                    if(null != template && template.itemID == itemID)
                    {
                        for (int j = 0; j < template.levels.Length; ++j)
                        {
                            HeirloomSkillTemplate.Level level = template.levels[j];
                            if (null != level && level.upgrade == 1)
                            {
                                upgrades[count2++] = level.level;
                            }
                        }
                    }
                }
                
                // Scans from the end and returns the first value not above playerLevel. This is
                // the highest step only when levels were listed in ascending order. For example,
                // with upgrades {1, 10, 20} and player level 15, the scan skips 20 and returns 10;
                // a player below every step gets 0.
                for (int i = count - 1; i >= 0; --i)
                {
                    if (upgrades[i] <= playerLevel)
                    {
                        return upgrades[i];
                    }
                }
            }
            return 0;
        }

        public int itemID = 0;
        public HeirloomSkillTemplate.Level[] levels;

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            itemID = reader.ReadInt32();
            // Each Level entry sits behind a presence flag and is created with type code 10330;
            // skill ids inside it are plain integers.
            levels = new Level[reader.ReadInt32()];
            for (int levelsIndex=0 ; levelsIndex<levels.Length ; ++levelsIndex)
            {
                if(reader.ReadBoolean())
                {
                    levels[levelsIndex] = MetaFactory.Create(10330) as Level;
                    levels[levelsIndex].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10329; }
    }
}
