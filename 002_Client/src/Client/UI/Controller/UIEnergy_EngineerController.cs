/*
 * Works out the engineer's overload state from the player each frame and keeps the window in step
 * with it. The overload mark status takes precedence, and otherwise a full magic point bar means
 * overloaded. Tick compares this with the cached _overloadStatus. On a change it restarts or
 * clears the countdown, lowers magic points where needed and notifies the window. It then feeds
 * the bar either the magic point ratio or the countdown fraction. The window's button calls
 * CastOverloadSkill. The three constants keep their constructor defaults until load replaces them
 * from the client config.
 */
using UnityEngine;

using Client.UI.Window;

using Client.Character;
using Metadata;

using Unique;
using Unique.Skill;

namespace Client.UI.Controller
{
	public class UIEnergy_EngineerController : Unique.UIEngine.UIController<UIEnergy_EngineerWindow, UIEnergy_EngineerController>, IUIEnergyController
	{
		/// <summary>
		/// _GetOverloadStatus checks the states in reverse order: a present mark gives
		/// OverloadSkillCast before a full bar is tested.
		/// </summary>
		public enum OverloadStatus : int
		{
			NotOverloaded = 0,
			Overloaded,
			OverloadSkillCast
		}

		public UIEnergy_EngineerController ()
		{
			// Defaults only. _OnLoadImpl calls _ReadConstants, which overwrites all three from
			// ClientConfig.overloadConfig.
			kOverloadStatusKey = "skill_engineerOverload";
			kOverloadSkillID = 170201;
			kOverloadDuration = 10f;
		}
		
		protected override string _WindowResource
		{
			get { return "Fulldocks_Boss_07, Fulldocks_Boss_08, Fulldocks_Boss_09, Fulldocks_Boss_10, Fulldocks_Boss_11, Fulldocks_Boss_12, Fulldocks_Boss_13, Fulldocks_Boss_14, Fulldocks_Boss_15, Fulldocks_Boss_16, Fulldocks_Boss_17, Fulldocks_Boss_18"; }
		}

		protected override void _OnLoadImpl ()
		{
			// Read before the first status check, so the mark key used is the configured one.
			_ReadConstants();

			_overloadStatus = _GetOverloadStatus ();
			if (_window != null) {
				_window.InitWindowStatus(_overloadStatus);
			}
		}

		protected override void _OnDisposeImpl ()
		{
			_player = null;
		}

		protected override void _OnShowImpl ()
		{
			// Recomputed on show, so the window starts from the player's current state and not
			// from the one cached before it was hidden.
			_overloadStatus = _GetOverloadStatus ();
			if (_window != null) {
				_window.InitWindowStatus(_overloadStatus);
			}
			
			base._OnShowImpl ();
		}

		public void CastOverloadSkill()
		{
			if (_player == null) {
				Console.Error.WriteLine("Player cannot be null.");
				return;
			}

			var currentSkillID = _player.GetSkillProcessor().CurrentSkillID;
			// 0 means no skill in progress. Any other running skill is interrupted before the
			// overload skill is created and cast.
			if (currentSkillID != 0) {
				_player.InterruptSkill(currentSkillID, true);
			}

			_player.CreateSkill(kOverloadSkillID, 0);
			_player.CastSkill (kOverloadSkillID);
		}

		public override void Tick (float deltaTime)
		{
			if (_player == null)
				return;
			if (_window == null)
				return;

			var newStatus = _GetOverloadStatus();
			if (newStatus != _overloadStatus) {
				// reset overload skill countdown
				if (newStatus == OverloadStatus.OverloadSkillCast || _overloadStatus == OverloadStatus.OverloadSkillCast) {
					// Entering OverloadSkillCast restarts the countdown at kOverloadDuration, and
					// leaving it sets the countdown to 0. Changes between the other two states
					// leave it untouched.
					_overloadTimeLeft = newStatus == OverloadStatus.OverloadSkillCast ? kOverloadDuration : 0f;
				}

				// ChangeMagicPointValue(-100) runs on any fall back to NotOverloaded, and also
				// when the mark ends while the bar is still full. In that second case the state
				// goes straight from OverloadSkillCast to Overloaded.
				if (newStatus == OverloadStatus.NotOverloaded
				    || (_overloadStatus == OverloadStatus.OverloadSkillCast && newStatus == OverloadStatus.Overloaded)) {
					Console.WriteLine("Set MP to 100 by resetting by -100");
					_player.ChangeMagicPointValue(-100f, true, false);
				}

				// apply status
				_overloadStatus = newStatus;
				_window.OnOverloadedStatusChanged(_overloadStatus);
			}

			// update progress
			if (newStatus != OverloadStatus.OverloadSkillCast) {
				var mp = _player.GetCharacterData().MagicPoint;
				_window.UpdateProgress(mp.Value / mp.Max);
			} else {
				_overloadTimeLeft = Mathf.Max (0f, _overloadTimeLeft - deltaTime);
				_window.UpdateProgress (_overloadTimeLeft / kOverloadDuration);
			}

			// animations
			_window.Tick(deltaTime);
		}


		public void SetPlayer(Player player)
		{
			_player = player;
		}

		private OverloadStatus _GetOverloadStatus()
		{
			if (_IsOverloadSkillStatusExists ())
				return OverloadStatus.OverloadSkillCast;
			if (_IsOverloaded ())
				return OverloadStatus.Overloaded;
			return OverloadStatus.NotOverloaded;
		}

		private bool _IsOverloaded ()
		{
			if (_player == null)
				return false;
			var mp = _player.GetCharacterData().MagicPoint;
			// Overloaded as soon as Value reaches Max. A Value above Max also counts.
			return mp.Value >= mp.Max;
		}

		private bool _IsOverloadSkillStatusExists ()
		{
			if (_player == null)
				return false;
			return _player.GetMarkStatus(kOverloadStatusKey);
		}

		private void _ReadConstants ()
		{
			var overloadConfig = MetadataManager.Instance.GetConfig<ClientConfig> (false).overloadConfig;
			kOverloadStatusKey = overloadConfig.overloadStatusKey;
			kOverloadSkillID = overloadConfig.overloadSkillID;
			kOverloadDuration = overloadConfig.overloadDuration;
		}

		private string kOverloadStatusKey;
		private int kOverloadSkillID;
		private float kOverloadDuration;

		/// <summary>
		/// Seconds left in the cast countdown. It is only read while the status is
		/// OverloadSkillCast.
		/// </summary>
		private float _overloadTimeLeft;

		private Player _player;

		private OverloadStatus _overloadStatus;
	}
}
