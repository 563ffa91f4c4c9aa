/*
 * Binds the pet grade-up window to its prefab path and forwards each Tick to that window while it
 * exists; the lifecycle overrides only defer to the base controller.
 */
using Metadata;

using Unique.UIEngine;

using Window = Client.UI.Window.UIPetInfoUpGradeWindow;


namespace Client.UI.Controller
{
	public class UIPetInfoUpGradeController : UIController<Window.UIPetInfoUpGradeWindow, UIPetInfoUpGradeController>
	{

		protected override string _WindowResource { get { return "Prefabs/UI/Pet/PetInfo_gradeUp"; } }

		protected override void _OnLoadImpl()
		{
			base._OnLoadImpl();
		}

		protected override void _OnDisposeImpl()
		{
			base._OnDisposeImpl();
		}

		protected override void _OnShowImpl()
		{
			base._OnShowImpl();
		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
		}

		public override void Tick(float deltaTime)
		{
			if (_window != null)
			{
				_window.Tick(deltaTime);
			}
		}

		public bool IsOpen()
		{
			// False both before the window is created and while it exists but reports itself
			// closed.
			return _window != null && _window.IsOpen();
		}
	}
}
