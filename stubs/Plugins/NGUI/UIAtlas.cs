// Stand-in for NGUI: UIAtlas.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
