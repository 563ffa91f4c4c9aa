// Stand-in for NGUI: UIInput.
using UnityEngine;

public class UIInput : MonoBehaviour
{
}
