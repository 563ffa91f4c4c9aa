// Stand-in for NGUI: UIAtlas, a texture holding named sprites.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material material;
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
    [SerializeField] float mPixelSize = 1f;

    public Material spriteMaterial
    {
        get { return material; }
        set { material = value; }
    }

    /// <summary>
    /// Always false in this stub, whereas NGUI reports premultiplied alpha when the material's
    /// shader name contains "Premultiplied".
    /// </summary>
    public bool premultipliedAlpha { get { return false; } }

    public Texture texture { get { return material != null ? material.mainTexture : null; } }

    public float pixelSize
    {
        get { return mPixelSize; }
        set { mPixelSize = Mathf.Clamp(value, 0.25f, 4f); }
    }

    public UISpriteData GetSprite(string name)
    {
        if (!string.IsNullOrEmpty(name))
        {
            foreach (UISpriteData s in mSprites)
            {
                if (s != null && s.name == name)
                {
                    return s;
                }
            }
        }
        return null;
    }
}
