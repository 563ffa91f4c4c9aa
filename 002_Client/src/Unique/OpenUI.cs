/*
 * Action that passes a UI name and the descriptor's open flag to
 * GameUIControllerManager.OpenUIByName and then completes.
 */
namespace Unique
{
    using System;
    using System.Runtime.CompilerServices;

    public class OpenUI : ActionBase<Metadata.OpenUIDescriptor>
    {
        public OpenUI()
        {
        }

        protected override void _OnStart()
        {
            // A null or empty name logs an error and interrupts the action instead of completing
            // it.
            if (string.IsNullOrEmpty(this._descriptor.uiName))
            {
                global::Console.Error.WriteLine(@"OpenUI Action ""uiName"" can't be Empty, Invalid uiName = " + this._descriptor.uiName);
                this._Interrupt();
            }
            else
            {
                GameUIControllerManager.Instance.OpenUIByName(this._descriptor.uiName, this._descriptor.open);
                this._Complete();
            }
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
