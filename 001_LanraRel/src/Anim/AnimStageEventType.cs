/*
 * Stage event codes; the only one is the empty code, 4096 (0x1000).
 */
namespace Anim
{
	public enum AnimStageEventType
	{
		StageEventNone = 4096
	}
}
