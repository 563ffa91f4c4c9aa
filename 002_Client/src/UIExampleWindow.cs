using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using Unique.UIEngine;
using UnityEngine;

public class UIExampleWindow : UIWindow<UIExampleWindow,UIExampleController>
{
    private UIButton btn1;

    //when UIWindow init , the function will be called once
    protected override void _InitialiseImpl ()
    {
        // If btn1 is not found, the handler hookup below and the unhook at dispose both fail.
        btn1 = this._GetControlByResourceID<UIButton>("btn1");

        UIEventListener.Get(btn1.gameObject).onClick += btn1_onClick;
    }

    //when UIWindow dispose , the function will be called once
    protected override void _DisposeImpl()
    {
        // Removes the same handler added at init, so the listener stops calling into this window.
        UIEventListener.Get(btn1.gameObject).onClick -= btn1_onClick;
    }

    //when UI show, the function will be called once
    protected override void _OnShowImpl () 
    {}

    //when UI hide, the function will be called once
    protected override void _OnHideImpl()
    {}

    void btn1_onClick(GameObject go)
    {
        UnityEngine.Debug.Log ("HelloWorld");
    }
}
