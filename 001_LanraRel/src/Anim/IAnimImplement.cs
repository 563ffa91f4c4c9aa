/*
 * Common contract for animation units: an ID, visibility, the backing GameObject, and the Init,
 * Tick, Destroy and Finish calls.
 */
using UnityEngine;
namespace Anim
{
	public interface IAnimImplement
	{
		int ID
		{
			get;
		}
		bool Visible
		{
			get;
			set;
		}
		GameObject UnityGameObject
		{
			get;
		}
		void Init(StoryBoard storyBoard);
		void Tick(float deltaTime);
		void Destroy();
		void Finish();
	}
}
