// Stand-in for NGUI: UILabel.
using UnityEngine;

public class UILabel : UIWidget
{
}
