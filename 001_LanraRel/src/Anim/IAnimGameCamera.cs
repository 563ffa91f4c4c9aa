/*
 * Read-only view of the game camera's pose, field of view, clip planes and background colour, plus
 * Hide, which returns a bool, and Show.
 */
using UnityEngine;
namespace Anim
{
	public interface IAnimGameCamera
	{
		bool Hide();
		void Show();
		Vector3 WorldPosition
		{
			get;
		}
		Quaternion WorldRotation
		{
			get;
		}
		float FieldOfView
		{
			get;
		}
		float Far
		{
			get;
		}
		float Near
		{
			get;
		}
		Color BackgroundColor
		{
			get;
		}
	}
}
