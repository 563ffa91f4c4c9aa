/*
 * Controller for the boss name banner. It keeps the last name, skill, effect type and screen
 * position as properties so the window can apply them when shown. Each change is pushed to the
 * window at once if the window already exists.
 */
using UnityEngine;
using Client;
using Client.UI;
using Client.Character;
using Metadata;
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;

namespace Client.UI.Controller
{
	public class UIBossNameController : UIController<UIBossNameWindow, UIBossNameController>
	{
		public UIBossNameController() {
		}

		protected override string _WindowResource
		{
			get
			{
				return "UI/DialogV2/Common/UIBossName";
			}
		}

		/// <summary>
		/// Read back by the window in its show handler.
		/// </summary>
		public string Name { get; private set; }
		public string Skill { get; private set; }
		public int GFXType { get; private set; }
		public Vector2 Pos { get; private set; }
		
		protected override void _OnShowImpl()
		{
			base._OnHideImpl();
		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
		}

		public override void Tick(float deltaTime)
		{
			
		}

		public void SetNameSkill(string name, string skill, int gfxType)
		{
			Name = name;
			Skill = skill;
			GFXType = gfxType;
			if (_window != null)
			{
				_window.SetNameSkill(name, skill, gfxType);
			}
		}

		public void SetScreenPosition(Vector2 pos)
		{
			Pos = pos;
			if (_window != null)
			{
				_window.SetScreenPosition(pos);	
			}
		}
	}
}
