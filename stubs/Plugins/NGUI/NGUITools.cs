// Stand-in for NGUI: NGUITools.
using UnityEngine;

public static class NGUITools
{
}
