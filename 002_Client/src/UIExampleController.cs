using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using Unique.UIEngine;

/// <summary>
/// Controller half of the example pair; its generic arguments tie it to UIExampleWindow. Every hook
/// is empty.
/// </summary>
public class UIExampleController : Unique.UIEngine.UIController<UIExampleWindow,UIExampleController>
{
    protected override string _WindowResource
    {
        get { return "UIExample"; }
    }

    //when UI show, the function will be called once
    protected override void _OnShowImpl () 
    {}

    //when UI hide, the function will be called once
    protected override void _OnHideImpl()
    {}

    //when UI dispose, the function will be called once
    protected override void _OnDisposeImpl()
    {}
    
    //when load resource finish , the function will be called once
    protected override void _OnLoadImpl()
    {}

    //update data per frame
    public override void Tick(float deltaTime)
    {}
}
