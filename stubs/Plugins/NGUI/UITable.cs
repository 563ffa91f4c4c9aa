// Stand-in for NGUI: UITable.
using UnityEngine;

public class UITable : UIWidgetContainer
{
}
