/*
 * Options for turning a monster into another NPC template, choosing which stats to keep.
 */
namespace Client.StageUnits
{
    public struct MonsterTransformArgument
    {
        public int npcTemplateID;
        public bool keepHpAttackArmor;
        public bool keepHpPercent;
        public bool participateSkillProcessing;
        public bool keepWeapon;
    }
}
