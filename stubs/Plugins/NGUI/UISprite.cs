// Stand-in for NGUI: UISprite.
using UnityEngine;

public class UISprite : UIBasicSprite
{
}
