// Stand-in for NGUI: UIProgressBar, a value from 0 to 1 shown by a foreground widget's fill or width.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom,
    }

    public delegate void OnDragFinished();

    /// <summary>The bar whose onChange list is running.</summary>
    public static UIProgressBar current;

    /// <summary>
    /// Never invoked here, since this stub has no drag handling; NGUI calls it when a drag on the
    /// bar ends.
    /// </summary>
    public OnDragFinished onDragFinished;
    /// <summary>
    /// The thumb is never moved in this stub; NGUI's ForceUpdate places it at the value's point
    /// along the bar.
    /// </summary>
    public Transform thumb;
    public int numberOfSteps = 0;
    /// <summary>Shows the bar emptied by the value instead of filled.</summary>
    public bool invertAmount = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected float mValue = 1f;
    [SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;

    public Transform cachedTransform { get { return transform; } }

    /// <summary>
    /// Gives Camera.main here; NGUI's UIProgressBar finds the camera that draws this object's
    /// layer.
    /// </summary>
    public Camera cachedCamera { get { return Camera.main; } }

    public UIWidget foregroundWidget
    {
        get { return mFG; }
        set { if (mFG != value) { mFG = value; ForceUpdate(); } }
    }

    public UIWidget backgroundWidget
    {
        get { return mBG; }
        set { if (mBG != value) { mBG = value; ForceUpdate(); } }
    }

    public FillDirection fillDirection
    {
        get { return mFill; }
        set { if (mFill != value) { mFill = value; ForceUpdate(); } }
    }

    /// <summary>The value, snapped to the steps when there are any.</summary>
    public float value
    {
        get
        {
            if (numberOfSteps > 1)
            {
                return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            }
            return mValue;
        }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue != val)
            {
                float before = this.value;
                mValue = val;
                if (before != this.value)
                {
                    ForceUpdate();
                    if (current == null && NGUITools.GetActive(this))
                    {
                        current = this;
                        EventDelegate.Execute(onChange);
                        current = null;
                    }
                }
            }
        }
    }

    public float alpha
    {
        get
        {
            if (mFG != null) return mFG.alpha;
            if (mBG != null) return mBG.alpha;
            return 1f;
        }
        set
        {
            if (mFG != null) mFG.alpha = value;
            if (mBG != null) mBG.alpha = value;
        }
    }

    protected bool isInverted { get { return mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom; } }

    /// <summary>Shows the value on the foreground: its fill amount when it is a filled sprite, else its size.</summary>
    public virtual void ForceUpdate()
    {
        if (mFG == null)
        {
            return;
        }
        float v = invertAmount ? 1f - value : value;
        UIBasicSprite sprite = mFG as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = v;
            sprite.invert = isInverted;
        }
        else if (mBG != null)
        {
            if (mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft)
            {
                mFG.width = Mathf.RoundToInt(mBG.width * v);
            }
            else
            {
                mFG.height = Mathf.RoundToInt(mBG.height * v);
            }
        }
    }
}
