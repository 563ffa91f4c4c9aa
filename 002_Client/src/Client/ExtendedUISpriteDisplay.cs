/*
 * Sprite display helpers for Lua that tolerate null. A load is skipped when the display is null or
 * when the atlas path or sprite name is null or empty; otherwise the UI mask is shown for the
 * returned web node. The snapping variant wraps the caller's completion handler so the loaded
 * sprite is snapped before that handler runs.
 */
using Unique.UIEngine;
using UnityEngine;

namespace Client
{
    [Lua.Wrappable]
    static class ExtendedUISpriteDisplay
    {
        public static void LoadEx(this UISpriteDisplay display, string icon_atlas_path, string icon_sprite_name, System.Action<UISpriteDisplay> handler = null)
        {
            if (display != null && !string.IsNullOrEmpty(icon_atlas_path) && !string.IsNullOrEmpty(icon_sprite_name))
            {
                Unique.Web.IWebNode webNode = display.Load(icon_atlas_path, icon_sprite_name, handler);
                UI.UIMask.Show(webNode);
            }
        }

        public static void LoadExAndSnap(this UISpriteDisplay display, string icon_atlas_path, string icon_sprite_name, System.Action<UISpriteDisplay> handler = null)
        {
            if (display != null && !string.IsNullOrEmpty(icon_atlas_path) && !string.IsNullOrEmpty(icon_sprite_name))
            {
                // This callback runs once the sprite has loaded, so SnapEx works on the new
                // sprite. The caller's handler, if any, runs after it and receives the same
                // display.
                Unique.Web.IWebNode webNode = display.Load(icon_atlas_path, icon_sprite_name, p =>
                {
                    ExtendedUISprite.SnapEx(p.GetSprite());
                    if (handler != null)
                    {
                        handler(p);
                    }
                });
                UI.UIMask.Show(webNode);
            }
        }

        public static void ClearEx(this UISpriteDisplay display)
        {
            if (display != null)
            {
                display.Clear();
            }
        }

        public static string GetAtlasNameEx(this UISpriteDisplay display)
        {
            if (display != null)
            {
                return display.GetAtlasName();
            }
            return string.Empty;
        }

        public static string GetSpriteNameEx(this UISpriteDisplay display)
        {
            if (display != null)
            {
                return display.GetSpriteName();
            }
            return string.Empty;
        }

        public static void SetEnabledEx(this UISpriteDisplay display, bool enabled)
        {
            if (display != null)
            {
                // Enabling acts on the UISprite component only, and does nothing when the display
                // has no sprite.
                UISprite sprite = display.GetSprite();
                if (null != sprite)
                {
                    sprite.enabled = enabled;
                }
            }
        }
    }
}
