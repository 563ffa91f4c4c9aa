/*
 * Copies the descriptor's enable flag onto the owning gadget's EnableChange property and completes
 * immediately.
 */
using Metadata;

namespace Client.StageUnits
{
	public class GadgetEnableChange : Unique.ActionBase<GadgetEnableChangeDescriptor>
	{
		public GadgetEnableChange()
		{
		}

		protected override void _OnStart()
		{
			Gadget gadget = _owner as Gadget;

			gadget.EnableChange = _descriptor.enable;

			_Complete();
		}

		protected override void _PrepareRecycle()
		{
		}
	}
}
