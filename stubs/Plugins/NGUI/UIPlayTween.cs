// Stand-in for NGUI: UIPlayTween, plays the tweens of a target object when triggered.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    /// <summary>The play-tween whose onFinished list is running.</summary>
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay = false;
    public bool resetIfDisabled = false;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    /// <summary>
    /// Unread in this stub; NGUI deactivates the target after its tweens finish unless this is
    /// DoNotDisable.
    /// </summary>
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public bool includeChildren = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    int mActive = 0;

    /// <summary>
    /// Only the OnClick trigger plays here; NGUI's UIPlayTween also reacts to hover, press, select
    /// and other triggers.
    /// </summary>
    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick)
        {
            Play(true);
        }
    }

    /// <summary>Plays the target's tweens of this group forward (or reversed per the direction).</summary>
    public void Play(bool forward)
    {
        mActive = 0;
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        if (!go.activeInHierarchy)
        {
            if (ifDisabledOnPlay != EnableCondition.EnableThenPlay)
            {
                return;
            }
            go.SetActive(true);
        }
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
        if (playDirection == Direction.Reverse)
        {
            forward = !forward;
        }
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup)
            {
                continue;
            }
            if (resetOnPlay)
            {
                tw.ResetToBeginning();
            }
            if (playDirection == Direction.Toggle)
            {
                tw.Toggle();
            }
            else
            {
                tw.Play(forward);
            }
            ++mActive;
            EventDelegate.Add(tw.onFinished, OnFinished, true);
        }
    }

    void OnFinished()
    {
        if (--mActive == 0 && current == null)
        {
            current = this;
            EventDelegate.Execute(onFinished);
            current = null;
        }
    }
}
