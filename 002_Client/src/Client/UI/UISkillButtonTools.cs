/*
 * Static helpers, wrappable for Lua, that look up the skill button controller and forward one call
 * to it only when it exists and is visible; otherwise each call does nothing.
 */
using Client;
using Unique;

namespace Client.UI
{
    /// <summary>技能栏工具类</summary>
    [Lua.Wrappable]
    public class UISkillButtonTools
    {
        /// <summary>刷新、检查主玩家</summary>
        public static void ResetPlayer()
        {
            var controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UISkillButtonController>();
            if (controller != null && controller.Visible)
            {
                //玩家
                controller.SetPlayer(Character.HostPlayerController.GetHostPlayer());
            }
        }
        
        public static void HidePetCombineSkillButton()
        {
            var controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UISkillButtonController>();
            if (controller != null && controller.Visible)
            {
                // Uses the same existence and visibility check as ResetPlayer before handing off.
                controller.HidePetCombineSkillButton();
            }
        }
    }
}
