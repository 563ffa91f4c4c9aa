/*
 * Shows the doll's magic point bar and transformation cooldown. A non-inverted UIEnergyProgressBar
 * shows the magic points, a fill sprite and label show the time remaining, and a skill icon with a
 * light marks the active transformation skill. After _InitialiseImpl has looked up the controls,
 * the controller calls SetMpProgress, Tick and UpdateTransformation each frame. Countdown text is
 * cached per whole number, so the label reuses strings instead of building one every frame.
 */
using System.Collections.Generic;
using UnityEngine;

using Client.UI.Controller;

namespace Client.UI.Window
{
	public class UIEnergy_DollWindow : Unique.UIEngine.UIWindow<UIEnergy_DollWindow, UIEnergy_DollController>
	{
		public UIEnergy_DollWindow ()
		{
			_numberCache = new Dictionary<int, string>();
		}

		protected override void _InitialiseImpl ()
		{
			_progressBar = new UIEnergyProgressBar (false,
				_GetControlByResourceID<UIProgressBar>(Layout.Progress0),
				_GetControlByResourceID<UIProgressBar>(Layout.Progress1),
				_GetControlByResourceID<UIProgressBar>(Layout.Progress2),
				_GetControlByResourceID<Transform>(Layout.ProgressEffect0),
				_GetControlByResourceID<Transform>(Layout.ProgressEffect1),
				_GetControlByResourceID<Transform>(Layout.ProgressEffect2)
 			);
			
			_cooldownSprite = _GetControlByResourceID<UISprite> (Layout.CooldownSprite);
			_cooldownLabel = _GetControlByResourceID<UILabel> (Layout.CooldownLabel);

			_lightSprite = _GetControlByResourceID<Transform> (Layout.LightSprite);
			// The light and icon start hidden and appear only when UpdateTransformation gets a
			// nonzero skill ID.
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_lightSprite, false);

			_skillIconTexture = _GetControlByResourceID<UITexture> (Layout.CooldownTextureContainer);
			_skillIconTextureDisplay = new Unique.UIEngine.UITextureDisplay (_skillIconTexture);
			_skillIconTexture.gameObject.SetActive (false);
		}

		public void Tick(float deltaTime)
		{
			_progressBar.Tick (deltaTime);
		}

		public void SetMpProgress (float value)
		{
			// Only drops animate. A rise is applied directly, and so is the first call, where
			// GetValue is NaN and the comparison is false.
			_progressBar.SetValue (value, value < _progressBar.GetValue());
		}

		public void UpdateTransformation (int skillID, float progress, float total)
		{
			// Both run on every call, even when skillID is -1. For example, progress 0.25 of a
			// total of 8 sets a fill of 0.75 and the text 6.
			_cooldownSprite.fillAmount = 1f - progress;
			_cooldownLabel.text = _NumberToString(total * (1f - progress));

			// -1 means the skill did not change, so the icon and light are left as they are.
			if (skillID < 0)
				return;

			_skillIconTexture.gameObject.SetActive (skillID != 0);
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_lightSprite, skillID != 0);
			// 0 hides the icon and light and loads nothing.
			if (skillID == 0)
				return;
			
			var skillTemplate = Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate (skillID);
			if (skillTemplate == null) {
				Console.Error.WriteLine ("SkillDisplayTemplate with ID {0} cannot be found.", skillID);
				return;
			}
			// Reached only when the controller reports a new nonzero ID, so the icon is loaded
			// once per change and not every frame.
			ExtendedUITextureDisplay.LoadSkill (_skillIconTextureDisplay, skillTemplate.icon_texture_path, false);
		}

		private string _NumberToString(float value)
		{
			// Rounds up. 5.2 seconds left shows 6, and 0 appears only when no time is left.
			var intValue = Mathf.CeilToInt (value);
			string result;
			if (!_numberCache.TryGetValue (intValue, out result)) {
				result = intValue.ToString ();
				_numberCache.Add (intValue, result);
			}
			return result;
		}
		
		private UIEnergyProgressBar _progressBar;

		private UITexture _skillIconTexture;
		private Unique.UIEngine.UITextureDisplay _skillIconTextureDisplay;
		private Transform _lightSprite;

		private UISprite _cooldownSprite;
		private UILabel _cooldownLabel;

		/// <summary>
		/// Keyed by the rounded value. Entries are only ever added, one per distinct number shown.
		/// </summary>
		private Dictionary<int, string> _numberCache;

		#region Layout
	
		public override System.Type LayoutType
		{
			get { return typeof(Layout); }
		}

		[Unique.UIEngine.UILayout]
		public class Layout
		{
			public const string Progress0 = "energy_progressbar";
			public const string Progress1 = "bar1/Progress Bar";
			public const string Progress2 = "bar2/Progress Bar";

			public const string ProgressEffect0 = "energy_progressbar_thumb";
			public const string ProgressEffect1 = "bar1/progressbar_thumb";
			public const string ProgressEffect2 = "bar2/progressbar_thumb";

			public const string CooldownSprite = "cooldown_sprite";
			public const string CooldownLabel = "countdown_label";

			public const string CooldownTextureContainer = "countdown_sprite";
			
			public const string LightSprite = "light";
		}

		#endregion Layout
	}
}
