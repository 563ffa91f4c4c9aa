/*
 * Window component that on Start gathers A, the B and C buttons and the X, Y and Z buttons by
 * resource ID into the lists the VirtualJoystickController adjuster takes, then hands every Update
 * to that adjuster.
 */
using UnityEngine;
using System.Collections.Generic;
using Unique.UIEngine;

public class SkillButtonAdjusterEditor2 : Unique.UIEngine.UIWindowBase
{
    [SerializeField]
    Client.VirtualJoystickController.SkillButtonAdjuster _adjuster;


    public SkillButtonAdjusterEditor2()
    {
    }

    public void Start()
    {
        this._uiManifest = base.GetComponent(typeof(Unique.UIEngine.MBUIManifest)) as Unique.UIEngine.MBUIManifest;
        List<UIButton> list_bc = new List<UIButton>();
        List<UIButton> list_xyz = new List<UIButton>();

        UIButton btn_A = this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_A);

        // List order sets the layout: B and X become the first buttons nearest the datum point, C
        // and Z the outer ones; lookups are added unchecked because the adjuster drops nulls.
        list_bc.Add(this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_B));
        list_bc.Add(this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_C));
        list_xyz.Add(this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_X));
        list_xyz.Add(this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_Y));
        list_xyz.Add(this._GetControlByResourceID<UIButton>(Client.UI.Window.UISkillButtonWindow.Layout.Button_Z));


        _adjuster = new Client.VirtualJoystickController.SkillButtonAdjuster(btn_A, list_bc, list_xyz);
    }

    void Update()
    {
        _adjuster.Update();
    }
}
