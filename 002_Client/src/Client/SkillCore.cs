/*
 * Wraps one skill-core template together with the core's changeable level and equipped slot. Most
 * properties read straight from the template. Level and Slot live in two AttributeValueInt32
 * fields, with the slot kept as an int and cast to and from SkillCoreSlotType. The upgrade queries
 * index the template's per-level arrays with the current Level, and the unlock checks compare a
 * player level with the template's thresholds.
 */
using Lua;
using Metadata;
using Unique;

namespace Client
{
    /// <summary>
    /// 技能核心类
    /// </summary>
    [Wrappable]
    public class SkillCore
    {
        /// <summary>
        /// The raw fields get plain int values first. The properties then set Level to 1 and Slot
        /// to None, so a new core starts at level 1 and unequipped.
        /// </summary>
        public SkillCore(SkillCoreTemplate template)
        {
            _level = 0;
            _slot = -1;
            _template = template;
            
            Level = 1;
            Slot = SkillCoreSlotType.None;
        }

        public int ID
        {
            get { return _template.id; }
        }

        public string Name
        {
            get { return _template.name; }
        }

        public int MaxLevel
        {
            get { return _template.max_level; }
        }

        public int ActiveLevel
        {
            get { return _template.active_level; }
        }

        public string Description
        {
            get { return _template.description; }
        }

        public string ActiveTexturePath
        {
            get { return _template.active_texture_path; }
        }

        public int AttachLevel
        {
            get { return _template.attachment_level; }
        }

        public string AttachDescription
        {
            get { return _template.attachment_description; }
        }

        public string AttachTexturePath
        {
            get { return _template.attachment_texture_path; }
        }

        public int PassiveLevel
        {
            get { return _template.passive_level; }
        }

        public string PassiveDescription
        {
            get { return _template.passive_description; }
        }

        public int Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }

        public SkillCoreSlotType Slot
        {
            get
            {
                return (SkillCoreSlotType)(int)_slot;
            }
            set
            {
                _slot = (int)value;
            }
        }

        /// <summary>
        /// Returns true only when three things hold: the core is below MaxLevel, the next level's
        /// player requirement is positive, and playerLevel meets it. A 0 from
        /// GetUpgradeRequiredLevel, meaning no next level, gives false.
        /// </summary>
        public bool NeedUpgrade(int playerLevel)
        {
            bool ret = false;
            if (Level < MaxLevel)
            {
                int requiredLevel = GetUpgradeRequiredLevel();
                if (requiredLevel > 0 && playerLevel >= requiredLevel)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Below MaxLevel, scans the whole requirement array and returns i + 1 for the last index
        /// that playerLevel meets. If no entry is met, or the core is already at MaxLevel, it
        /// returns Level. Example: requirements {1, 5, 10, 20} with playerLevel 12 give 3.
        /// </summary>
        public int GetCanUpgradeLevel(int playerLevel)
        {
            int maxLevel = Level;
            if (Level < MaxLevel)
            {
                var requiredLevels = _template.upgrade_required_level;
                for (int i = 0; i < requiredLevels.Length; i++)
                {
                    if (requiredLevels[i] <= playerLevel)
                    {
                        maxLevel = i + 1;
                    }
                }
            }

            return maxLevel;
        }

        /// <summary>
        /// Uses the current Level as the index, so a level-2 core reads index 2. The length check
        /// returns 0 instead of throwing when the table is shorter.
        /// </summary>
        public long GetUpgradeRequiredPrice()
        {
            long requiredPrice = 0;

            if (Level < MaxLevel && Level < _template.upgrade_price.Length)
            {
                requiredPrice = _template.upgrade_price[Level];
            }

            return requiredPrice;
        }

        /// <summary>
        /// Follows the same pattern for the item requirement. It returns 0 both at max level and
        /// when the table has no entry.
        /// </summary>
        public int GetUpdateRequiredItem()
        {
            int requiredItem = 0;

            if (Level < MaxLevel && Level < _template.upgrade_required_item.Length)
            {
                requiredItem = _template.upgrade_required_item[Level];
            }

            return requiredItem;
        }
        /// <summary>
        /// 获取下一级升级需要的玩家级数
        /// 0代表没有下一级
        /// </summary>
        public int GetUpgradeRequiredLevel()
        {
            int requiredLevel = 0;

            if (Level < MaxLevel && Level < _template.upgrade_required_level.Length)
            {
                requiredLevel = _template.upgrade_required_level[Level];
            }

            return requiredLevel;
        }

        public bool IsMajorUnlocked(int playerLevel)
        {
            if (playerLevel >= ActiveLevel)
            {
                return true;
            }

            return false;
        }

        public bool IsRuneUnlocked(int playerLevel)
        {
            if (playerLevel >= AttachLevel)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both thresholds must be met, which is the same as IsMajorUnlocked and IsRuneUnlocked
        /// together.
        /// </summary>
        public bool IsAllUnlocked(int playerLevel)
        {
            if (playerLevel >= ActiveLevel && playerLevel >= AttachLevel)
            {
                return true;
            }

            return false;
        }

        #region Data
        private AttributeValueInt32 _level;
        private AttributeValueInt32 _slot;

        private SkillCoreTemplate _template;

        #endregion
    }
}
