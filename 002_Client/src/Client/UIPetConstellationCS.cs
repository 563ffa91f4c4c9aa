/*
 * A static bridge, exposed to Lua, that opens and closes the pet constellation windows and
 * broadcasts exchange-mode changes. Each Switch method looks up its controller in
 * GameUIControllerManager and does nothing if none is registered. A controller that is not yet
 * initialised is loaded through LoadOrShowController, and an initialised one only has its Visible
 * flag set. Windows that need parameters get them through Open inside a callback passed to that
 * load, so parameters arrive only on the first load with active true. SetExchangeMode passes a
 * flag to every handler added through OnSetExchangeMode.
 */
using System;
using Client;
using Client.UI.Controller;
using Unique.Web;

namespace Client
{
    [Lua.Wrappable]
    public class UIPetConstellationCS
    {
        public UIPetConstellationCS()
        {
        }

        /// <summary>
        /// Backing store for OnSetExchangeMode. It is null while no handler is attached, which is
        /// why SetExchangeMode checks it before calling.
        /// </summary>
        private static Action<bool> _onSetExchangeMode;

        /// <summary>
        /// The explicit accessors keep subscribers in the static field so this class can raise the
        /// event itself from SetExchangeMode. Removing a handler that was never added leaves the
        /// list unchanged.
        /// </summary>
        public static event Action<bool> OnSetExchangeMode
        {
            add
            {
                _onSetExchangeMode += value;
            }
            remove
            {
                _onSetExchangeMode -= value;
            }
        }

        /// <summary>
        /// 开启大星座设置菜单
        /// </summary>
        /// <param name="active"></param>
        public static int SwitchUIPetConstellationGraph(bool active)
        {
            UIPetConstellationGraphController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationGraphController>();
            // If the manager has no such controller, the call returns without loading or showing
            // anything.
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // On the first call the manager loads the window and applies active. After
                    // initialisation, later calls skip loading and only toggle visibility.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationGraphController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }

            // Always 0, whether or not a window changed, so the return value tells callers nothing
            // about the outcome.
            return 0;
        }

        /// <summary>
        /// 开启大星座详细界面
        /// </summary>
        /// <param name="active"></param>
        public static int SwitchUIPetConstellationGraphDetail(bool active)
        {
            UIPetConstellationGraphDetailController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationGraphDetailController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationGraphDetailController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationMainStar(bool active, int petCareer)
        {
            UIPetConstellationMainStarController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationMainStarController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // The callback captures controller, active and petCareer. Open runs only when
                    // showing, so a hide request during the first load never fills the window. The
                    // int is cast to PetCareerEnum without a range check, so any value is passed
                    // through.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationMainStarController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer);
                        }
                    });
                }
                else
                {
                    // Once initialised, Open is not called again. A different petCareer is ignored
                    // here, and the window keeps the data it was last opened with.
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationMainStarPreview(bool active, int petCareer)
        {
            UIPetConstellationMainStarPreviewController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationMainStarPreviewController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // Same first-load rule as the main star window: petCareer reaches the preview
                    // only through this callback.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationMainStarPreviewController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer);
                        }
                    });
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationMainStarResult(bool active)
        {
            UIPetConstellationMainStarResultController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationMainStarResultController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // The result window takes no parameters, so it is loaded without a callback
                    // and receives no Open call.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationMainStarResultController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationViceStar(bool active, int petCareer, int viceStarPosition)
        {
            UIPetConstellationViceStarController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationViceStarController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // Both petCareer and viceStarPosition are forwarded to Open. The position is
                    // passed unchecked, so the controller must cope with any int.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationViceStarController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer, viceStarPosition);
                        }
                    });
                }
                else
                {
                    // Later calls with another career or position only change visibility and do
                    // not reopen the window with the new values.
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationViceStarPreview(bool active, int petCareer, int viceStarPosition)
        {
            UIPetConstellationViceStarPreviewController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationViceStarPreviewController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationViceStarPreviewController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer, viceStarPosition);
                        }
                    });
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationViceStarResult(bool active)
        {
            UIPetConstellationViceStarResultController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationViceStarResultController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // Loaded like the main star result window: no callback and no parameters.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationViceStarResultController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationViceStarExchange(bool active, int petCareer1, int viceStarPosition1, int petCareer2, int viceStarPosition2)
        {
            UIPetConstellationViceStarExchangeController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationViceStarExchangeController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // The two career and position pairs are forwarded in order, first pair then
                    // second. Swapping the arguments swaps the roles the window gives them.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationViceStarExchangeController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer1, viceStarPosition1, (PetCareerEnum)petCareer2, viceStarPosition2);
                        }
                    });
                }
                else
                {
                    // The pairs are used only on first load, and a later exchange request with
                    // other stars just toggles visibility.
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationPeerSkill(bool active, int petCareer, int viceStarPosition1, int viceStarPosition2)
        {
            UIPetConstellationPeerSkillController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationPeerSkillController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // One career with two vice star positions. The cast and first-load-only rules
                    // match the other parameterised windows.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationPeerSkillController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer, viceStarPosition1, viceStarPosition2);
                        }
                    });
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int SwitchUIPetConstellationPeerSkillUnlock(bool active, int petCareer, int viceStarPosition1, int viceStarPosition2)
        {
            UIPetConstellationPeerSkillUnlockController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationPeerSkillUnlockController>();
            if (null != controller)
            {
                if (!controller.Inited)
                {
                    // Same argument order as the peer skill window, forwarded only when showing on
                    // first load.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetConstellationPeerSkillUnlockController>(active, delegate()
                    {
                        if (active)
                        {
                            controller.Open((PetCareerEnum)petCareer, viceStarPosition1, viceStarPosition2);
                        }
                    });
                }
                else
                {
                    controller.Visible = active;
                }
            }

            return 0;
        }

        public static int CouldOpenUpgradeMainStarResult()
        {
            UIPetConstellationMainStarResultController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationMainStarResultController>();
            if (null != controller)
            {
                // Only forwards to a controller that is already registered, and unlike the Switch
                // methods it never starts a load.
                controller.CouldOpen();
            }

            return 0;
        }

        public static int CouldOpenUpgradeViceStarResult()
        {
            UIPetConstellationViceStarResultController controller = GameUIControllerManager.Instance.GetController<UIPetConstellationViceStarResultController>();
            if (null != controller)
            {
                // Mirrors the main star version for the vice star result window.
                controller.CouldOpen();
            }

            return 0;
        }

        public static int ExchangeMainStarPetCareer;

        public static int ExchangeViceStarPosition;

        public static int SetExchangeMode(bool active)
        {
            if (null != _onSetExchangeMode)
            {
                // Handlers run synchronously in the order they were added, each receiving active.
                // If one throws, the rest do not run.
                _onSetExchangeMode(active);
            }

            return 0;
        }
    }
}
