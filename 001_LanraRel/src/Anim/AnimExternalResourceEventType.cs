/*
 * External-resource event codes from 20480 (0x5000), in pairs within each multiple of 16; for
 * example, Hide is 20497 and Stop3DSound is 20529.
 */
namespace Anim
{
	public enum AnimExternalResourceEventType
	{
		ExternalResourceEventNone = 20480,
		ExternalResourceEventShow = 20496,
		ExternalResourceEventHide,
		ExternalResourceEventAttach = 20512,
		ExternalResourceEventDetach,
		ExternalResourceEventPlay3DSound = 20528,
		ExternalResourceEventStop3DSound,
		ExternalResourceEventPlayAction = 20544,
		ExternalResourceEventPlayQueuedAction,
		ExternalResourceEventShowShadow = 20560,
		ExternalResourceEventHideShadow
	}
}
