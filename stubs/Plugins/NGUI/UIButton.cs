// Stand-in for NGUI: UIButton, whose onClick list runs when UICamera sends the object a click.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    /// <summary>The button being clicked while its onClick list runs.</summary>
    public static UIButton current;

    public bool dragHighlight = false;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public Sprite hoverSprite2D;
    public Sprite pressedSprite2D;
    public Sprite disabledSprite2D;
    public bool pixelSnap = false;
    public string audioName;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    [System.NonSerialized] string mNormalSprite;
    [System.NonSerialized] Sprite mNormalSprite2D;

    public override bool isEnabled
    {
        get
        {
            if (!enabled)
            {
                return false;
            }
            Collider col = GetComponent<Collider>();
            // In this stub a button with no collider counts as enabled and a Collider2D is never
            // checked, whereas NGUI counts the button as enabled only when an enabled Collider or
            // Collider2D is on it.
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled != value)
            {
                Collider col = GetComponent<Collider>();
                if (col != null)
                {
                    col.enabled = value;
                }
                else
                {
                    enabled = value;
                }
                SetState(value ? State.Normal : State.Disabled, false);
            }
        }
    }

    public string normalSprite
    {
        get
        {
            if (!mInitDone)
            {
                OnInit();
            }
            return mNormalSprite;
        }
        set
        {
            if (!mInitDone)
            {
                OnInit();
            }
            mNormalSprite = value;
            if (mState == State.Normal)
            {
                SetSprite(value);
            }
        }
    }

    public Sprite normalSprite2D
    {
        get { return mNormalSprite2D; }
        set { mNormalSprite2D = value; }
    }

    protected override void OnInit()
    {
        base.OnInit();
        UISprite sprite = tweenTarget != null ? tweenTarget.GetComponent<UISprite>() : null;
        if (sprite != null)
        {
            mNormalSprite = sprite.spriteName;
        }
    }

    public override void SetState(State state, bool immediate)
    {
        base.SetState(state, immediate);
        // Only atlas sprite names are swapped: the 2D sprite fields and pixelSnap are never used,
        // whereas NGUI also swaps UI2DSprite sprites and can make the sprite pixel-perfect.
        switch (state)
        {
            case State.Normal: SetSprite(mNormalSprite); break;
            case State.Hover: SetSprite(string.IsNullOrEmpty(hoverSprite) ? mNormalSprite : hoverSprite); break;
            case State.Pressed: SetSprite(string.IsNullOrEmpty(pressedSprite) ? mNormalSprite : pressedSprite); break;
            case State.Disabled: SetSprite(string.IsNullOrEmpty(disabledSprite) ? mNormalSprite : disabledSprite); break;
        }
    }

    void SetSprite(string spriteName)
    {
        UISprite sprite = tweenTarget != null ? tweenTarget.GetComponent<UISprite>() : null;
        if (sprite != null && !string.IsNullOrEmpty(spriteName))
        {
            sprite.spriteName = spriteName;
        }
    }

    protected virtual void OnClick()
    {
        // Clicks from every button and touch run the list, whereas NGUI ignores right and middle
        // mouse clicks.
        if (current == null && isEnabled)
        {
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }
}
