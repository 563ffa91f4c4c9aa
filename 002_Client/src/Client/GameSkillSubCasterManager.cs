/*
 * Constructing one stores it in SkillSubCaster.SkillSubCasterManager.Instance, so code reading
 * that static property reaches this subclass.
 */
using UnityEngine;
using Unique;
using Lua;

namespace Client
{
    public class GameSkillSubCasterManager : SkillSubCaster.SkillSubCasterManager
    {
        public GameSkillSubCasterManager()
        {
            SkillSubCaster.SkillSubCasterManager.Instance = this;
        }
    }
}
