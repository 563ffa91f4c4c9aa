/*
 * Each frame, feeds the doll energy window from the bound player: the magic point ratio (Value
 * over Max), the window's animation tick, and the transformation timer. Tick does nothing until
 * SetPlayer has supplied a player and the window exists, and disposal clears the player so later
 * ticks stop. _transSkillID holds the last transformation skill ID passed on, so the window gets a
 * real ID only when it changes and -1 on other frames.
 */
using UnityEngine;

using Client.UI.Window;

using Client.Character;

using Unique;
using Unique.Skill;

namespace Client.UI.Controller
{
	public class UIEnergy_DollController : Unique.UIEngine.UIController<UIEnergy_DollWindow, UIEnergy_DollController>, IUIEnergyController
	{
		public UIEnergy_DollController ()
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
				// mp
				var mp = _player.GetCharacterData().MagicPoint;
				_window.SetMpProgress (mp.Value / mp.Max);

				_window.Tick (deltaTime);
				
				// transformation time
				var transSkillID = _player.GetTransSkillID ();
				// A qualifying ID different from the last one is passed on once and remembered.
				// Anything else becomes -1, so the window refreshes only the timer. For example, a
				// qualifying 5 seen on three frames is sent as 5, -1, -1. Because 0 always
				// qualifies, dropping back to 0 is reported once.
				if (transSkillID != _transSkillID && _IsTransSkill (transSkillID)) {
					_transSkillID = transSkillID;
				} else {
					transSkillID = -1;
				}
				_window.UpdateTransformation (transSkillID, _player.CurrentTransTime(), _player.CurrentTransTotalTime());
			}
		}

		public void SetPlayer(Player player)
		{
			_player = player;
		}

		/// <summary>
		/// 0 always counts. Any other ID must name a player skill that has a self-transformation
		/// effect lasting more than 0 and less than 300.
		/// </summary>
		private bool _IsTransSkill (int skillID)
		{
			if (skillID == 0)
				return true;
			var skill = _player.GetSkill (skillID, true);
			if (skill == null)
				return false;
			foreach (var ed in skill.Data.EffectData) {
				if (ed.EffectType == EffectType.SelfTransformation
				    && ed.EffectiveTime > 0f && ed.EffectiveTime < 300f) {
					return true;
				}
			}
			return false;
		}
		
		private int _transSkillID;
		private Player _player;
	}
}
