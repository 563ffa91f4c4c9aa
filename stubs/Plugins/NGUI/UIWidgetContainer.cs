// Stand-in for NGUI: UIWidgetContainer, the base of components that hold widgets (buttons, grids, bars).
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}
