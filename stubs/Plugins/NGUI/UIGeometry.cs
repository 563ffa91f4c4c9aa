// Stand-in for NGUI: UIGeometry.
using UnityEngine;

public class UIGeometry
{
}
