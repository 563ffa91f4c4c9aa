// Stand-in for NGUI: UIRect.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
}
