/*
 * Wraps common Component and GameObject lookups so that a null or destroyed receiver gives null or
 * does nothing instead of throwing, and adds a get-or-add for a component type.
 */
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// Null-safe Component helpers that act on the component's GameObject.
	/// </summary>
	public static class ExtendedComponent
	{
		/// <summary>
		/// Acts on the whole GameObject, so sibling components are shown or hidden with it.
		/// </summary>
		public static void SetActiveEx(this Component component, bool value)
		{
			if (null != component)
			{
				component.gameObject.SetActive(value);
			}
		}

		public static Component GetComponentEx(this Component component, System.Type type)
		{
			return null != component ? component.GetComponent(type) : null;
		}

		public static T GetComponentEx<T>(this Component component) where T : Component
		{
			return null != component ? component.GetComponent<T>() : null;
		}

		/// <summary>The object's T, added first when it has none.</summary>
		public static T SetDefaultComponentEx<T>(this GameObject go) where T : Component
		{
			T component = go.GetComponent<T>();
			// AddComponent runs only when no T is found, so repeated calls return the same
			// component.
			return null != component ? component : go.AddComponent<T>();
		}

		public static T GetComponentInParentEx<T>(this Component component) where T : Component
		{
			return null != component ? component.GetComponentInParent<T>() : null;
		}

		public static T GetComponentInParentEx<T>(this GameObject go) where T : Component
		{
			return null != go ? go.GetComponentInParent<T>() : null;
		}
	}
}
