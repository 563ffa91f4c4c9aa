// Stand-in for NGUI: UIButtonColor, which tints a target widget by the button's state.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;
    public bool applyButtonColorToLabel = true;
    public bool applySubTweenTarget = false;
    public bool IsChangeColor = true;

    [System.NonSerialized] protected Color mDefaultColor;
    [System.NonSerialized] protected bool mInitDone = false;
    [System.NonSerialized] protected State mState = State.Normal;

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    public Color defaultColor
    {
        get
        {
            if (!mInitDone)
            {
                OnInit();
            }
            return mDefaultColor;
        }
        set
        {
            if (!mInitDone)
            {
                OnInit();
            }
            mDefaultColor = value;
            if (mState == State.Normal)
            {
                UpdateColor(true);
            }
        }
    }

    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null)
        {
            tweenTarget = gameObject;
        }
        UIWidget widget = tweenTarget.GetComponent<UIWidget>();
        // Without a UIWidget the default colour is white here, whereas NGUI also reads it from a
        // material, light or sprite renderer.
        mDefaultColor = widget != null ? widget.color : Color.white;
    }

    public void ResetDefaultColor()
    {
        defaultColor = mDefaultColor;
    }

    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone)
        {
            OnInit();
        }
        if (mState != state)
        {
            mState = state;
            UpdateColor(instant);
        }
    }

    /// <summary>Sets the target widget's colour to the one of the current state (there is no tween to wait for).</summary>
    public void UpdateColor(bool instant)
    {
        if (!IsChangeColor || tweenTarget == null)
        {
            return;
        }
        UIWidget widget = tweenTarget.GetComponent<UIWidget>();
        if (widget == null)
        {
            return;
        }
        switch (mState)
        {
            case State.Hover: widget.color = hover; break;
            case State.Pressed: widget.color = pressed; break;
            case State.Disabled: widget.color = disabledColor; break;
            default: widget.color = mDefaultColor; break;
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled)
        {
            // Release always returns to Normal, whereas NGUI goes back to Hover when the touch is
            // still over the button; NGUI also handles hover and drag events, which this stub has
            // no handlers for.
            SetState(isPressed ? State.Pressed : State.Normal, false);
        }
    }
}
