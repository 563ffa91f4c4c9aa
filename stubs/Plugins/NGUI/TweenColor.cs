// Stand-in for NGUI: TweenColor.
using UnityEngine;

public class TweenColor : UITweener
{
}
