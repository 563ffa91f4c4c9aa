// Stand-in for NGUI: UICenterOnChild.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
}
