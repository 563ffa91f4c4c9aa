// Stand-in for NGUI: UIPlayTween.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
}
