// Stand-in for NGUI: UISprite, a widget showing one named sprite of an atlas. The name is kept as set.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    [System.NonSerialized] UISpriteData mSprite;
    [System.NonSerialized] bool mSpriteSet = false;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set
        {
            if (mAtlas != value)
            {
                mAtlas = value;
                mSpriteSet = false;
                mSprite = null;
                MarkAsChanged();
            }
        }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            if (mSpriteName != value)
            {
                mSpriteName = value;
                mSprite = null;
                mSpriteSet = false;
                MarkAsChanged();
            }
        }
    }

    public bool isValid { get { return GetAtlasSprite() != null; } }

    public override Material material
    {
        get { return mAtlas != null ? mAtlas.spriteMaterial : null; }
        set { }
    }

    public override Vector4 border
    {
        get
        {
            UISpriteData sp = GetAtlasSprite();
            // A found sprite gives a zero border here; NGUI's UISprite returns that sprite's left,
            // bottom, right and top borders.
            return sp == null ? base.border : Vector4.zero;
        }
        set { }
    }

    public override float pixelSize { get { return mAtlas != null ? mAtlas.pixelSize : 1f; } }

    public override bool premultipliedAlpha { get { return mAtlas != null && mAtlas.premultipliedAlpha; } }

    public override int minWidth { get { return base.minWidth; } }

    public override int minHeight { get { return base.minHeight; } }

    public override Vector4 drawingDimensions
    {
        get
        {
            Vector4 d = base.drawingDimensions;
            UISpriteData sp = GetAtlasSprite();
            if (sp != null && mType != Type.Tiled && sp.width + sp.paddingLeft + sp.paddingRight > 0)
            {
                float w = sp.width + sp.paddingLeft + sp.paddingRight;
                float h = sp.height + sp.paddingBottom + sp.paddingTop;
                float px = (d.z - d.x) / w;
                float py = (d.w - d.y) / Mathf.Max(h, 1f);
                d = new Vector4(d.x + sp.paddingLeft * px, d.y + sp.paddingBottom * py, d.z - sp.paddingRight * px, d.w - sp.paddingTop * py);
            }
            return d;
        }
    }

    public UISpriteData GetAtlasSprite()
    {
        if (!mSpriteSet)
        {
            mSprite = null;
        }
        if (mSprite == null && mAtlas != null)
        {
            mSprite = mAtlas.GetSprite(mSpriteName);
            mSpriteSet = mSprite != null;
        }
        return mSprite;
    }

    /// <summary>Sizes the widget to its sprite (with padding), when the sprite is found.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sp = GetAtlasSprite();
        if (sp != null && (mType == Type.Simple || mType == Type.Filled || !hasBorder))
        {
            int x = Mathf.RoundToInt(pixelSize * (sp.width + sp.paddingLeft + sp.paddingRight));
            int y = Mathf.RoundToInt(pixelSize * (sp.height + sp.paddingTop + sp.paddingBottom));
            if ((x & 1) == 1) ++x;
            if ((y & 1) == 1) ++y;
            width = x;
            height = y;
        }
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        // Only the base fill runs here; NGUI's UISprite fills vertices and UVs from the atlas
        // sprite according to its type.
        base.OnFill(verts, uvs, cols);
    }
}
