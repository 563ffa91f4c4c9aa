/*
 * Adds a null-tolerant way to switch a BoxCollider on or off; a null collider is left untouched.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    [Lua.Wrappable]
    public static class ExtendedBoxCollider
    {
        public static void SetEnableEx(this BoxCollider collider, bool isEnable)
        {
            if (null != collider)
            {
                collider.enabled = isEnable;
            }
        }
    }
}
