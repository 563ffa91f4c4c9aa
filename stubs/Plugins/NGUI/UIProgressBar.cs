// Stand-in for NGUI: UIProgressBar.
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
}
