using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    /// <summary>
    /// One half of the main-star result screen: index 0 shows the level before the upgrade and
    /// index 1 the level after it, both read from the owning window.
    /// </summary>
    public class UIConstellationMainStarResult
    {
        private readonly int _index;
        private readonly UIPetConstellationMainStarResultWindow _window;

        private UISprite _spriteMainStar;
        private UILabel _labelMainStarLevel;
        private UILabel _labelPlayerStats;
        private UILabel _labelPetStats;

        /// <summary>Widgets are looked up under this half's own root, as on the main-star card.</summary>
        public UIConstellationMainStarResult(int index, Transform transform, UIPetConstellationMainStarResultWindow window)
        {
            _index = index;
            _window = window;

            Transform mainStar = transform.DeepFindEx("MainStar");
            _spriteMainStar = UITools.InitSprite("Sprite", mainStar);
            _labelMainStarLevel = UITools.InitLabel("Label", mainStar);
            _labelPlayerStats = UITools.InitLabel("Label", transform.DeepFindEx("LabelPlayerStats"));
            _labelPetStats = UITools.InitLabel("Label", transform.DeepFindEx("LabelPetStats"));
        }

        /// <summary>Does nothing until the window has the stat of this index.</summary>
        public void Refresh()
        {
            MainStarLevelStat stat = _window.GetMainStarLevelStat(_index);
            if (stat == null)
            {
                return;
            }

            _spriteMainStar.SetSpriteNameEx(UIPetUtility.GetPetCareerConstellationMainStarSpriteName(_window.MainStarPetCareer));
            _labelMainStarLevel.SetTextEx(string.Format(_window.LocaleConfig.pet_constellation_main_star_lvText, stat.main_star_level));

            // The level before is drawn in green and the level after in white, as on the card.
            string tags = _index == 0 ? "[77ff00]" : "[FFFFFF]";
            _labelPlayerStats.SetTextEx(UIPetUtility.GetStatStrings(stat.player_stats, tags));
            _labelPetStats.SetTextEx(UIPetUtility.GetStatStrings(stat.pet_stats, tags));
        }
    }
}
