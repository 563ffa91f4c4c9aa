// Stand-in for NGUI: UIGrid.
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
}
