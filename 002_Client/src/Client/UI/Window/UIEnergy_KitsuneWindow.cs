using System;
using System.Collections.Generic;
using Client.UI.Controller;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window {
    /// <summary>
    /// Window that shows the energy progress bar and the cooldown of the transformation skill.
    /// </summary>
    public class UIEnergy_KitsuneWindow : UIWindow<UIEnergy_KitsuneWindow, UIEnergy_KitsuneController> {
        /// <summary>
        /// Relative hierarchy paths of the controls managed by this window.
        /// </summary>
        [UILayout]
        public class Layout {
            /// <summary>
            /// Relative hierarchy path of the standard energy progress bar.
            /// </summary>
            public const string Progress0 = "energy_progressbar";
            /// <summary>
            /// Relative hierarchy path of the first transformation progress bar.
            /// </summary>
            public const string Progress1 = "bar1/Progress Bar";
            /// <summary>
            /// Relative hierarchy path of the second transformation progress bar.
            /// </summary>
            public const string Progress2 = "bar2/Progress Bar";
            /// <summary>
            /// Relative hierarchy path of the thumb of the standard energy progress bar.
            /// </summary>
            public const string ProgressEffect0 = "energy_progressbar_thumb";
            /// <summary>
            /// Relative hierarchy path of the thumb of the first transformation progress bar.
            /// </summary>
            public const string ProgressEffect1 = "bar1/progressbar_thumb";
            /// <summary>
            /// Relative hierarchy path of the thumb of the second transformation progress bar.
            /// </summary>
            public const string ProgressEffect2 = "bar2/progressbar_thumb";
            /// <summary>
            /// Relative hierarchy path of the cooldown sprite.
            /// </summary>
            public const string CooldownSprite = "cooldown_sprite";
            /// <summary>
            /// Relative hierarchy path of the cooldown label.
            /// </summary>
            public const string CooldownLabel = "countdown_label";
            /// <summary>
            /// Relative hierarchy path of the skill icon texture.
            /// </summary>
            public const string CooldownTextureContainer = "countdown_sprite";
            /// <summary>
            /// Relative hierarchy path of the light transform.
            /// </summary>
            public const string LightSprite = "light";
        }

        UIEnergyProgressBar _progressBar;
        UITexture _skillIconTexture;
        UITextureDisplay _skillIconTextureDisplay;
        Transform _lightSprite;
        UISprite _cooldownSprite;
        UILabel _cooldownLabel;

        Dictionary<int,string> _numberCache;

        /// <summary>
        /// Creates a new UIEnergy_KitsuneWindow.
        /// </summary>
        public UIEnergy_KitsuneWindow () {
            _numberCache = new Dictionary<int, string> ();
        }

        protected override void _InitialiseImpl () {
            // Resource IDs 0 to 9 follow the declaration order of the Layout constants, so
            // reordering or inserting a constant shifts every lookup below.
            _progressBar = new UIEnergyProgressBar (
                false,
                _GetControlByResourceID<UIProgressBar> (0),
                _GetControlByResourceID<UIProgressBar> (1),
                _GetControlByResourceID<UIProgressBar> (2),

                _GetControlByResourceID<Transform> (3),
                _GetControlByResourceID<Transform> (4),
                _GetControlByResourceID<Transform> (5)
            );

            _cooldownSprite = _GetControlByResourceID<UISprite> (6);
            _cooldownLabel = _GetControlByResourceID<UILabel> (7);
            _lightSprite = _GetControlByResourceID<Transform> (9);
            
            // The light and the icon start hidden; UpdateTransformation shows them only once a
            // non-zero skill ID arrives.
            _lightSprite.SetActiveEx (false);
            _skillIconTexture = _GetControlByResourceID<UITexture> (8);
            _skillIconTextureDisplay = new UITextureDisplay (_skillIconTexture);
            _skillIconTexture.gameObject.SetActive (false);
        }

        /// <summary>
        /// Updates the internal ProgressBar.
        /// </summary>
        /// <param name="deltaTime">The delta time to use.</param>
        public void Tick (float deltaTime) {
            _progressBar.Tick (deltaTime);
        }

        /// <summary>
        /// Sets the progress bar value in normalized (0 - 1) range.
        /// </summary>
        /// <param name="value">The value to set to.</param>
        public void SetMpProgress (float value) {
            // Animation is requested only when the new value is below the current one, so a drop
            // is animated while a rise is applied directly.
            _progressBar.SetValue (value, value < _progressBar.GetValue());
        }

        /// <summary>
        /// Updates the transformation button in the energy effect.
        /// </summary>
        /// <param name="skillID">Skill ID.</param>
        /// <param name="progress">Progress.</param>
        /// <param name="total">Total.</param>
        public void UpdateTransformation (int skillID, float progress, float total) {

            // The fill and the label update before the skillID checks, so the countdown keeps
            // running even for a negative ID that leaves the icon untouched.
            _cooldownSprite.fillAmount = 1.0f - progress;
            // Remaining seconds, rounded up: total 10 with progress 0.25 gives 7.5, shown as "8".
            _cooldownLabel.text = _NumberToString (total * (1.0f - progress));

            // A negative ID updates only the countdown and keeps the current icon and light
            // visibility.
            if (skillID < 0) {
                return;
            }

            // SkillID == 0 means hide
            _skillIconTexture.gameObject.SetActive (skillID != 0);
            _lightSprite.SetActiveEx (skillID != 0);

            if (skillID == 0) {
                return;
            }
            
            var skillDisplayTemplate = Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate (skillID);
            
            // A missing template is logged and the previously loaded icon stays in place.
            if (skillDisplayTemplate == null) {
                Console.Error.WriteLine ("SkillDisplayTemplate not found for skillID: {0}", skillID);
            }
            else {
                ExtendedUITextureDisplay.LoadSkill (_skillIconTextureDisplay, skillDisplayTemplate.icon_texture_path, false);
            }
        }


        /// <summary>
        /// Converts the number to string and cache it.
        /// </summary>
        /// <returns>The equivalent string.</returns>
        /// <param name="value">Value.</param>
        string _NumberToString(float value) {
            // Rounding up means the label reads 0 only when no time is left; 0.1 s still shows
            // "1".
            int number = Mathf.CeilToInt(value);

            string produce;
            // Each integer is converted once and reused, so per-frame label updates avoid a new
            // string; the cache grows by one entry per distinct value and is never cleared.
            if(!_numberCache.TryGetValue (number, out produce)) {
                produce = number.ToString ();
                _numberCache.Add (number, produce);
            }

            return produce;
        }

        /// <summary>
        /// Returns UIEnergy_KitsuneWindow.Layout as the LayoutType.
        /// </summary>
        public override Type LayoutType {
            get {
                return typeof(Layout);
            }
        }
    }
}
