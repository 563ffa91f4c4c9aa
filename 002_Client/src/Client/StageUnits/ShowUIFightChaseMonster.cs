/*
 * Action that passes its descriptor's monster count to the fight UI controller's chase-monster
 * display and completes immediately.
 */
namespace Client.StageUnits
{
    using System.Runtime.CompilerServices;
    using Unique;

    public class ShowUIFightChaseMonster : ActionBase<Metadata.ShowUIFightChaseMonsterDescriptor>
    {
        public ShowUIFightChaseMonster()
        {
        }

        protected override void _OnStart()
        {
            // Requires UIControllerManager.Instance to be set when the action starts;
            // ShowUISequenceText checks for it, this does not.
            Client.UI.Controller.UIFightController controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIFightController>();
            controller.SetChaseMonsterCount(this._descriptor.monsterCount);
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
