// Stand-in for NGUI: UIRect, the base of widgets and panels (anchors, cached transform, alpha, corners).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public UIRect rect;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            Set(relative, absolute);
        }
    }

    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate,
        OnStart,
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    [System.NonSerialized] public float finalAlpha = 1f;

    protected Camera mAnchorCamera;

    public GameObject cachedGameObject { get { return gameObject; } }

    public Transform cachedTransform { get { return transform; } }

    public Camera anchorCamera { get { return mAnchorCamera; } }

    public bool isFullyAnchored { get { return leftAnchor.target && rightAnchor.target && topAnchor.target && bottomAnchor.target; } }

    public virtual bool isAnchoredHorizontally { get { return leftAnchor.target || rightAnchor.target; } }

    public virtual bool isAnchoredVertically { get { return bottomAnchor.target || topAnchor.target; } }

    public virtual bool canBeAnchored { get { return true; } }

    public bool isAnchored { get { return (leftAnchor.target || rightAnchor.target || topAnchor.target || bottomAnchor.target) && canBeAnchored; } }

    /// <summary>The nearest UIRect above this one in the hierarchy.</summary>
    public UIRect parent
    {
        get
        {
            Transform t = transform.parent;
            return t != null ? t.GetComponentInParent<UIRect>() : null;
        }
    }

    public UIRoot root
    {
        get { return GetComponentInParent<UIRoot>(); }
    }

    public abstract float alpha { get; set; }

    public abstract float CalculateFinalAlpha(int frameID);

    public abstract Vector3[] localCorners { get; }

    public abstract Vector3[] worldCorners { get; }

    /// <summary>Left, top, right and bottom midpoints of the rect, relative to the given transform.</summary>
    public virtual Vector3[] GetSides(Transform relativeTo)
    {
        Vector3[] c = worldCorners;
        Vector3[] sides = new Vector3[4];
        sides[0] = Vector3.Lerp(c[0], c[1], 0.5f);
        sides[1] = Vector3.Lerp(c[1], c[2], 0.5f);
        sides[2] = Vector3.Lerp(c[2], c[3], 0.5f);
        sides[3] = Vector3.Lerp(c[3], c[0], 0.5f);
        if (relativeTo != null)
        {
            for (int i = 0; i < 4; ++i)
            {
                sides[i] = relativeTo.InverseTransformPoint(sides[i]);
            }
        }
        return sides;
    }

    public virtual void Invalidate(bool includeChildren)
    {
        // includeChildren is ignored in this stub; NGUI's UIRect also invalidates each child rect
        // when it is true.
        finalAlpha = CalculateFinalAlpha(Time.frameCount);
    }

    public virtual void ParentHasChanged()
    {
        Invalidate(true);
    }

    public void ResetAnchors()
    {
        mAnchorCamera = null;
    }

    public void ResetAndUpdateAnchors()
    {
        ResetAnchors();
        UpdateAnchors();
    }

    public void SetAnchor(Transform t)
    {
        leftAnchor.target = rightAnchor.target = topAnchor.target = bottomAnchor.target = t;
        leftAnchor.relative = bottomAnchor.relative = 0f;
        rightAnchor.relative = topAnchor.relative = 1f;
        leftAnchor.absolute = rightAnchor.absolute = topAnchor.absolute = bottomAnchor.absolute = 0;
        ResetAnchors();
    }

    public void SetAnchor(GameObject go)
    {
        SetAnchor(go != null ? go.transform : null);
    }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        SetAnchor(go);
        leftAnchor.absolute = left;
        bottomAnchor.absolute = bottom;
        rightAnchor.absolute = right;
        topAnchor.absolute = top;
    }

    public abstract void SetRect(float x, float y, float width, float height);

    public virtual void Update()
    {
        // Only the OnUpdate mode moves anchors by itself here; NGUI also updates them once on
        // enable or start for the OnEnable and OnStart modes.
        if (updateAnchors == AnchorUpdate.OnUpdate)
        {
            UpdateAnchors();
        }
    }

    /// <summary>Places each anchored side at its target's matching side plus the absolute offset.</summary>
    public void UpdateAnchors()
    {
        if (!isAnchored)
        {
            return;
        }
        Transform parentTransform = transform.parent;
        Vector3[] own = GetSides(parentTransform);
        float left = own[0].x, right = own[2].x, bottom = own[3].y, top = own[1].y;
        left = AnchorSide(leftAnchor, parentTransform, true, left);
        right = AnchorSide(rightAnchor, parentTransform, true, right);
        bottom = AnchorSide(bottomAnchor, parentTransform, false, bottom);
        top = AnchorSide(topAnchor, parentTransform, false, top);
        SetRect(left, bottom, right - left, top - bottom);
    }

    static float AnchorSide(AnchorPoint anchor, Transform relativeTo, bool horizontal, float current)
    {
        if (anchor.target == null)
        {
            return current;
        }
        // A target without a UIRect counts as a single point here; in NGUI a target holding a
        // Camera gives the sides of that camera's view.
        UIRect targetRect = anchor.target.GetComponent<UIRect>();
        if (targetRect == null)
        {
            Vector3 p = relativeTo != null ? relativeTo.InverseTransformPoint(anchor.target.position) : anchor.target.position;
            return (horizontal ? p.x : p.y) + anchor.absolute;
        }
        Vector3[] sides = targetRect.GetSides(relativeTo);
        float from = horizontal ? sides[0].x : sides[3].y;
        float to = horizontal ? sides[2].x : sides[1].y;
        return Mathf.Lerp(from, to, anchor.relative) + anchor.absolute;
    }
}
