/*
 * Static entry points, marked with WrappableAttribute, that show, hide or query pet-detail UI
 * controllers through GameUIControllerManager. Each Switch method fetches its controller by type.
 * If that controller has not been initialised, it passes the flag to LoadOrShowController;
 * otherwise it sets Visible directly. When no controller of that type is registered, every method
 * does nothing and returns 0, or false for the visibility queries. The int-returning methods
 * return 0 in every case, so callers cannot tell from the result whether anything happened.
 */
using Client;
using Client.UI.Controller;
using Client.UI.Window;
using LanraRel;
using Lua;
using System.Linq.Expressions;
using Unique;

namespace Client
{
    [WrappableAttribute]
    public static class UIPetDetailCS
    {
        /// <summary>
        /// For example, a first call with true on an uninitialised controller goes through
        /// LoadOrShowController(true); later calls only flip Visible.
        /// </summary>
        public static int SwitchUIPetInfoBrief(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoBriefController>() is UIPetInfoBriefController controller)
            {
                // Before initialisation the controller is routed through LoadOrShowController
                // instead of having Visible set, since the window may not exist yet.
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoBriefController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            // Returns 0 whether or not the controller was found or changed.
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the detail controller, which PlayPetUpEffect
        /// also targets.
        /// </summary>
        public static int SwitchUIPetInfoDetail(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoDetailController>() is UIPetInfoDetailController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoDetailController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the mutate controller.
        /// </summary>
        public static int SwitchUIPetInfoMutate(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoMutateController>() is UIPetInfoMutateController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoMutateController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the reborn controller.
        /// </summary>
        public static int SwitchUIPetInfoReborn(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoRebornController>() is UIPetInfoRebornController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoRebornController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the upgrade controller, whose open state
        /// IsUIPetInfoUpGradeVisible reports.
        /// </summary>
        public static int SwitchUIPetInfoUpGrade(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpGradeController>() is UIPetInfoUpGradeController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoUpGradeController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the one-key upgrade controller.
        /// </summary>
        public static int SwitchUIPetInfoUpGradeOneKey(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpGradeOneKeyController>() is UIPetInfoUpGradeOneKeyController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoUpGradeOneKeyController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Shows or hides the upgrade result controller; CouldOpenUpGradeResult separately marks
        /// that controller as allowed to open.
        /// </summary>
        public static int SwitchUIPetInfoUpGradeResult(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpGradeResultController>() is UIPetInfoUpGradeResultController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoUpGradeResultController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the level-up controller, whose open state
        /// IsUIPetInfoUpLevelVisible reports.
        /// </summary>
        public static int SwitchUIPetInfoUpLevel(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpLevelController>() is UIPetInfoUpLevelController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoUpLevelController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same load-or-toggle pattern for the star-up controller.
        /// </summary>
        public static int SwitchUIPetInfoUpStar(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpStarController>() is UIPetInfoUpStarController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoUpStarController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Shows or hides the star-up result controller; CouldOpenUpStarResult separately marks it
        /// as allowed to open.
        /// </summary>
        public static int SwitchUIPetInfoUpStarResult(bool active)
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpStarResultController>() is UIPetInfoUpStarResultController controller)
            {
                if (!controller.Inited)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetInfoUpStarResultController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the Switch methods, this never loads the controller; it only calls CouldOpen on
        /// whatever instance is registered.
        /// </summary>
        public static int CouldOpenUpGradeResult()
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpGradeResultController>() is UIPetInfoUpGradeResultController controller)
            {
                controller.CouldOpen();
            }
            return 0;
        }

        public static int CouldOpenUpStarResult()
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpStarResultController>() is UIPetInfoUpStarResultController controller)
            {
                controller.CouldOpen();
            }
            return 0;
        }

        /// <summary>
        /// Forwards the effect request to the detail controller, if one is registered.
        /// </summary>
        public static int PlayPetUpEffect()
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoDetailController>() is UIPetInfoDetailController controller)
            {
                controller.PlayPetUpEffect();
            }

            return 0;
        }

        /// <summary>
        /// Reports the controller's own IsOpen result and false when no controller is registered,
        /// so a missing controller reads as closed.
        /// </summary>
        public static bool IsUIPetInfoUpGradeVisible()
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpGradeController>() is UIPetInfoUpGradeController controller)
            {
                return controller.IsOpen();
            }

            return false;
        }

        /// <summary>
        /// Works like IsUIPetInfoUpGradeVisible, but for the level-up controller.
        /// </summary>
        public static bool IsUIPetInfoUpLevelVisible()
        {
            if (GameUIControllerManager.Instance.GetController<UIPetInfoUpLevelController>() is UIPetInfoUpLevelController controller)
            {
                return controller.IsOpen();
            }
            return false;
        }
    }
}
