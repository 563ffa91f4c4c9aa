/*
 * Ties a window type to its controller type: Initialise obtains the ControllerChild from
 * UIControllerManager and then runs the base window setup, and GetController returns that
 * instance.
 */
using UnityEngine;

namespace Unique.UIEngine
{
public class UIWindow <WindowChild, ControllerChild>: UIWindowBase, ILuaWindow
    where WindowChild : UIWindow<WindowChild, ControllerChild>
    where ControllerChild : UIController<WindowChild, ControllerChild>, new ()
{
    #region Fields

    protected ControllerChild _controller;

    #endregion Fields

    #region Constructors

    public UIWindow()
    {}
    #endregion Constructors

    #region Methods

    

    #region ILuaWindow

    public sealed override void Initialise()
    {
        // Set first so that a subclass's _InitialiseImpl, which runs inside base.Initialise, can
        // already use it.
        _controller = UIControllerManager.Instance.GetController<ControllerChild>();
        base.Initialise();
    }
        
    public ILuaController GetController()
    {
        return _controller;
    }
    #endregion ILuaWindow

    #endregion Methods
}
}
