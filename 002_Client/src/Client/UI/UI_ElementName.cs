/*
 * Child-object names the pet widgets use to find controls in their prefabs. Each value is the same
 * text as its constant's name, so changing a value changes which child is found.
 */
namespace Client.UI
{
    /// <summary>
    /// Names of the child objects the pet widgets look up in their prefabs.
    /// </summary>
    public static class UI_ElementName
    {
        /// <summary>
        /// The combine skill button with its icon, name, lock and lock text.
        /// </summary>
        public const string COMBINE_SKILL_BUTTON = "COMBINE_SKILL_BUTTON";
        public const string COMBINE_SKILL_ICON = "COMBINE_SKILL_ICON";
        public const string COMBINE_SKILL_LOCK = "COMBINE_SKILL_LOCK";
        public const string COMBINE_SKILL_LOCK_Text = "COMBINE_SKILL_LOCK_Text";
        public const string COMBINE_SKILL_NAME = "COMBINE_SKILL_NAME";
        /// <summary>
        /// The resonance button, labels, particle, sprite, and the transforms for the current and
        /// the next level.
        /// </summary>
        public const string RESONANCE_BUTTON = "RESONANCE_BUTTON";
        public const string RESONANCE_LABEL = "RESONANCE_LABEL";
        public const string RESONANCE_LABEL_CURR_LEVEL = "RESONANCE_LABEL_CURR_LEVEL";
        public const string RESONANCE_LABEL_CURR_POWER = "RESONANCE_LABEL_CURR_POWER";
        public const string RESONANCE_LABEL_NEXT = "RESONANCE_LABEL_NEXT";
        public const string RESONANCE_PARTICLE = "RESONANCE_PARTICLE";
        public const string RESONANCE_SPRITE = "RESONANCE_SPRITE";
        public const string RESONANCE_TRANSFORM_CURR = "RESONANCE_TRANSFORM_CURR";
        public const string RESONANCE_TRANSFORM_NEXT = "RESONANCE_TRANSFORM_NEXT";
        /// <summary>
        /// The right-hand pet slot: its add, button, error, career, head, head texture, head tip,
        /// lock, star and tip title controls.
        /// </summary>
        public const string RIGHT_PET_ADD = "RIGHT_PET_ADD";
        public const string RIGHT_PET_BUTTON = "RIGHT_PET_BUTTON";
        public const string RIGHT_PET_BUTTON_ERROR = "RIGHT_PET_BUTTON_ERROR";
        public const string RIGHT_PET_CAREER = "RIGHT_PET_CAREER";
        public const string RIGHT_PET_HEAD = "RIGHT_PET_HEAD";
        public const string RIGHT_PET_HEAD_TEXTURE = "RIGHT_PET_HEAD_TEXTURE";
        public const string RIGHT_PET_HEAD_TIP = "RIGHT_PET_HEAD_TIP";
        public const string RIGHT_PET_LOCK = "RIGHT_PET_LOCK";
        public const string RIGHT_PET_STAR = "RIGHT_PET_STAR";
        public const string RIGHT_PET_TIP_TITLE = "RIGHT_PET_TIP_TITLE";
    }
}
