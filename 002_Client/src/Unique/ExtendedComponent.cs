using UnityEngine;

namespace Unique
{
	/// <summary>
	/// Null-safe Component helpers that act on the component's GameObject.
	/// </summary>
	public static class ExtendedComponent
	{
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
	}
}
