// Stand-in for NGUI: UIPanel.
using UnityEngine;

public class UIPanel : UIRect
{
}
