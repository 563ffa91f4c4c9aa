/*
 * Holds two lists of key/value diffs, one for attributes and one for skill levels, and exposes
 * their counts and indexed access for Lua callers.
 */
using System.Collections.Generic;
using LanraRel;

namespace Client.BattleFSM
{
    [Lua.WrappableAttribute]
    public class FCMatchDiff
    {
        public int key;
        public float value;

        public FCMatchDiff()
        {

        }
    };

    [Lua.WrappableAttribute]
    public class FCMatchDiffList
    {
        public List<FCMatchDiff> attrList;
        public List<FCMatchDiff> skillLevelList;

        public FCMatchDiffList()
        {
            this.attrList = new List<FCMatchDiff>();
            this.skillLevelList = new List<FCMatchDiff>();
        }

        public int AttrCount
        {
            get
            {
                return this.attrList.Count;
            }
        }

        /// <summary>
        /// Returns the number of skill-level diffs, not a list.
        /// </summary>
        public int SkillLevelList
        {
            get
            {
                return this.skillLevelList.Count;
            }
        }

        /// <summary>
        /// Indexes straight into the list, so any i outside 0 to AttrCount minus one throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public FCMatchDiff GetAttrDiff(int i)
        {
            return this.attrList[i];
        }

        public FCMatchDiff GetSkillLevelDiff(int i)
        {
            return this.skillLevelList[i];
        }
    };
}
