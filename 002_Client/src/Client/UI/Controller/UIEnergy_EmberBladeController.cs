/*
 * Each frame, while SetPlayer has bound a player and the window exists, passes the player's magic
 * point ratio (Value over Max) to the ember blade window and advances its animations. Disposal
 * drops the player, so later ticks do nothing.
 */
using UnityEngine;

using Client.UI.Window;

using Client.Character;

namespace Client.UI.Controller
{
	public class UIEnergy_EmberBladeController : Unique.UIEngine.UIController<UIEnergy_EmberBladeWindow, UIEnergy_EmberBladeController>, IUIEnergyController
	{
		public UIEnergy_EmberBladeController ()
		{
		}

		protected override string _WindowResource
		{
			get { return "Fulldocks_Boss_07, Fulldocks_Boss_08, Fulldocks_Boss_09, Fulldocks_Boss_10, Fulldocks_Boss_11, Fulldocks_Boss_12, Fulldocks_Boss_13, Fulldocks_Boss_14, Fulldocks_Boss_15, Fulldocks_Boss_16, Fulldocks_Boss_17, Fulldocks_Boss_18"; }
		}
		
		protected override void _OnDisposeImpl ()
		{
			_player = null;
		}
		
		public override void Tick (float deltaTime)
		{
			if (_window != null && _player != null) {
				var mp = _player.GetCharacterData().MagicPoint;
				_window.SetMpProgress (mp.Value / mp.Max);
				
				_window.Tick (deltaTime);
			}
		}

		public void SetPlayer(Player player)
		{
			_player = player;
		}

		private Player _player;
	}
}
