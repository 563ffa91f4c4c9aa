// Stand-in for NGUI: UISpriteData.
using UnityEngine;

public class UISpriteData
{
}
