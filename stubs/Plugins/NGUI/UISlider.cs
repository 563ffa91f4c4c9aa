// Stand-in for NGUI: UISlider.
using UnityEngine;

public class UISlider : UIProgressBar
{
}
