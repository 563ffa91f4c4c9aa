using UnityEngine;

/// <summary>
/// Sprite widget that draws the sprite named spriteName from its atlas.
/// </summary>
public class UI2DSpriteEx : UIBasicSprite
{
    public UI2DSpriteAltasEx spriteAtlas;

    public string spriteName;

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
