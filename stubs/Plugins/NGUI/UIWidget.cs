// Stand-in for NGUI: UIWidget, a rectangle of given size, pivot, depth and colour inside a panel.
// Nothing is drawn; the geometry a widget fills is kept so that callers can read it.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public enum AspectRatioSource
    {
        Free,
        BasedOnWidth,
        BasedOnHeight,
    }

    public delegate void OnDimensionsChanged();

    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);

    public delegate bool HitCheck(Vector3 worldPos);

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;

    public OnDimensionsChanged onChange;
    public OnPostFillCallback onPostFill;
    public UIDrawCall.OnRenderCallback mOnRender;
    public bool autoResizeBoxCollider = false;
    public bool hideIfOffScreen = false;
    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;
    public HitCheck hitCheck;
    [System.NonSerialized] public UIPanel panel;
    [System.NonSerialized] public UIGeometry geometry = new UIGeometry();
    [System.NonSerialized] public bool fillGeometry = true;
    [System.NonSerialized] public UIDrawCall drawCall;

    protected Material mMat;
    protected Shader mShader;
    protected Texture mTexture;
    bool mIsVisible = true;
    bool mChanged = true;

    public UIDrawCall.OnRenderCallback onRender
    {
        get { return mOnRender; }
        set { mOnRender = value; }
    }

    public Vector4 drawRegion { get; set; } = new Vector4(0f, 0f, 1f, 1f);

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(pivot); } }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public Color color
    {
        get { return mColor; }
        set
        {
            if (mColor != value)
            {
                mColor = value;
                Invalidate(true);
            }
        }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set
        {
            if (mColor.a != value)
            {
                mColor.a = value;
                Invalidate(true);
            }
        }
    }

    public bool isVisible { get { return mIsVisible && finalAlpha > 0.001f && gameObject.activeInHierarchy; } }

    public bool hasVertices { get { return geometry != null && geometry.hasVertices; } }

    public Pivot rawPivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot != value)
            {
                mPivot = value;
                MarkAsChanged();
            }
        }
    }

    /// <summary>Changing the pivot keeps the widget where it is on screen, as NGUI does.</summary>
    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot != value)
            {
                Vector3 before = worldCorners[0];
                mPivot = value;
                Vector3 after = worldCorners[0];
                // This stub moves the widget by the full world offset without rounding local x and
                // y or keeping local z, whereas NGUI's setter does both.
                transform.position = transform.position + (before - after);
                MarkAsChanged();
            }
        }
    }

    public int depth
    {
        get { return mDepth; }
        set
        {
            if (mDepth != value)
            {
                mDepth = value;
                if (panel != null)
                {
                    panel.SortWidgets();
                }
            }
        }
    }

    public int raycastDepth { get { return (panel != null ? panel.depth * 1000 : 0) + mDepth; } }

    public override Vector3[] localCorners
    {
        get
        {
            Vector2 offset = pivotOffset;
            float x0 = -offset.x * mWidth;
            float y0 = -offset.y * mHeight;
            float x1 = x0 + mWidth;
            float y1 = y0 + mHeight;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public virtual Vector2 localSize
    {
        get
        {
            Vector3[] c = localCorners;
            return c[2] - c[0];
        }
    }

    public Vector3 localCenter
    {
        get
        {
            Vector3[] c = localCorners;
            return Vector3.Lerp(c[0], c[2], 0.5f);
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; ++i)
            {
                c[i] = transform.TransformPoint(c[i]);
            }
            return c;
        }
    }

    public Vector3 worldCenter { get { return transform.TransformPoint(localCenter); } }

    public virtual Vector4 drawingDimensions
    {
        get
        {
            // drawRegion is ignored here, whereas NGUI's widget narrows this rectangle by it.
            Vector3[] c = localCorners;
            return new Vector4(c[0].x, c[0].y, c[2].x, c[2].y);
        }
    }

    public Vector3[] drawingCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            return new Vector3[] { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.w), new Vector3(d.z, d.y) };
        }
    }

    public virtual Material material
    {
        get { return mMat; }
        set
        {
            mMat = value;
            MarkAsChanged();
        }
    }

    public virtual Texture mainTexture
    {
        get { return mMat != null ? mMat.mainTexture : mTexture; }
        set
        {
            mTexture = value;
            MarkAsChanged();
        }
    }

    public virtual Shader shader
    {
        get { return mMat != null ? mMat.shader : mShader; }
        set
        {
            mShader = value;
            MarkAsChanged();
        }
    }

    public virtual Vector4 border
    {
        get { return Vector4.zero; }
        set { }
    }

    public virtual int minWidth { get { return 2; } }

    public virtual int minHeight { get { return 2; } }

    public bool hasBoxCollider { get { return GetComponent<BoxCollider>() != null; } }

    public static bool showHandles { get { return true; } }

    public static bool showHandlesWithMoveTool { get; set; } = true;

    public override float CalculateFinalAlpha(int frameID)
    {
        UIRect p = parent;
        // This stub recomputes the alpha on every call and ignores frameID, whereas NGUI caches
        // the result once per frame and gives zero to a widget hidden by alpha.
        finalAlpha = (p != null ? p.CalculateFinalAlpha(frameID) : 1f) * mColor.a;
        return finalAlpha;
    }

    public float CalculateCumulativeAlpha(int frameID)
    {
        UIRect p = parent;
        return p != null ? p.CalculateFinalAlpha(frameID) * mColor.a : mColor.a;
    }

    public override void SetRect(float x, float y, float width, float height)
    {
        Vector2 po = pivotOffset;
        float fx = Mathf.Lerp(x, x + width, po.x);
        float fy = Mathf.Lerp(y, y + height, po.y);
        int finalWidth = Mathf.FloorToInt(width + 0.5f);
        int finalHeight = Mathf.FloorToInt(height + 0.5f);
        if (po.x == 0.5f)
        {
            finalWidth = finalWidth >> 1 << 1;
        }
        if (po.y == 0.5f)
        {
            finalHeight = finalHeight >> 1 << 1;
        }
        Transform t = transform;
        Vector3 pos = t.localPosition;
        pos.x = Mathf.Floor(fx + 0.5f);
        pos.y = Mathf.Floor(fy + 0.5f);
        t.localPosition = pos;
        SetDimensions(finalWidth, finalHeight);
    }

    public void SetDimensions(int w, int h)
    {
        w = Mathf.Max(w, minWidth);
        h = Mathf.Max(h, minHeight);
        if (mWidth != w || mHeight != h)
        {
            mWidth = w;
            mHeight = h;
            if (keepAspectRatio == AspectRatioSource.BasedOnWidth)
            {
                mHeight = Mathf.RoundToInt(mWidth / aspectRatio);
            }
            else if (keepAspectRatio == AspectRatioSource.BasedOnHeight)
            {
                mWidth = Mathf.RoundToInt(mHeight * aspectRatio);
            }
            MarkAsChanged();
            if (autoResizeBoxCollider)
            {
                ResizeCollider();
            }
            if (onChange != null)
            {
                onChange();
            }
        }
    }

    public void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null)
        {
            Vector3[] c = localCorners;
            box.center = Vector3.Lerp(c[0], c[2], 0.5f);
            box.size = c[2] - c[0];
        }
    }

    public Bounds CalculateBounds()
    {
        return CalculateBounds(null);
    }

    public Bounds CalculateBounds(Transform relativeParent)
    {
        Vector3[] c = relativeParent == null ? localCorners : worldCorners;
        Bounds b = new Bounds(relativeParent == null ? c[0] : relativeParent.InverseTransformPoint(c[0]), Vector3.zero);
        for (int i = 1; i < 4; ++i)
        {
            b.Encapsulate(relativeParent == null ? c[i] : relativeParent.InverseTransformPoint(c[i]));
        }
        return b;
    }

    public virtual void MarkAsChanged()
    {
        mChanged = true;
    }

    public void SetDirty()
    {
        MarkAsChanged();
    }

    public override void Invalidate(bool includeChildren)
    {
        mChanged = true;
        base.Invalidate(includeChildren);
    }

    public override void ParentHasChanged()
    {
        base.ParentHasChanged();
        if (panel != null && panel != UIPanel.Find(transform))
        {
            RemoveFromPanel();
            CreatePanel();
        }
    }

    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        transform.localPosition = pos;
        Vector3 ls = transform.localScale;
        transform.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
    }

    public UIPanel CreatePanel()
    {
        if (panel == null && enabled && gameObject.activeInHierarchy)
        {
            panel = UIPanel.Find(transform, true);
            if (panel != null)
            {
                CheckLayer();
                panel.AddWidget(this);
            }
        }
        return panel;
    }

    public void RemoveFromPanel()
    {
        if (panel != null)
        {
            panel.RemoveWidget(this);
            panel = null;
        }
        drawCall = null;
    }

    public void CheckLayer()
    {
        if (panel != null && panel.gameObject.layer != gameObject.layer)
        {
            gameObject.layer = panel.gameObject.layer;
        }
    }

    public bool UpdateVisibility(bool visibleByAlpha, bool visibleByPanel)
    {
        bool visible = visibleByAlpha && visibleByPanel;
        if (mIsVisible != visible)
        {
            mIsVisible = visible;
            mChanged = true;
            return true;
        }
        return false;
    }

    public bool UpdateTransform(int frame)
    {
        // This stub only reports transform.hasChanged, ignores frame and never clears the flag,
        // whereas NGUI's widget tracks its placement relative to its panel.
        return transform.hasChanged;
    }

    /// <summary>Refills the geometry when something changed; there is nothing to upload it to.</summary>
    public bool UpdateGeometry(int frame)
    {
        if (!mChanged)
        {
            return false;
        }
        mChanged = false;
        geometry.Clear();
        if (mIsVisible && fillGeometry)
        {
            OnFill(geometry.verts, geometry.uvs, geometry.cols);
        }
        return true;
    }

    public void WriteToBuffers(BetterList<Vector3> v, BetterList<Vector2> u, BetterList<Color32> c, BetterList<Vector3> n, BetterList<Vector4> t)
    {
        // n and t get nothing here and vertices go in world space, whereas NGUI writes them
        // relative to the panel and can add normals and tangents.
        int offset = v.size;
        for (int i = 0; i < geometry.verts.size; ++i)
        {
            v.Add(transform.TransformPoint(geometry.verts[i]));
            u.Add(geometry.uvs.size > i ? geometry.uvs[i] : Vector2.zero);
            c.Add(geometry.cols.size > i ? geometry.cols[i] : (Color32)mColor);
        }
        if (onPostFill != null)
        {
            onPostFill(this, offset, v, u, c);
        }
    }

    /// <summary>A plain widget fills one quad over its drawing rectangle.</summary>
    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        // NGUI's UIWidget leaves OnFill empty, so a plain widget there has no geometry, whereas
        // this stub adds a quad with 0 to 1 UVs.
        Vector3[] c = drawingCorners;
        Color32 col = (Color32)mColor;
        for (int i = 0; i < 4; ++i)
        {
            verts.Add(c[i]);
            cols.Add(col);
        }
        uvs.Add(new Vector2(0f, 0f));
        uvs.Add(new Vector2(0f, 1f));
        uvs.Add(new Vector2(1f, 1f));
        uvs.Add(new Vector2(1f, 0f));
    }

    public static int FullCompareFunc(UIWidget left, UIWidget right)
    {
        int val = UIPanel.CompareFunc(left.panel, right.panel);
        return val == 0 ? PanelCompareFunc(left, right) : val;
    }

    public static int PanelCompareFunc(UIWidget left, UIWidget right)
    {
        if (left.mDepth < right.mDepth)
        {
            return -1;
        }
        if (left.mDepth > right.mDepth)
        {
            return 1;
        }
        // Equal depths compare as equal here, whereas NGUI breaks the tie by material so that
        // widgets sharing one stay together.
        return 0;
    }

    protected virtual void OnEnable()
    {
        CreatePanel();
    }

    protected virtual void OnDisable()
    {
        RemoveFromPanel();
    }
}
