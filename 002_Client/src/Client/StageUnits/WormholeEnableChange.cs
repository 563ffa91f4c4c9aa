/*
 * Action that sets its owner wormhole's Enable flag from the descriptor and completes immediately.
 */
namespace Client.StageUnits
{
    using Unique;
    using System.Runtime.CompilerServices;

    public class WormholeEnableChange : ActionBase<Metadata.WormholeEnableChangeDescriptor>
    {
        public WormholeEnableChange()
        {
        }

        protected override void _OnStart()
        {
            // The owner must be a WormholeUnit; the as cast gives null for any other owner.
            Unique.StageUnits.WormholeUnit unit = _owner as Unique.StageUnits.WormholeUnit;
            unit.Enable = this._descriptor.enable;
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
