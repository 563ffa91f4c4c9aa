/*
 * Controller for the pet resonance window. It gives the prefab path that the UI engine loads the
 * window from. Its lifecycle overrides only forward to the base class, so all display logic lives
 * in UIPetResonanceWindow.
 */
namespace Client.UI
{
    namespace Controller
    {
        public class UIPetResonanceController :
            Unique.UIEngine.UIController<Window.UIPetResonanceWindow, UIPetResonanceController>
        {
            protected override string _WindowResource
            {
                get { return "Prefab/UI/Window/TheJoyOfPets/UIPetResonanceWindow"; }
            }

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
        }
    }
}
