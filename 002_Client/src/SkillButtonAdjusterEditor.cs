/*
 * Window component that on Start reads its MBUIManifest from the same object, looks up the A, B, X
 * and Y buttons by resource ID, and passes them singly to a Client.UI.Window.SkillButtonAdjuster;
 * Update then forwards to that adjuster's Update.
 */
using UnityEngine;

public class SkillButtonAdjusterEditor : Unique.UIEngine.UIWindowBase
{
    [SerializeField]
    Client.UI.Window.SkillButtonAdjuster _adjuster;


    public SkillButtonAdjusterEditor()
    {
    }

    public void Start()
    {
        this._uiManifest = base.GetComponent(typeof(Unique.UIEngine.MBUIManifest)) as Unique.UIEngine.MBUIManifest;

        UIButton btn_A = this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_A);
        UIButton btn_B = this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_B);
        UIButton btn_X = this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_X);
        UIButton btn_Y = this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_Y);


        _adjuster = new Client.UI.Window.SkillButtonAdjuster(btn_A, btn_B, btn_X, btn_Y);
    }

    void Update()
    {
        // Relies on Start having created _adjuster.
        _adjuster.Update();
    }
}
