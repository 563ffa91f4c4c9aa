// Stand-in for NGUI: UIToggle, a check box; toggles of one group behave as radio buttons.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    public static BetterList<UIToggle> list = new BetterList<UIToggle>();

    /// <summary>The toggle whose onChange list is running.</summary>
    public static UIToggle current;

    public int group = 0;
    public UIWidget activeSprite;
    public Animation activeAnimation;
    public bool startsActive = false;
    public bool instantTween = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] bool mIsActive = true;
    bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
            {
                startsActive = value;
            }
            else if (group == 0 || value || optionCanBeNone || !mStarted)
            {
                Set(value);
            }
        }
    }

    public static UIToggle GetActiveToggle(int group)
    {
        for (int i = 0; i < list.size; ++i)
        {
            UIToggle toggle = list[i];
            if (toggle != null && toggle.group == group && toggle.mIsActive)
            {
                return toggle;
            }
        }
        return null;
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

    void Start()
    {
        if (!mStarted)
        {
            mIsActive = !startsActive;
            mStarted = true;
            Set(startsActive);
        }
    }

    void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    void Set(bool state)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            if (activeSprite != null)
            {
                activeSprite.alpha = state ? 1f : 0f;
            }
            return;
        }
        if (mIsActive == state)
        {
            return;
        }
        if (group != 0 && state)
        {
            for (int i = 0; i < list.size;)
            {
                UIToggle cb = list[i];
                if (cb != this && cb.group == group)
                {
                    cb.Set(false);
                }
                if (list.size != 0 && list[i] == cb)
                {
                    ++i;
                }
            }
        }
        mIsActive = state;
        // This stub sets the sprite's alpha at once and never touches activeAnimation, whereas
        // NGUI's UIToggle fades activeSprite with a tween unless instantTween is set and plays
        // activeAnimation.
        if (activeSprite != null)
        {
            activeSprite.alpha = state ? 1f : 0f;
        }
        if (current == null)
        {
            UIToggle tog = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = tog;
        }
    }
}
