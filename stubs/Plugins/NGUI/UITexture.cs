// Stand-in for NGUI: UITexture, a widget showing one texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
    [SerializeField] Texture mTex;
    [SerializeField] Shader mShaderField;
    [SerializeField] Vector4 mBorder = Vector4.zero;
    [SerializeField] bool mFixedAspect = false;

    public override Texture mainTexture
    {
        get { return mTex != null ? mTex : (mMat != null ? mMat.mainTexture : null); }
        set
        {
            if (mTex != value)
            {
                mTex = value;
                MarkAsChanged();
            }
        }
    }

    public override Material material
    {
        get { return mMat; }
        set
        {
            if (mMat != value)
            {
                mMat = value;
                MarkAsChanged();
            }
        }
    }

    public override Shader shader
    {
        get { return mMat != null ? mMat.shader : mShaderField; }
        set
        {
            if (mShaderField != value)
            {
                mShaderField = value;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// premultipliedAlpha is always false in this stub, whereas NGUI's UITexture reports true when
    /// its material or shader is a premultiplied-alpha one.
    /// </summary>
    public override bool premultipliedAlpha { get { return false; } }

    public override Vector4 border
    {
        get { return mBorder; }
        set
        {
            if (mBorder != value)
            {
                mBorder = value;
                MarkAsChanged();
            }
        }
    }

    public Rect uvRect
    {
        get { return mRect; }
        set
        {
            if (mRect != value)
            {
                mRect = value;
                MarkAsChanged();
            }
        }
    }

    public bool fixedAspect
    {
        get { return mFixedAspect; }
        set { mFixedAspect = value; }
    }

    /// <summary>Sizes the widget to its texture when it has one.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex != null && mType != Type.Tiled)
        {
            int x = Mathf.RoundToInt(pixelSize * tex.width * mRect.width);
            int y = Mathf.RoundToInt(pixelSize * tex.height * mRect.height);
            if ((x & 1) == 1) ++x;
            if ((y & 1) == 1) ++y;
            width = x;
            height = y;
        }
    }

    /// <summary>
    /// Adds nothing of its own to the base fill, whereas NGUI's UITexture builds its vertices from
    /// uvRect and the texture's size.
    /// </summary>
    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        base.OnFill(verts, uvs, cols);
    }
}
