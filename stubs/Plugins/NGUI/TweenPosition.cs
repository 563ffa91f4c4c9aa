// Stand-in for NGUI: TweenPosition.
using UnityEngine;

public class TweenPosition : UITweener
{
}
