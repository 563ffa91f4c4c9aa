/*
 * Action that sets the status of one chase-monster entry on the fight UI controller, with the
 * entry picked by the descriptor's index, and completes immediately.
 */
namespace Client.StageUnits
{
    using System.Runtime.CompilerServices;
    using Unique;
    using Unique.UIEngine;

    public class UpdateUIFightChaseMonster : ActionBase<Metadata.UpdateUIFightChaseMonsterDescriptor>
    {
        public UpdateUIFightChaseMonster()
        {
        }

        protected override void _OnStart()
        {
            // Like ShowUIFightChaseMonster, this needs the controller manager to be available when
            // the action starts.
            Client.UI.Controller.UIFightController controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIFightController>();
            controller.UpdateChaseMonsterStatus(this._descriptor.index, this._descriptor.status);
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
