/*
 * Play control codes from 40960 (0xA000); Stop is 40977 and Goto is 40978.
 */
namespace Anim
{
	public enum AnimPlayControlEventType
	{
		PlayControlEventNone = 40960,
		PlayControlEventPause = 40976,
		PlayControlEventStop,
		PlayControlEventGoto
	}
}
