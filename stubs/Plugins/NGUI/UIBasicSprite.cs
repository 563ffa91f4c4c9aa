// Stand-in for NGUI: UIBasicSprite.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
}
