/*
 * Shows the ember blade magic point bar as a non-inverted UIEnergyProgressBar. It is built from
 * the three bars and three thumb effects named in Layout. The controller calls SetMpProgress and
 * Tick each frame. Every change is animated, rises included.
 */
using Client.UI.Controller;

namespace Client.UI.Window
{
	public class UIEnergy_EmberBladeWindow : Unique.UIEngine.UIWindow<UIEnergy_EmberBladeWindow, UIEnergy_EmberBladeController>
	{
		public UIEnergy_EmberBladeWindow()
		{
		}

		protected override void _InitialiseImpl ()
		{
			// Passing false keeps values as given, so 0.3 from SetMpProgress is stored as 0.3.
			_progressBar = new UIEnergyProgressBar (false,
			                                        _GetControlByResourceID<UIProgressBar>(Layout.Progress0),
			                                        _GetControlByResourceID<UIProgressBar>(Layout.Progress1),
			                                        _GetControlByResourceID<UIProgressBar>(Layout.Progress2),
			                                        _GetControlByResourceID<UnityEngine.Transform>(Layout.ProgressEffect0),
			                                        _GetControlByResourceID<UnityEngine.Transform>(Layout.ProgressEffect1),
			                                        _GetControlByResourceID<UnityEngine.Transform>(Layout.ProgressEffect2)
              );
		}
		
		public void Tick(float deltaTime)
		{
			_progressBar.Tick (deltaTime);
		}
		
		public void SetMpProgress (float value)
		{
			// A value that arrives during a transition sets the masks from _bar0's current value
			// to the new one and restarts the 0.2 second timer.
			_progressBar.SetValue (value, true);
		}

		private UIEnergyProgressBar _progressBar;

		#region Layout
		
		public override System.Type LayoutType
		{
			get { return typeof(Layout); }
		}
		
		/// <summary>
		/// Each path is resolved by _GetControlByResourceID in _InitialiseImpl, and all three
		/// thumbs are toggled together by the progress bar.
		/// </summary>
		[Unique.UIEngine.UILayout]
		public class Layout
		{
			public const string Progress0 = "energy_progressbar";
			public const string Progress1 = "bar1/Progress Bar";
			public const string Progress2 = "bar2/Progress Bar";
			
			public const string ProgressEffect0 = "energy_progressbar_thumb";
			public const string ProgressEffect1 = "bar1/progressbar_thumb";
			public const string ProgressEffect2 = "bar2/progressbar_thumb";
		}
		
		#endregion Layout
	}
}
