namespace Client
{
    /// <summary>Names of the parts of the pets main window and the Lua module of its top bar.</summary>
    public static class UIPetsMainConfig
    {
        public const string _NAME_MODULE_TOP = "_NAME_MODULE_TOP";
        public const string _NAME_PANEL_LEFT = "_NAME_PANEL_LEFT";
        public const string _NAME_PANEL_RIGHT = "_NAME_PANEL_RIGHT";
        public const string _PREFIX_TEAMBAR = "_PREFIX_TEAMBAR";
        public const string _NAME_PET_RESONANCE_BAR = "_NAME_PET_RESONANCE_BAR";
        public const string _NAME_COMBINE_SKILL_ICON = "_NAME_COMBINE_SKILL_ICON";
        public const string _PREFIX_PET_ICON = "_PREFIX_PET_ICON";
        public const string _NAME_SPRITE_TEAM_READY = "_NAME_SPRITE_TEAM_READY";
        public const string _NAME_PARTICLE_SYSTEM = "_NAME_PARTICLE_SYSTEM";
    }
}
