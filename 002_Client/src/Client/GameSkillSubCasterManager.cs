using UnityEngine;
using Unique;
using Unique.Math;
using NORRIRA;
using Lua;
using Asset;

namespace Client
{
    /// <summary>
    /// Constructing this replaces the shared SkillSubCasterManager instance with the new object.
    /// </summary>
    public class GameSkillSubCasterManager : SkillSubCaster.SkillSubCasterManager
    {
        public GameSkillSubCasterManager()
        {
            SkillSubCaster.SkillSubCasterManager.Instance = this;
        }
    }
}
