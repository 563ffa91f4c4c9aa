/*
 * Wrappers over a button display that tolerate null for Lua callers. On a null display they do
 * nothing or return false, an empty string or null. Loading an icon also shows the UI mask for the
 * web node returned by the atlas load.
 */
using Unique.UIEngine;
using UnityEngine;


namespace Client
{
    [Lua.Wrappable]
    static class ExtendedUIButtonDisplay
    {
        public static void LoadEx(this UIButtonDisplay display, string icon_atlas_path, string icon_sprite_name)
        {
            if (display != null)
            {
                // The web node returned by Load is passed to UIMask.Show, so the mask is shown for
                // that load.
                Unique.Web.IWebNode webNode = display.Load(icon_atlas_path, icon_sprite_name);
                UI.UIMask.Show(webNode);
            }
        }

        public static void SetEnabledEx(this UIButtonDisplay display, bool enabled)
        {
            if (display != null)
            {
                display.SetEnabled(enabled);
            }
        }

        public static bool GetEnabledEx(this UIButtonDisplay display)
        {
            // The check short-circuits, so a null display reads as disabled.
            return display != null && display.GetEnabled();
        }

        public static string GetAtlasPathEx(this UIButtonDisplay display)
        {
            if (display != null)
            {
                return display.GetAtlasPath();
            }
            return string.Empty;
        }

        public static string GetSpriteNameEx(this UIButtonDisplay display)
        {
            if (display != null)
            {
                return display.GetSpriteName();
            }
            return string.Empty;
        }

        public static UIButton GetUIButtonEx(this UIButtonDisplay display)
        {
            if (display != null)
            {
                return display.GetButton();
            }
            return null;
        }
    }
}
