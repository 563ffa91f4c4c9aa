/*
 * Registers open and close handlers for C#-built windows by window name, each a delegate that
 * takes a bool and returns a bool. Lua-defined openers are added from metadata config. Some window
 * names share one controller type and differ only in a setup callback. Others check a system lock,
 * hand off to Lua, or choose a controller from the host player's career. The static Instance
 * creates this manager on first use and installs it as the shared UIControllerManager.
 */
using System;
using Lua;
using LuaInterface;
using Unique.Web;
using Unique.UIEngine;
using Client;
using Client.UI.Controller;
using Client.Character;

/// <summary>
/// 项目的所有 UI Controller Manager.
/// </summary>
public class GameUIControllerManager : ClientUIControllerManager {
    public GameUIControllerManager() {
        // 类型手动创建
        AddUIOpener<UISettingsController>("UISettingsWindow");

        AddUIOpener<UIFightController>("UIFightWindow");

        AddUIOpener("UIFightPetWindow",
            open => open && Client.LuaDelegate.SystemUnlock.CheckSystemLocked("SummonPet", true) ? false : OpenUIByType<UIFightPetController>(open));
        AddUIOpener("UIFightPetTrainingWindow",
            open => open && Client.LuaDelegate.SystemUnlock.CheckSystemLocked("SummonPet", true) ? false : OpenUIByType<UIFightPetController>(open, controller => {
                controller.SetInTraining();
            }));
        AddUIOpener("UIFightSkillWindow",
            open => Instance.OpenUIByType<UIFightController>(open, (controller)=> { controller.IsSkillTrialWindow = true; }));
        AddUIOpener("UIPetsMainWindow", delegate(bool open) {
            // Opening is handed to the Lua function OpenUIPetsMainWindow, while closing hides the
            // C# controller directly.
            if (open) {
                LuaFunction f = LuaManager.Instance.GetLuaFunction(LuaConstants.CoreCoreModuleLuaUIOpenRegist);
                LuaTable t = f.CallFunc("regist").GetObject() as LuaTable;
                LuaFunction fu = t == null ? null : t["OpenUIPetsMainWindow"] as LuaFunction;
                if (fu != null) fu.CallAction();
            } else {
                UIControllerManager.Instance.GetController<UIPetsMainController>().Visible = false;
            }
            return true;
        });
        AddUIOpener("UIMainWindow", delegate(bool open) {
            GameUIControllerManager.Instance.OpenUIByType<UISkillButtonController>(open, controller => {
                // The host player is bound only when the window opens.
                if (open) {
                    controller.SetPlayer(PlayerManager.Instance.GetHostPlayer());
                }
            });
            return true;
        });
        AddUIOpener("UIEnergyWindow", delegate(bool open) {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            // Each supported career maps to its own energy controller, and any other career is
            // only logged. SetPlayer below still runs on UIEnergyController.GetController for that
            // career.
            switch (player.Career) {
                case CareerType.GwHj:
                    GameUIControllerManager.Instance.OpenUIByType<UIEnergy_EmberBladeController>(open);
                    break;
                case CareerType.SfNs:
                    GameUIControllerManager.Instance.OpenUIByType<UIEnergy_KitsuneController>(open);
                    break;
                case CareerType.CfGc:
                    GameUIControllerManager.Instance.OpenUIByType<UIEnergy_EngineerController>(open);
                    break;
                case CareerType.MsCx:
                    GameUIControllerManager.Instance.OpenUIByType<UIEnergy_DollController>(open);
                    break;
                default:
                    Console.Error.WriteLine("错误的职业类型: " + player.Career.ToString());
                    break;
            }
            UIEnergyController.GetController(player.Career).SetPlayer(player);
            return true;
        });
    }

    public static new GameUIControllerManager Instance {
        get {
            // Creates this manager on first access. If the shared instance was set to a different
            // manager type, the cast returns null.
            if (UIControllerManager.Instance == null) {
                UIControllerManager.Instance = new GameUIControllerManager();
            }
            return UIControllerManager.Instance as GameUIControllerManager;
        }
    }

	/// <summary>
	/// 添加lua注册的UI控制器
	/// </summary>
	public override void AddLuaUIOpeners() {
        Metadata.LuaUIOpenersConfig config = Metadata.MetadataManager.Instance.GetConfig<Metadata.LuaUIOpenersConfig>(false);
        // Each config item registers a window name with its UI path and the Lua function that
        // opens it.
        foreach (Metadata.LuaUIOpenersConfig.LuaUIOpenerConfigItem item in config.items) {
            AddUIOpener(item.name, item.uiPath, item.openFunction);
        }
    }
}
