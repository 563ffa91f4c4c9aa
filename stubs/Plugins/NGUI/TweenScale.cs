// Stand-in for NGUI: TweenScale.
using UnityEngine;

public class TweenScale : UITweener
{
}
