/*
 * Action that hands the descriptor's script path and argument to ScriptRunner.Run and completes as
 * soon as that call returns.
 */
namespace Unique.StageUnits
{
    using System.Runtime.CompilerServices;
    using Unique.AIEngine;

    public class RunScript : ActionBase<Metadata.RunScriptDescriptor>
    {
        public RunScript()
        {
        }

        protected override void _OnStart()
        {
            ScriptRunner.Instance.Run(base._descriptor.scriptPath, true, base._descriptor.argument);
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
