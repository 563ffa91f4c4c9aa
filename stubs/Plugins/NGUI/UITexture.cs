// Stand-in for NGUI: UITexture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
}
