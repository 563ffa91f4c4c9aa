/*
 * Gadget event codes from 28672 (0x7000); Hide follows Show as 28705.
 */
namespace Anim
{
	public enum AnimGadgetEventType
	{
		GadgetEventChangeNone = 28672,
		GadgetEventChangeStatus = 28688,
		GadgetEventShow = 28704,
		GadgetEventHide
	}
}
