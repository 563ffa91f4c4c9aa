/*
 * Projects the level and leftover experience a pet would reach from a given amount of experience,
 * walking up one level at a time through PetUpgradeLevelTemplate costs. TotalExp remembers the
 * last level it looked up, and that level's cost, in two static fields shared by all callers.
 */
using Metadata;

namespace Client
{
    public class PetEatShrimpHelper
    {
        static private int _tempLevel = -1;
        static private int _tempExpTotal = -1;
        /// <summary>
        /// Each step subtracts the current level's cost and recurses one level higher. For example,
        /// with a level 1 cost of 100 and a level 2 cost of 200, exp 250 at level 1 gives level 2
        /// with 150 left over. Returns null when reaching the next level would pass limitlevel.
        /// </summary>
        public static LevelExp GetExpectLevelExp(int exp, int level, int limitlevel)
        {
            int nextNeedExp = TotalExp(level);
            if (exp >= nextNeedExp)              //经验到达下一等级
            {
                int nextLevel = level + 1;
                if (nextLevel > limitlevel)      //到达等级上限
                {
                    return null;
                }
                int nextTotal = exp - nextNeedExp;
                return GetExpectLevelExp(nextTotal, nextLevel, limitlevel);
            }
            else
            {
                return new LevelExp(level, exp);
            }
        }

        public static int TotalExp(int level)
        {
            // Only the most recent level is cached, so asking for a different level re-reads the
            // template and replaces the cached pair.
            if (level != _tempLevel)
            {
                _tempLevel = level;
                PetUpgradeLevelTemplate temp = MetadataManager.Instance.GetTemplate<PetUpgradeLevelTemplate>(level);
                _tempExpTotal = temp.exp;
            }
            return _tempExpTotal;
        }
    }

    public class LevelExp
    {
        public int Lvl;
        public int Exp;
        public LevelExp()
        {

        }

        public LevelExp(int Lvl, int Exp)
        {
            this.Lvl = Lvl;
            this.Exp = Exp;
        }
    }

}
