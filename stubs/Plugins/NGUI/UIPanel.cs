// Stand-in for NGUI: UIPanel, which collects the widgets under it, orders them by depth, clips them
// to its region and fades them with its alpha. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Panels register in the static list while enabled, sorted by depth and then instance ID, and
/// LateUpdate or LateUpdateManual walks each panel's widgets to refresh their visibility and
/// geometry, raising onGeometryUpdated when anything changed; the parent-panel link set by
/// FindParent drives clipCount, Affects and the alpha chain.
/// </summary>
public class UIPanel : UIRect
{
    public enum RenderQueue
    {
        Automatic,
        StartAt,
        Explicit,
    }

    public delegate void OnGeometryUpdated();

    public delegate void OnClippingMoved(UIPanel panel);

    public static List<UIPanel> list = new List<UIPanel>();

    public OnGeometryUpdated onGeometryUpdated;
    public OnClippingMoved onClipMove;
    public bool showInPanelTool = true;
    public bool generateNormals = false;
    public bool widgetsAreStatic = false;
    public bool cullWhileDragging = true;
    public bool alwaysOnScreen = false;
    public bool anchorOffset = false;
    public bool softBorderPadding = true;
    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;
    [System.NonSerialized] public List<UIWidget> widgets = new List<UIWidget>();
    [System.NonSerialized] public List<UIDrawCall> drawCalls = new List<UIDrawCall>();
    [System.NonSerialized] public Matrix4x4 worldToLocal = Matrix4x4.identity;
    [System.NonSerialized] public Vector4 drawCallClipRange = new Vector4(0f, 0f, 1f, 1f);
    [System.NonSerialized] public int clipCount = 0;

    [SerializeField] float mAlpha = 1f;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] int mDepth = 0;
    [SerializeField] int mSortingOrder = 0;
    [SerializeField] Texture2D mClipTexture;
    Vector2 mClipOffset = Vector2.zero;
    bool mRebuild = false;
    UIPanel mParentPanel;

    public static int nextUnusedDepth
    {
        get
        {
            int highest = int.MinValue;
            foreach (UIPanel p in list)
            {
                highest = Mathf.Max(highest, p.depth);
            }
            return highest == int.MinValue ? 0 : highest + 1;
        }
    }

    public override bool canBeAnchored { get { return mClipping != UIDrawCall.Clipping.None; } }

    public override float alpha
    {
        get { return mAlpha; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mAlpha != val)
            {
                mAlpha = val;
                SetDirty();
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
                list.Sort(CompareFunc);
            }
        }
    }

    public int sortingOrder
    {
        get { return mSortingOrder; }
        set { mSortingOrder = value; }
    }

    public float width { get { return GetViewSize().x; } }

    public float height { get { return GetViewSize().y; } }

    public bool halfPixelOffset { get { return false; } }

    /// <summary>
    /// Always true in this stub, unlike NGUI, which reports whether the panel is drawn by an
    /// orthographic camera.
    /// </summary>
    public bool usedForUI { get { return true; } }

    public UIPanel parentPanel { get { return mParentPanel; } }

    [System.NonSerialized] public bool dcActive = false;

    public Vector3 drawCallOffset { get { return Vector3.zero; } }

    public UIDrawCall.Clipping clipping
    {
        get { return mClipping; }
        set
        {
            if (mClipping != value)
            {
                mClipping = value;
                UpdateClipCount();
            }
        }
    }

    public bool hasClipping { get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; } }

    public bool hasCumulativeClipping { get { return clipCount != 0; } }

    public Texture2D clipTexture
    {
        get { return mClipTexture; }
        set { mClipTexture = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (Mathf.Abs(mClipOffset.x - value.x) > 0.001f || Mathf.Abs(mClipOffset.y - value.y) > 0.001f)
            {
                mClipOffset = value;
                if (onClipMove != null)
                {
                    onClipMove(this);
                }
            }
        }
    }

    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set
        {
            if (mClipRange != value)
            {
                mClipRange = value;
                if (onClipMove != null)
                {
                    onClipMove(this);
                }
            }
        }
    }

    public Vector4 finalClipRegion
    {
        get
        {
            Vector2 size = GetViewSize();
            if (mClipping != UIDrawCall.Clipping.None)
            {
                return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, size.x, size.y);
            }
            return new Vector4(0f, 0f, size.x, size.y);
        }
    }

    public Vector2 clipSoftness
    {
        get { return mClipSoftness; }
        set { mClipSoftness = value; }
    }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z, y0 = cr.y - 0.5f * cr.w, x1 = x0 + cr.z, y1 = y0 + cr.w;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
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

    public static int CompareFunc(UIPanel a, UIPanel b)
    {
        if (a != null && b != null && a != b)
        {
            if (a.mDepth < b.mDepth) return -1;
            if (a.mDepth > b.mDepth) return 1;
            return a.GetInstanceID() < b.GetInstanceID() ? -1 : 1;
        }
        return 0;
    }

    public static UIPanel Find(Transform trans)
    {
        return Find(trans, false);
    }

    public static UIPanel Find(Transform trans, bool createIfMissing)
    {
        return Find(trans, createIfMissing, -1);
    }

    /// <summary>The panel above the transform; when there is none and one is wanted, a new panel on the top object (on the given layer when not -1).</summary>
    public static UIPanel Find(Transform trans, bool createIfMissing, int layer)
    {
        UIPanel panel = null;
        for (Transform t = trans; t != null && panel == null; t = t.parent)
        {
            panel = t.GetComponent<UIPanel>();
        }
        if (panel == null && createIfMissing && trans != null)
        {
            Transform top = trans;
            while (top.parent != null)
            {
                top = top.parent;
            }
            panel = top.gameObject.AddComponent<UIPanel>();
            if (layer != -1)
            {
                top.gameObject.layer = layer;
            }
        }
        return panel;
    }

    public Vector2 GetViewSize()
    {
        if (mClipping != UIDrawCall.Clipping.None)
        {
            return new Vector2(mClipRange.z, mClipRange.w);
        }
        return new Vector2(Screen.width, Screen.height);
    }

    public override float CalculateFinalAlpha(int frameID)
    {
        UIRect p = parent;
        finalAlpha = p != null ? p.CalculateFinalAlpha(frameID) * mAlpha : mAlpha;
        return finalAlpha;
    }

    public override void SetRect(float x, float y, float width, float height)
    {
        int finalWidth = Mathf.FloorToInt(width + 0.5f);
        int finalHeight = Mathf.FloorToInt(height + 0.5f);
        finalWidth = finalWidth >> 1 << 1;
        finalHeight = finalHeight >> 1 << 1;
        Vector4 cr = mClipRange;
        cr.x = x + finalWidth * 0.5f - mClipOffset.x;
        cr.y = y + finalHeight * 0.5f - mClipOffset.y;
        cr.z = finalWidth;
        cr.w = finalHeight;
        baseClipRegion = cr;
    }

    public override void Invalidate(bool includeChildren)
    {
        base.Invalidate(includeChildren);
        mRebuild = true;
    }

    public override void ParentHasChanged()
    {
        base.ParentHasChanged();
        FindParent();
    }

    public bool IsVisible(Vector3 worldPos)
    {
        if (mAlpha < 0.001f)
        {
            return false;
        }
        if (mClipping == UIDrawCall.Clipping.None || mClipping == UIDrawCall.Clipping.ConstrainButDontClip)
        {
            return true;
        }
        Vector3[] c = worldCorners;
        return worldPos.x >= c[0].x && worldPos.x <= c[2].x && worldPos.y >= c[0].y && worldPos.y <= c[2].y;
    }

    /// <summary>Whether the rectangle given by its corners overlaps the panel's visible area.</summary>
    public bool IsVisible(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
    {
        if (mClipping == UIDrawCall.Clipping.None || mClipping == UIDrawCall.Clipping.ConstrainButDontClip)
        {
            return true;
        }
        Vector3[] corners = worldCorners;
        float minX = Mathf.Min(Mathf.Min(a.x, b.x), Mathf.Min(c.x, d.x));
        float maxX = Mathf.Max(Mathf.Max(a.x, b.x), Mathf.Max(c.x, d.x));
        float minY = Mathf.Min(Mathf.Min(a.y, b.y), Mathf.Min(c.y, d.y));
        float maxY = Mathf.Max(Mathf.Max(a.y, b.y), Mathf.Max(c.y, d.y));
        return maxX >= corners[0].x && minX <= corners[2].x && maxY >= corners[0].y && minY <= corners[2].y;
    }

    public bool IsVisible(UIWidget w)
    {
        if (w == null || !w.enabled || !w.gameObject.activeInHierarchy)
        {
            return false;
        }
        foreach (Vector3 corner in w.worldCorners)
        {
            if (IsVisible(corner))
            {
                return true;
            }
        }
        return false;
    }

    public bool Affects(UIWidget w)
    {
        if (w == null)
        {
            return false;
        }
        for (UIPanel p = w.panel; p != null; p = p.mParentPanel)
        {
            if (p == this)
            {
                return true;
            }
        }
        return false;
    }

    public void AddWidget(UIWidget w)
    {
        if (w != null && !widgets.Contains(w))
        {
            widgets.Add(w);
            SortWidgets();
            mRebuild = true;
        }
    }

    public void RemoveWidget(UIWidget w)
    {
        if (widgets.Remove(w))
        {
            mRebuild = true;
        }
    }

    public void SortWidgets()
    {
        widgets.Sort(UIWidget.PanelCompareFunc);
    }

    public void SetDirty()
    {
        mRebuild = true;
        Invalidate(true);
    }

    public void Refresh()
    {
        mRebuild = true;
        UpdateWidgets();
    }

    public void RebuildAllDrawCalls()
    {
        mRebuild = true;
    }

    public UIDrawCall FindDrawCall(UIWidget w)
    {
        return w != null ? w.drawCall : null;
    }

    /// <summary>Brings every panel's widgets up to date, as the frame's late update does.</summary>
    public static void LateUpdateManual()
    {
        foreach (UIPanel p in list.ToArray())
        {
            if (p != null)
            {
                p.UpdateWidgets();
            }
        }
    }

    void UpdateWidgets()
    {
        int frame = Time.frameCount;
        bool changed = mRebuild;
        foreach (UIWidget w in widgets.ToArray())
        {
            if (w != null)
            {
                w.UpdateVisibility(w.CalculateCumulativeAlpha(frame) > 0.001f, IsVisible(w) || !cullWhileDragging);
                changed |= w.UpdateGeometry(frame);
            }
        }
        mRebuild = false;
        if (changed && onGeometryUpdated != null)
        {
            onGeometryUpdated();
        }
    }

    void LateUpdate()
    {
        UpdateWidgets();
    }

    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float offsetX = cr.z * 0.5f;
        float offsetY = cr.w * 0.5f;
        Vector2 minRect = new Vector2(min.x, min.y);
        Vector2 maxRect = new Vector2(max.x, max.y);
        Vector2 minArea = new Vector2(cr.x - offsetX, cr.y - offsetY);
        Vector2 maxArea = new Vector2(cr.x + offsetX, cr.y + offsetY);
        if (softBorderPadding && mClipping == UIDrawCall.Clipping.SoftClip)
        {
            minArea.x += mClipSoftness.x;
            minArea.y += mClipSoftness.y;
            maxArea.x -= mClipSoftness.x;
            maxArea.y -= mClipSoftness.y;
        }
        return NGUIMath.ConstrainRect(minRect, maxRect, minArea, maxArea);
    }

    /// <summary>
    /// The immediate flag is ignored and the target always jumps by the whole offset, unlike NGUI,
    /// which springs the target into place over time when immediate is false in play mode.
    /// </summary>
    public bool ConstrainTargetToBounds(Transform target, ref Bounds targetBounds, bool immediate)
    {
        Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);
        if (offset.sqrMagnitude > 0f)
        {
            target.localPosition = target.localPosition + offset;
            targetBounds.center = targetBounds.center + offset;
            return true;
        }
        return false;
    }

    public bool ConstrainTargetToBounds(Transform target, bool immediate)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
        return ConstrainTargetToBounds(target, ref bounds, immediate);
    }

    /// <summary>The first component of type T under this panel, inactive objects included.</summary>
    public T GetComponentInChildrenEx<T>() where T : Component
    {
        T[] found = GetComponentsInChildren<T>(true);
        return found.Length > 0 ? found[0] : null;
    }

    void FindParent()
    {
        Transform p = transform.parent;
        mParentPanel = p != null ? Find(p, false) : null;
        UpdateClipCount();
    }

    void UpdateClipCount()
    {
        clipCount = 0;
        for (UIPanel p = this; p != null; p = p.mParentPanel)
        {
            if (p.mClipping == UIDrawCall.Clipping.SoftClip || p.mClipping == UIDrawCall.Clipping.TextureMask)
            {
                ++clipCount;
            }
        }
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
            list.Sort(CompareFunc);
        }
        FindParent();
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }
}
