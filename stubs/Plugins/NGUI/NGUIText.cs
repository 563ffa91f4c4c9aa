// Stand-in for NGUI: NGUIText.
using UnityEngine;

public static class NGUIText
{
}
