// Stand-in for NGUI: UIEventListener.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
}
