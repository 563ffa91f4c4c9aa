using NORRIRA;
using Unique;
using Unique.Animator;
using Unique.Data;
using Unique.Item;
using Unique.Skill;
using Lua;

namespace Client
{
    /// <summary>
    /// Constructing this registers it as the shared SkillDataManager instance, so only one should
    /// be created.
    /// </summary>
    public class GameSkillDataManager : SkillDataManager
    {
        public GameSkillDataManager()
        {
            SkillDataManager.Instance = this;
        }
    }
}
