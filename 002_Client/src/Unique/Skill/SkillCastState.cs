/*
 * A skill's cast phases, from None (0, the default) through Casting and Backswing to Finished.
 */
using System;
using UnityEngine;
using Unique.Expression;
using Lua;
using Random = UnityEngine.Random;
using Unique.StageUnits;
using Unique.Web;

namespace Unique.Skill
{
    public enum SkillCastState
    {
        None,
        Casting,
        Backswing,
        Finished,
    }
}
