/*
 * Names of the upgrade window's controls, held as constants in a partial so that the class's other
 * parts share them. Each value is the same text as its constant's name.
 */
namespace Client.UI.Window
{
    public partial class UIPetInfoUpGradeWindow
    {
        // Names of the controls the window looks up below its root.
        private const string kButtonCloseName = "kButtonCloseName";
        /// <summary>
        /// The gradation-up button, together with the fish and text sprites on it further down.
        /// </summary>
        private const string kButtonGradationUpName = "kButtonGradationUpName";
        /// <summary>
        /// The fodder panel, its pet and its label.
        /// </summary>
        private const string kFodderPanelName = "kFodderPanelName";
        private const string kGradationPanelName = "kGradationPanelName";
        private const string kLabelFightValueName = "kLabelFightValueName";
        private const string kLabelFodderPetName = "kLabelFodderPetName";
        private const string kLabelMoneyName = "kLabelMoneyName";
        /// <summary>
        /// The fodder pet control, paired with kLabelFodderPetName above.
        /// </summary>
        private const string kPetFodderPetName = "kPetFodderPetName";
        private const string kSpriteGradationUpFishName = "kSpriteGradationUpFishName";
        private const string kSpriteGradationUpTextName = "kSpriteGradationUpTextName";
        /// <summary>
        /// The money background, next to kLabelMoneyName.
        /// </summary>
        private const string kSpriteMoneyBgName = "kSpriteMoneyBgName";
        private const string kSpritePetRaceName = "kSpritePetRaceName";
        private const string kSpritePetStarName = "kSpritePetStarName";
        private const string kTexturePanelPetName = "kTexturePanelPetName";
        /// <summary>
        /// The root of the upgrade controls.
        /// </summary>
        private const string kUpgradeRootName = "kUpgradeRootName";
    }
}
