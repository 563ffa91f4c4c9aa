/*
 * Loads animation units for a StoryBoard and hands each result to an onLoaded callback as an
 * AnimResource, and also exposes the host API and the game camera. Heroes load either by id or by
 * index with an initialOrder flag, and external resources take a path as well as an id.
 */
using System;
namespace Anim
{
	public interface IAnimResourceFactory
	{
		IAnimAPI API
		{
			get;
		}
		IAnimGameCamera GameCamera
		{
			get;
		}
		void LoadGadget(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded);
		void LoadCamera(StoryBoard storyBoard, Action<AnimResource> onLoaded);
		void LoadStage(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded);
		void LoadHero(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded);
		void LoadHeroAtIndex(StoryBoard storyBoard, int index, bool initialOrder, Action<AnimResource> onLoaded);
		void LoadExternalResource(StoryBoard storyBoard, int id, string path, Action<AnimResource> onLoaded);
		void LoadMonster(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded);
		void LoadNPC(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded);
		void LoadScene(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded);
	}
}
