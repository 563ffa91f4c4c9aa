// Stand-in for NGUI: TweenTransform.
using UnityEngine;

public class TweenTransform : UITweener
{
}
