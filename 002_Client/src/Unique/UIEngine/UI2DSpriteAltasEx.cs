using UnityEngine;

/// <summary>
/// Atlas of Unity sprites that UI2DSpriteEx widgets draw from.
/// </summary>
public class UI2DSpriteAltasEx : MonoBehaviour
{
    public Sprite[] sprites;
}
