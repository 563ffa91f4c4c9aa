namespace Unique.Skill
{
    /// <summary>
    /// Variable keys a player answers in GetVariableValue, for skill formulas: its weapon motion
    /// and the skill ids equipped in each slot.
    /// </summary>
    public static class Formula
    {
        public const string VariableKeyPlayerAgentMotion = "PLAYER_AGENT_MOTION";
        public const string VariableKeyPlayerAgentSkillWeaponType1 = "PLAYER_AGENT_SKILL_WEAPON_TYPE_1";
        public const string VariableKeyPlayerAgentSkillWeaponType2 = "PLAYER_AGENT_SKILL_WEAPON_TYPE_2";
        public const string VariableKeyPlayerAgentSkillWeaponType3 = "PLAYER_AGENT_SKILL_WEAPON_TYPE_3";
        public const string VariableKeyPlayerAgentSkillAppearNormalAttack1 = "PLAYER_AGENT_SKILL_APPEAR_NORMAL_ATTACK_1";
        public const string VariableKeyPlayerAgentSkillAppearNormalAttack2 = "PLAYER_AGENT_SKILL_APPEAR_NORMAL_ATTACK_2";
        public const string VariableKeyPlayerAgentSkillAppearNormalAttack3 = "PLAYER_AGENT_SKILL_APPEAR_NORMAL_ATTACK_3";
    }
}
