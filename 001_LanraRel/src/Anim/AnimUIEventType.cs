/*
 * UI event codes from 36864 (0x9000); each show/hide pair sits one apart, for example 36896 and
 * 36897.
 */
namespace Anim
{
	public enum AnimUIEventType
	{
		UIEventNone = 36864,
		UIEventSubtitle = 36880,
		UIEventShowUI = 36896,
		UIEventHideUI = 36897,
		UIEventScreenFade = 36912,
		UIEventShowLetterBox = 36928,
		UIEventHideLetterBox = 36929
	}
}
