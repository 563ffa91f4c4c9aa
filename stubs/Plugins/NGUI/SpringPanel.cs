// Stand-in for NGUI: SpringPanel.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
}
