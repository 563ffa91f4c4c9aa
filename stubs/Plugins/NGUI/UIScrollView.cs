// Stand-in for NGUI: UIScrollView, which moves its clipped panel's content by drags, scroll-wheel
// steps and explicit moves, and keeps the content within the panel.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public enum ShowCondition
    {
        Always,
        OnlyIfNeeded,
        WhenDragging,
    }

    public delegate void OnDragNotification();

    public static BetterList<UIScrollView> list = new BetterList<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    /// <summary>
    /// Unread here; NGUI ignores presses and drags when the content already fits the panel.
    /// </summary>
    public bool disableDragIfFits = false;
    public bool smoothDragStart = true;
    public bool iOSDragEmulation = true;
    public float scrollWheelFactor = 0.25f;
    public float momentumAmount = 35f;
    public float dampFactor = 0.9f;
    public float minDampFactor = 0.9f;
    public bool isLimitMaxDrag = false;
    public int maxDragOffset = 0;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    /// <summary>
    /// Unread in this stub, so the bars keep their alpha; NGUI fades them according to this
    /// setting.
    /// </summary>
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;
    public UIButton buttonPrior;
    public UIButton buttonNext;
    public int pageNum = 0;
    [System.NonSerialized] public UICenterOnChild centerOnChild = null;

    protected UIPanel mPanel;
    /// <summary>
    /// Momentum is only stored in this stub: with no per-frame update it never moves the content
    /// after release, whereas NGUI's UIScrollView keeps moving the content and damps it by
    /// dampFactor each frame.
    /// </summary>
    protected Vector3 mMomentum = Vector3.zero;
    protected float mScroll = 0f;
    protected Bounds mBounds;
    protected bool mCalculatedBounds = false;
    protected bool mPressed = false;
    protected bool mDragStarted = false;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    public bool isDragging { get { return mPressed && mDragStarted; } }

    public virtual Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
            }
            return mBounds;
        }
    }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); }
    }

    public virtual bool shouldMoveHorizontally
    {
        get
        {
            float size = bounds.size.x;
            if (panel != null && panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f;
            return panel != null && Mathf.RoundToInt(size - panel.width) > 0;
        }
    }

    public virtual bool shouldMoveVertically
    {
        get
        {
            float size = bounds.size.y;
            if (panel != null && panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f;
            return panel != null && Mathf.RoundToInt(size - panel.height) > 0;
        }
    }

    public Vector3 currentMomentum
    {
        get { return mMomentum; }
        set { mMomentum = value; }
    }

    /// <summary>The target of the panel's running spring, or the content's position when none runs.</summary>
    public Vector3 TargetPosSpringPanelProperty
    {
        get
        {
            SpringPanel sp = GetComponent<SpringPanel>();
            return sp != null && sp.enabled ? sp.target : transform.localPosition;
        }
        set
        {
            SpringPanel sp = GetComponent<SpringPanel>();
            if (sp != null && sp.enabled)
            {
                sp.target = value;
            }
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        for (int i = 0; i < list.size; ++i)
        {
            if (list[i] == this)
            {
                list.RemoveAt(i);
                break;
            }
        }
    }

    public bool RestrictWithinBounds(bool instant)
    {
        return RestrictWithinBounds(instant, true, true);
    }

    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        if (panel == null)
        {
            return false;
        }
        Bounds b = bounds;
        Vector3 constraint = panel.CalculateConstrainOffset(b.min, b.max);
        if (!horizontal) constraint.x = 0f;
        if (!vertical) constraint.y = 0f;
        if (constraint.sqrMagnitude > 0.1f)
        {
            if (!instant && dragEffect == DragEffect.MomentumAndSpring)
            {
                Vector3 pos = transform.localPosition + constraint;
                pos.x = Mathf.Round(pos.x);
                pos.y = Mathf.Round(pos.y);
                SpringPanel.Begin(panel.gameObject, pos, 13f).onFinished = OnSpringFinished;
            }
            else
            {
                MoveRelative(constraint);
                mMomentum = Vector3.zero;
                mScroll = 0f;
            }
            return true;
        }
        return false;
    }

    void OnSpringFinished()
    {
        if (onStoppedMoving != null)
        {
            onStoppedMoving();
        }
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }
    }

    public void UpdateScrollbars()
    {
        UpdateScrollbars(true);
    }

    /// <summary>Sets the scroll bars' values from where the content sits within the panel.</summary>
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        if (panel == null)
        {
            return;
        }
        if (recalculateBounds)
        {
            mCalculatedBounds = false;
        }
        Bounds b = bounds;
        Vector4 clip = panel.finalClipRegion;
        if (horizontalScrollBar != null && b.size.x > clip.z)
        {
            float contentMin = b.min.x, viewMin = clip.x - clip.z * 0.5f;
            horizontalScrollBar.value = Mathf.Clamp01((viewMin - contentMin) / (b.size.x - clip.z));
        }
        if (verticalScrollBar != null && b.size.y > clip.w)
        {
            float contentMax = b.max.y, viewMax = clip.y + clip.w * 0.5f;
            verticalScrollBar.value = Mathf.Clamp01((contentMax - viewMax) / (b.size.y - clip.w));
        }
    }

    /// <summary>Moves the content so that the given fractions of it are at the panel's top-left.</summary>
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        if (panel == null)
        {
            return;
        }
        DisableSpring();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y)
        {
            return;
        }
        Vector4 clip = panel.finalClipRegion;
        float hx = clip.z * 0.5f;
        float hy = clip.w * 0.5f;
        float left = b.min.x + hx;
        float right = b.max.x - hx;
        float bottom = b.min.y + hy;
        float top = b.max.y - hy;
        float ox = Mathf.Lerp(left, right, x);
        float oy = Mathf.Lerp(top, bottom, y);
        Vector3 pos = transform.localPosition;
        if (canMoveHorizontally) pos.x += clip.x - ox;
        if (canMoveVertically) pos.y += clip.y - oy;
        MoveAbsolute(pos - transform.localPosition);
        if (updateScrollbars)
        {
            UpdateScrollbars(false);
        }
    }

    public void InvalidateBounds()
    {
        mCalculatedBounds = false;
    }

    public void ResetPosition()
    {
        mCalculatedBounds = false;
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
        SetDragAmount(pv.x, 1f - pv.y, true);
    }

    public void UpdatePosition()
    {
        mCalculatedBounds = false;
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
    }

    public void OnScrollBar()
    {
        float x = horizontalScrollBar != null ? horizontalScrollBar.value : 0f;
        float y = verticalScrollBar != null ? verticalScrollBar.value : 0f;
        SetDragAmount(x, y, false);
    }

    /// <summary>Moves the content by the offset and the panel's clip region the other way.</summary>
    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
        if (panel != null)
        {
            Vector2 co = panel.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            panel.clipOffset = co;
        }
        UpdateScrollbars(false);
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 a = transform.InverseTransformPoint(absolute);
        Vector3 b = transform.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    public void Press(bool pressed)
    {
        if (!enabled || !gameObject.activeInHierarchy)
        {
            return;
        }
        mPressed = pressed;
        if (pressed)
        {
            mMomentum = Vector3.zero;
            mScroll = 0f;
            DisableSpring();
            mDragStarted = false;
        }
        else
        {
            if (restrictWithinPanel && panel != null && panel.clipping != UIDrawCall.Clipping.None)
            {
                RestrictWithinBounds(dragEffect == DragEffect.None, canMoveHorizontally, canMoveVertically);
            }
            if (mDragStarted && onDragFinished != null)
            {
                onDragFinished();
            }
            mDragStarted = false;
        }
    }

    /// <summary>Moves the content by the current touch's drag delta along the allowed axes.</summary>
    public void Drag()
    {
        if (!enabled || !gameObject.activeInHierarchy || !mPressed || UICamera.currentTouch == null)
        {
            return;
        }
        if (!mDragStarted)
        {
            mDragStarted = true;
            if (onDragStarted != null)
            {
                onDragStarted();
            }
        }
        // The screen-space touch delta is used as a local offset directly; NGUI projects the touch
        // onto the panel's plane, and smoothDragStart and iOSDragEmulation are never read here.
        Vector2 delta = UICamera.currentTouch.delta;
        Vector3 offset = Vector3.zero;
        if (movement == Movement.Horizontal) offset.x = delta.x;
        else if (movement == Movement.Vertical) offset.y = delta.y;
        else if (movement == Movement.Unrestricted) offset = new Vector3(delta.x, delta.y, 0f);
        else offset = new Vector3(delta.x * customMovement.x, delta.y * customMovement.y, 0f);
        if (isLimitMaxDrag && maxDragOffset > 0)
        {
            offset = Vector3.ClampMagnitude(offset, maxDragOffset);
        }
        mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
        MoveRelative(offset);
        if (restrictWithinPanel && dragEffect != DragEffect.MomentumAndSpring && panel != null && panel.clipping != UIDrawCall.Clipping.None)
        {
            RestrictWithinBounds(true, canMoveHorizontally, canMoveVertically);
        }
    }

    public void Scroll(float delta)
    {
        if (enabled && gameObject.activeInHierarchy && scrollWheelFactor != 0f)
        {
            DisableSpring();
            if (Mathf.Sign(mScroll) != Mathf.Sign(delta))
            {
                mScroll = 0f;
            }
            mScroll += delta * scrollWheelFactor;
            // The wheel step moves the content at once here, 50 units per unit of scaled delta (a
            // delta of 1 at factor 0.25 moves 12.5); NGUI only gathers it into momentum applied
            // over the following frames.
            Vector3 offset = canMoveVertically ? new Vector3(0f, -mScroll * 50f, 0f) : new Vector3(mScroll * 50f, 0f, 0f);
            MoveRelative(offset);
            mScroll = 0f;
            if (restrictWithinPanel)
            {
                RestrictWithinBounds(true);
            }
            if (onMomentumMove != null)
            {
                onMomentumMove();
            }
        }
    }
}
