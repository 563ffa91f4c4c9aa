using UnityEngine;
namespace Anim
{
	/// <summary>
	/// This is the element type that IAnimAPI.GetMonstersInStage yields.
	/// </summary>
	public struct AnimDisplayInfo
	{
		public int id;
		public int presentId;
		public Vector3 position;
		public Vector3 rotation;
		public string info;
	}
}
