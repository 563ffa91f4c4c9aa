// Stand-in for NGUI: UIFont.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
