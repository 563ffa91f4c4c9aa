// Stand-in for NGUI: TweenAlpha.
using UnityEngine;

public class TweenAlpha : UITweener
{
}
