/*
 * One storyboard state: it reports its StoryBoardStateEnum, ticks, and has enter and exit hooks.
 */
namespace Anim
{
	public interface IStoryBoardState
	{
		StoryBoardStateEnum GetStateEnum();
		void Tick(float deltaTime);
		void OnEnter();
		void OnExit();
	}
}
