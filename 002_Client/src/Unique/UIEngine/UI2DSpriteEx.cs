using UnityEngine;

/// <summary>
/// Sprite widget that draws the sprite named spriteName from its atlas.
/// </summary>
public class UI2DSpriteEx : UIBasicSprite
{
    public UI2DSpriteAltasEx spriteAtlas;

    public string spriteName;
}
