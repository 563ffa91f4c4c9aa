// Stand-in for NGUI: NGUIMath.
using UnityEngine;

public static class NGUIMath
{
}
