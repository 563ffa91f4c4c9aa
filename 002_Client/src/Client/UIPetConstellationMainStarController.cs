/*
 * Controller that ties the UIPetConstellationMainStarWindow resource to its window, passes each
 * frame's tick to the window once it exists, and exposes Open so Lua can show the main-star view
 * for one pet career. Its load, dispose, show and hide overrides only defer to the base class.
 */
using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client
{
    namespace UI
    {
        namespace Controller
        {
            public class UIPetConstellationMainStarController : UIController<UIPetConstellationMainStarWindow, UIPetConstellationMainStarController>
            {
                #region Override

                protected override string _WindowResource
                {
                    get
                    {
                        return "UIPetConstellationMainStarWindow";
                    }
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

                /// <summary>
                /// Ticks are skipped until the window exists, so this is harmless before load.
                /// </summary>
                public override void Tick(float deltaTime)
                {
                    if (_window != null)
                    {
                        _window.Tick(deltaTime);
                    }
                }
                #endregion

                #region For Lua

                /// <summary>
                /// Expects the window to be loaded already, since _window is used here without the
                /// null check that Tick applies.
                /// </summary>
                public void Open(PetCareerEnum mainStarPetCareer)
                {
                    _window.Open(mainStarPetCareer);
                }

                #endregion
            }
        }
    }
}
