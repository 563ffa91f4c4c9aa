/*
 * Editor manager contract: Start on a GameObject, Tick and LateTick with a time delta, and Stop.
 */
using UnityEngine;
namespace Anim
{
	public interface IAnimEditorManager
	{
		void Start(GameObject go);
		void Tick(float deltaTime);
		void LateTick(float deltaTime);
		void Stop();
	}
}
