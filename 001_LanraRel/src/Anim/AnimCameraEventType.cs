/*
 * Camera event codes from 24576 (0x6000), one group per multiple of 16; Disable is 24593 and
 * Detach is 24625.
 */
namespace Anim
{
	public enum AnimCameraEventType
	{
		CameraEventNone = 24576,
		CameraEventEnable = 24592,
		CameraEventDisable,
		CameraEventShake = 24608,
		CameraEventAttach = 24624,
		CameraEventDetach
	}
}
