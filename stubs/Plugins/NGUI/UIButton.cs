// Stand-in for NGUI: UIButton.
using UnityEngine;

public class UIButton : UIButtonColor
{
}
