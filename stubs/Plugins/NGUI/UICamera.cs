// Stand-in for NGUI: UICamera.
using UnityEngine;

public class UICamera : MonoBehaviour
{
}
