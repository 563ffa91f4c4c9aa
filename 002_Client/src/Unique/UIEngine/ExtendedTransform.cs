/*
 * Extension methods on Transform that do nothing, or return null or false, when the transform is
 * null, so callers can use them without checks first. They cover the active state, looking up a
 * component by type name, and detaching from the parent.
 */
using System;
using Unique.UIEngine;
using UnityEngine;

namespace Unique.UIEngine
{
    [Lua.Wrappable]
    public static class ExtendedTransform
    {
        #region Object Info
		public static void SetActiveEx(this Transform control, bool value)
        {
            if (null != control)
            {
                control.gameObject.SetActive(value);
            }
        }

        public static bool GetActiveEx(this Transform control)
        {
            // False for a null transform; otherwise the object's own activeSelf flag, which stays
            // true even when an inactive parent hides the object.
            return null != control && control.gameObject.activeSelf;
        }
        #endregion

        #region Component
        /// <summary>
        /// Resolves the target with DeepFindEx(name) and then asks it for the component of the
        /// given type name; the result is null when no target is found, when the type name is null
        /// or empty, or when the target has no such component.
        /// </summary>
        public static Component GetComponentEx(this Transform transform, string typeName, string name)
        {
			Transform target = transform.DeepFindEx(name);
            if (null == target || string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            Component result = target.GetComponent(typeName);
            if (result == null)
            {
                return null;
            }
            return result;
        }

        public static Component GetComponentEx(this Transform transform, string typeName)
        {
            if (null != transform)
            {
                Component result = transform.GetComponent(typeName);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
        public static void DetachFromParentEx(this Transform component)
        {
            if (null != component)
            {
                // A null parent places the object at the scene root.
                component.parent = null;
            }
        }
        #endregion
	}
}
