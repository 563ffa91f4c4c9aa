// Stand-in for NGUI: UIWidgetContainer.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}
