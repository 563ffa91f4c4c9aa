/*
 * Holds one named skill-core combination: an ID, an optional name and a fixed array of six core
 * IDs. SetCombineIds copies values into that array rather than replacing it. Name falls back to a
 * configured default pattern when none is set.
 */
using Lua;
using Metadata;

namespace Client
{
    /// <summary>
    /// 技能核心Combine
    /// 用于定义一个技能核心组合
    /// </summary>
    [Wrappable]
    public class SkillCoreCombine
    {
        public SkillCoreCombine(int id)
        {
            _coreIds = new int[6];
            _id = id;
        }

        public SkillCoreCombine(int id, int[] coreIds, string name)
        {
            _coreIds = new int[6];
            _id = id;
            _name = name;
            SetCombineIds(coreIds);
        }

        public int[] GetCombineIds()
        {
            return _coreIds;
        }

        /// <summary>
        /// Copies only when coreIds has exactly six entries. Null or any other length leaves the
        /// current IDs as they are, with no signal. GetCombineIds returns this same internal array,
        /// so callers holding it see later changes.
        /// </summary>
        public void SetCombineIds(int[] coreIds)
        {
            if (coreIds != null && coreIds.Length == _coreIds.Length)
            {
                for (int i = 0; i < coreIds.Length; i++)
                {
                    _coreIds[i] = coreIds[i];
                }
            }
        }

        /// <summary>
        /// 只能设置玩家已经学习了的技能核心
        /// </summary>
        public void SetCombineId(int index, int coreId)
        {
            // Indexes outside 0 to 5 are ignored without an error.
            if (index >= 0 && index < _coreIds.Length)
            {
                _coreIds[index] = coreId;
            }
        }

        public int ID
        {
            get { return _id; }
        }

        public string Name
        {
            get
            {
                // The default name is formatted with ID + 1, so combination 0 shows as 1. It is
                // stored in _name, so the config is read once. If the config is missing, the null
                // or empty _name is returned.
                if (string.IsNullOrEmpty(_name))
                {
                    var skillMiscConfig = MetadataManager.Instance.GetConfig<SkillMiscConfig>(false);
                    if (skillMiscConfig != null)
                    {
                        _name = string.Format(skillMiscConfig.skill_combine_default_name, ID + 1);
                    }
                }

                return _name;
            }
            set
            {
                _name = value;
            }
        }
        

        #region Data

        private int _id;

        private string _name;

        private int[] _coreIds;

        #endregion
    }
}
