// Stand-in for NGUI: UIDrawCall.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
}
