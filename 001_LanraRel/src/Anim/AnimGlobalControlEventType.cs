/*
 * Global control event codes from 45056 (0xB000). The six members from ShowIrrelevantCharacter
 * onward run from 45120 to 45125 with no gap.
 */
namespace Anim
{
	public enum AnimGlobalControlEventType
	{
		GlobalControlEventNone = 45056,
		GlobalControlEventSwitchScene = 45072,
		GlobalControlEventPlay2DSound = 45088,
		GlobalControlEventStop2DSound,
		GlobalControlEventPlayBGM = 45104,
		GlobalControlEventStopBGM,
		GlobalControlEventShowIrrelevantCharacter = 45120,
		GlobalControlEventHideIrrelevantCharacter,
		GlobalControlEventMuteGameAudio,
		GlobalControlEventUnMuteGameAudio,
		GlobalControlEventIngameMusicUnMuteAudio,
		/// <summary>
		/// Is 45125, the last global control event code.
		/// </summary>
		GlobalControlEventTouchSense
	}
}
