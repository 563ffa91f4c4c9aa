using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// Null-safe GameObject helpers: a null object is left alone, reads as inactive and has no
	/// components.
	/// </summary>
	public static class ExtendedGameObject
	{
		public static void SetActiveEx(this GameObject go, bool value)
		{
			if (null != go)
			{
				go.SetActive(value);
			}
		}

		public static bool GetActiveSelfEx(this GameObject go)
		{
			return null != go && go.activeSelf;
		}

		public static bool GetActiveInHierarchyEx(this GameObject go)
		{
			return null != go && go.activeInHierarchy;
		}

		public static Component GetComponentEx(this GameObject go, System.Type type)
		{
			return null != go ? go.GetComponent(type) : null;
		}

		/// <summary>
		/// Fills components (cleared first) with the components of go and its children whose type
		/// is named typeName.
		/// </summary>
		public static void GetComponentsInChildrenEx(this GameObject go, string typeName, bool includeInactive, List<Component> components)
		{
			components.Clear();
			if (null == go)
			{
				return;
			}
			foreach (Component c in go.GetComponentsInChildren(typeof(Component), includeInactive))
			{
				if (c.GetType().Name == typeName || c.GetType().FullName == typeName)
				{
					components.Add(c);
				}
			}
		}
	}
}
