/*
 * Storyboard states in declaration order, from Init as 0 to Finished as 10.
 */
namespace Anim
{
	public enum StoryBoardStateEnum
	{
		Init,
		ReadyToPlay,
		Playing,
		Paused,
		BeginFade,
		InFadeLoad,
		ImmediateLoad,
		EndFade,
		BeginCameraTransition,
		EndCameraTransition,
		Finished
	}
}
