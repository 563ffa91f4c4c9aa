using UnityEngine;

namespace Unique
{
	/// <summary>
	/// Null-safe Transform lookups.
	/// </summary>
	public static class ExtendedTransform
	{
		/// <summary>
		/// The descendant named name (or reached by the path name), searched depth first below
		/// transform; null when transform is null or nothing matches.
		/// </summary>
		public static Transform DeepFindEx(this Transform transform, string name)
		{
			if (null == transform || string.IsNullOrEmpty(name))
			{
				return null;
			}

			Transform found = transform.Find(name);
			if (null != found)
			{
				return found;
			}

			for (int i = 0; i < transform.childCount; i++)
			{
				found = transform.GetChild(i).DeepFindEx(name);
				if (null != found)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// The names from the root down to transform joined by '/', the path GameObject.Find
		/// takes; null when transform is null.
		/// </summary>
		public static string GetFindPathEx(this Transform transform)
		{
			if (null == transform)
			{
				return null;
			}
			return null == transform.parent ? transform.name : transform.parent.GetFindPathEx() + "/" + transform.name;
		}
	}
}
