// Stand-in for NGUI: UIButtonColor.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
}
