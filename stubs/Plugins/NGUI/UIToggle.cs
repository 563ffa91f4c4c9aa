// Stand-in for NGUI: UIToggle.
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
}
