/*
 * Constructing one assigns it to SkillDataManager.Instance, so code reading that static reaches
 * this subclass.
 */
using Unique;
using Unique.Skill;
using Lua;

namespace Client
{
    public class GameSkillDataManager : SkillDataManager
    {
        public GameSkillDataManager()
        {
            SkillDataManager.Instance = this;
        }
    }
}
