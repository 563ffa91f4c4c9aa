using UnityEngine;

/// <summary>
/// Sprite widget that draws the sprite named spriteName from its atlas.
/// </summary>
public class UI2DSpriteEx : UIBasicSprite
{
    public UI2DSpriteAltasEx spriteAtlas;

    public string spriteName;

    /// <summary>
    /// The atlas sprite named spriteName; null when the atlas has none of that name.
    /// </summary>
    public Sprite sprite2D
    {
        get
        {
            if (spriteAtlas != null && spriteAtlas.sprites != null)
            {
                foreach (Sprite sprite in spriteAtlas.sprites)
                {
                    if (sprite != null && sprite.name == spriteName)
                    {
                        return sprite;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The part of its texture sprite2D covers, in 0..1 texture coordinates; the whole texture
    /// without a sprite.
    /// </summary>
    public Rect uvRect
    {
        get
        {
            Sprite sprite = sprite2D;
            Texture tex = sprite != null ? sprite.texture : null;
            if (tex == null || tex.width == 0 || tex.height == 0)
            {
                return new Rect(0f, 0f, 1f, 1f);
            }
            Rect rect = sprite.rect;
            return new Rect(rect.x / tex.width, rect.y / tex.height, rect.width / tex.width, rect.height / tex.height);
        }
    }

    /// <summary>
    /// Redraws the widget after spriteAtlas or spriteName was set directly.
    /// </summary>
    public void UpdateForEditor()
    {
        MarkAsChanged();
    }

    /// <summary>
    /// Shows the atlas sprite at index; an index outside the atlas changes nothing.
    /// </summary>
    public void ChangeSprite(int index)
    {
        if (spriteAtlas != null && spriteAtlas.sprites != null && index >= 0 && index < spriteAtlas.sprites.Length)
        {
            spriteName = spriteAtlas.sprites[index].name;
        }
    }
}
