// Stand-in for NGUI: TweenWidth, changes the width of the object's widget.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.width = Mathf.RoundToInt(from * (1f - factor) + to * factor);
        }
    }
}
