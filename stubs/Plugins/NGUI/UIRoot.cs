// Stand-in for NGUI: UIRoot.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
