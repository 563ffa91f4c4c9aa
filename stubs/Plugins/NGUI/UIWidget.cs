// Stand-in for NGUI: UIWidget.
using UnityEngine;

public class UIWidget : UIRect
{
}
