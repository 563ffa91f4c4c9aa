/*
 * One Lua-readable damage row, copied from a root caster's record with summed CastDamage.
 */
namespace Client
{
    using UnityEngine;

    [Lua.Wrappable]
    public class LuaStatisticsData
    {
        public int CasterID;
        public int[] IntParams;
        public float CastDamage;
        public string StrParam;
        public int UnitType;
    }
}
