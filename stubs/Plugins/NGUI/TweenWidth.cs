// Stand-in for NGUI: TweenWidth.
using UnityEngine;

public class TweenWidth : UITweener
{
}
