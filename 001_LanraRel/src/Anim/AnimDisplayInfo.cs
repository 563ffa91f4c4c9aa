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
		/// <summary>
		/// The unit's id within its stage, and its display name.
		/// </summary>
		public int InstanceId;
		public string Name;
	}
}
