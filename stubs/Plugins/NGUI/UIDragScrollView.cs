// Stand-in for NGUI: UIDragScrollView.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
}
