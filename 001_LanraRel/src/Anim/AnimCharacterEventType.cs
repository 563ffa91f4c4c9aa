/*
 * Character event codes from 8192 (0x2000). Each related group starts at its own multiple of 16,
 * and a member with no value is one past the member before it.
 */
namespace Anim
{
	public enum AnimCharacterEventType
	{
		CharacterEventNone = 8192,
		CharacterEventMoveStatus = 8208,
		CharacterEventPlayBuiltinAction = 8224,
		/// <summary>
		/// Is 8225, and the queued action on the next line is 8226.
		/// </summary>
		CharacterEventPlayCustomAction,
		CharacterEventPlayQueuedAction,
		CharacterEventShow = 8240,
		CharacterEventHide,
		CharacterEventPlay3DSound = 8256,
		CharacterEventStop3DSound,
		CharacterEventChangeModel = 8272,
		CharacterEventSuicide = 8288,
		CharacterEventTalk = 8304,
		CharacterEventEnableTransControl = 8320,
		CharacterEventDisableTransControl,
		CharacterEventShowShadow = 8336,
		CharacterEventHideShadow,
		CharacterEventShowWeapon = 8352,
		CharacterEventHideWeapon,
		CharacterEventAttach = 8368,
		/// <summary>
		/// Is 8369, the highest character event code.
		/// </summary>
		CharacterEventDetach
	}
}
