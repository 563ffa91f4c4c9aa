using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using Unique.UIEngine;

/// <summary>
/// Derives from UIWindowBase directly, with no controller pairing; all four lifecycle hooks are
/// empty.
/// </summary>
public class UISubExampleWindow : UIWindowBase
{
    //when UIWindow init , the function will be called once
    protected override void _InitialiseImpl()
    {}

    //when UIWindow dispose , the function will be called once
    protected override void _DisposeImpl()
    {}

    //when UI show, the function will be called once
    protected override void _OnShowImpl()
    {}

    //when UI hide, the function will be called once
    protected override void _OnHideImpl()
    {}
}
