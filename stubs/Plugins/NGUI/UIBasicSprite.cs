// Stand-in for NGUI: UIBasicSprite, the base of sprite and texture widgets (fill and tiling settings).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
        Radial90,
        Radial180,
        Radial360,
    }

    public enum AdvancedType
    {
        Invisible,
        Sliced,
        Tiled,
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
    [SerializeField] protected float mFillAmount = 1.0f;
    [SerializeField] protected bool mInvert = false;
    [SerializeField] protected Flip mFlip = Flip.Nothing;

    public AdvancedType centerType = AdvancedType.Sliced;
    public AdvancedType leftType = AdvancedType.Sliced;
    public AdvancedType rightType = AdvancedType.Sliced;
    public AdvancedType bottomType = AdvancedType.Sliced;
    public AdvancedType topType = AdvancedType.Sliced;

    public virtual Type type
    {
        get { return mType; }
        set { if (mType != value) { mType = value; MarkAsChanged(); } }
    }

    public Flip flip
    {
        get { return mFlip; }
        set { if (mFlip != value) { mFlip = value; MarkAsChanged(); } }
    }

    public FillDirection fillDirection
    {
        get { return mFillDirection; }
        set { if (mFillDirection != value) { mFillDirection = value; MarkAsChanged(); } }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mFillAmount != val)
            {
                mFillAmount = val;
                MarkAsChanged();
            }
        }
    }

    public bool invert
    {
        get { return mInvert; }
        set { if (mInvert != value) { mInvert = value; MarkAsChanged(); } }
    }

    public bool hasBorder
    {
        get
        {
            Vector4 br = border;
            return br.x != 0f || br.y != 0f || br.z != 0f || br.w != 0f;
        }
    }

    public virtual bool premultipliedAlpha { get { return false; } }

    public virtual float pixelSize { get { return 1f; } }

    public override int minWidth
    {
        get
        {
            if (mType == Type.Sliced || mType == Type.Advanced)
            {
                Vector4 b = border * pixelSize;
                int min = Mathf.RoundToInt(b.x + b.z);
                return Mathf.Max(base.minWidth, ((min & 1) == 1) ? min + 1 : min);
            }
            return base.minWidth;
        }
    }

    public override int minHeight
    {
        get
        {
            if (mType == Type.Sliced || mType == Type.Advanced)
            {
                Vector4 b = border * pixelSize;
                int min = Mathf.RoundToInt(b.y + b.w);
                return Mathf.Max(base.minHeight, ((min & 1) == 1) ? min + 1 : min);
            }
            return base.minHeight;
        }
    }

    /// <summary>Whether the fill runs the other way (the same flag as invert).</summary>
    public bool invertAmount
    {
        get { return mInvert; }
        set { invert = value; }
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        if (mType == Type.Filled && mFillAmount < 0.001f)
        {
            return;
        }
        // Apart from skipping an almost empty fill, nothing here builds sliced, tiled, filled or
        // flipped geometry, whereas NGUI's sprite and texture widgets build their vertices from
        // the type, fill direction, fill amount and flip settings.
        base.OnFill(verts, uvs, cols);
    }
}
